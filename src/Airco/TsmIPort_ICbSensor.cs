/*
 * Turns the ICbSensor callbacks into triggers for the state machine. Each call builds its own
 * trigger type, records the call, stamps this port's PortId and a foreign flag, and passes the
 * trigger to Messager.Handle. The three methods differ only in trigger type and recorded name.
 */
using TsmRTE;

namespace Airco
{
    public class TsmIPort_ICbSensor : TsmInterfacePort, ICbSensor
    {
        public TsmIPort_ICbSensor ( TsmBase oParent ) 
        {
            TsmName = "ICbSensor";
            TsmParent = oParent;
        }
        public virtual void CbAbove ( ) 
        {
            TsmTrigger_ICbSensor___CbAbove oTrigger = new TsmTrigger_ICbSensor___CbAbove ( );
            TsmRecorder.AddCall ( "CbAbove", Source, Messager );
            oTrigger.PortId = PortId;
            // The trigger is marked foreign exactly when this port has no Source set.
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle ( oTrigger );
        }
        public virtual void CbBelow ( ) 
        {
            TsmTrigger_ICbSensor___CbBelow oTrigger = new TsmTrigger_ICbSensor___CbBelow ( );
            TsmRecorder.AddCall ( "CbBelow", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            // The PortId stamped here is what the states' GetProspect and ExecuteTrigger switch
            // on.
            Messager.Handle ( oTrigger );
        }
        public virtual void CbStopped ( ) 
        {
            TsmTrigger_ICbSensor___CbStopped oTrigger = new TsmTrigger_ICbSensor___CbStopped ( );
            TsmRecorder.AddCall ( "CbStopped", Source, Messager );
            oTrigger.PortId = PortId;
            oTrigger.IsForeign = ( Source == null );
            Messager.Handle ( oTrigger );
        }
    }
}
