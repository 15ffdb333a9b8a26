/*
 * Provided cooler port. Start and Stop each build their trigger (commands 17 and 18), record the
 * call, stamp the trigger with this port's id and hand it to the messager. IsForeign is true when
 * no Source has been set on the port.
 */
using TsmRTE;
namespace Airco {
	public class TsmIPort_ICooler : TsmInterfacePort, ICooler
	{
		public TsmIPort_ICooler ( TsmBase oParent ) {
			TsmName = "ICooler";
			TsmParent = oParent;
	
		}

		virtual public void Start ( ) {
			TsmTrigger_ICooler___Start oTrigger = new TsmTrigger_ICooler___Start();

            TsmRecorder.AddCall( "Start", Source, Messager );

            oTrigger.PortId = PortId;
            oTrigger.IsForeign = Source == null;

		    // PortId and Messager come from the owner's TsmInitialise, and both must be set before
		    // any call.
		    Messager.Handle( oTrigger );
        }

		virtual public void Stop ( ) {
			TsmTrigger_ICooler___Stop oTrigger = new TsmTrigger_ICooler___Stop();

            TsmRecorder.AddCall( "Stop", Source, Messager );

            oTrigger.PortId = PortId;
            oTrigger.IsForeign = Source == null;

		    Messager.Handle( oTrigger );
        }

	} // TsmIPort_ICooler
}
