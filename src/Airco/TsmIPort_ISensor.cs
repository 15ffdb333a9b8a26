/*
 * Turns each ISensor call into a trigger object, records the call, and hands the trigger to
 * Messager. Every method stamps the trigger with this port's PortId and marks it foreign when no
 * Source is set.
 */
namespace Airco
{
    public class TsmIPort_ISensor : TsmRTE.TsmInterfacePort, ISensor
    {
        public TsmIPort_ISensor(TsmRTE.TsmBase oParent)
        {
            TsmName = "ISensor";
            TsmParent = oParent;
        }

        public virtual double GetTemperature()
        {
            TsmTrigger_ISensor___GetTemperature oTrigger = new TsmTrigger_ISensor___GetTemperature();
            // The call is recorded before the trigger is stamped and handled.
            TsmRTE.TsmRecorder.AddCall( "GetTemperature", Source, Messager );
            oTrigger.PortId  = PortId;
            // IsForeign is true exactly when Source is null.
            oTrigger.IsForeign = Source == null;
            Messager.Handle( oTrigger );
            // _RetVal is read right after Handle returns, so the result is whatever handling wrote
            // there, or 0.0 if nothing did.
            return oTrigger._RetVal;
        }

        public virtual void SignalAbove(int Target)
        {
            // Target travels in the trigger's field of the same name; the method itself returns
            // nothing.
            TsmTrigger_ISensor___SignalAbove oTrigger = new TsmTrigger_ISensor___SignalAbove(Target);
            TsmRTE.TsmRecorder.AddCall( "SignalAbove", Source, Messager );
            oTrigger.PortId  = PortId;
            oTrigger.IsForeign = Source == null;
            Messager.Handle( oTrigger );
        }

        public virtual void SignalBelow(int Target)
        {
            TsmTrigger_ISensor___SignalBelow oTrigger = new TsmTrigger_ISensor___SignalBelow(Target);
            TsmRTE.TsmRecorder.AddCall( "SignalBelow", Source, Messager );
            oTrigger.PortId  = PortId;
            oTrigger.IsForeign = Source == null;
            Messager.Handle( oTrigger );
        }

        public virtual void Stop()
        {
            TsmTrigger_ISensor___Stop oTrigger = new TsmTrigger_ISensor___Stop();
            TsmRTE.TsmRecorder.AddCall( "Stop", Source, Messager );
            oTrigger.PortId  = PortId;
            oTrigger.IsForeign = Source == null;
            Messager.Handle( oTrigger );
        }
    }
} // TsmIPort_ISensor
