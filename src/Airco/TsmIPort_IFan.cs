/*
 * Client-side IFan port. Stop, ToLow and ToHigh each build the matching trigger, log the call to
 * TsmRecorder, stamp it with this port's PortId and hand it to Messager.
 */
using TsmRTE;

namespace Airco
{
	public class TsmIPort_IFan: TsmInterfacePort, IFan
	{
	   public TsmIPort_IFan( TsmBase oParent): base()
	   {
			TsmName = "IFan";
			TsmParent = oParent; 
	   }

		public virtual void Stop()
		{
            TsmTrigger_IFan___Stop aTrigger = new TsmTrigger_IFan___Stop();
			TsmRecorder.AddCall( "Stop", Source, Messager);
			aTrigger.PortId = PortId;
			// IsForeign is true exactly when no Source has been assigned to this port.
			aTrigger.IsForeign = (Source == null);
			Messager.Handle( aTrigger);
		} 

		public virtual void ToLow()
		{
            TsmTrigger_IFan___ToLow aTrigger = new TsmTrigger_IFan___ToLow();
			TsmRecorder.AddCall( "ToLow", Source, Messager);
			aTrigger.PortId = PortId;
			aTrigger.IsForeign = (Source == null);
			Messager.Handle( aTrigger);
		} 

		public virtual void ToHigh()
		{
            TsmTrigger_IFan___ToHigh aTrigger = new TsmTrigger_IFan___ToHigh();
			TsmRecorder.AddCall( "ToHigh", Source, Messager);
			aTrigger.PortId = PortId;
			aTrigger.IsForeign = (Source == null);
			Messager.Handle( aTrigger);
		} 
	}

}
