/*
 * Hosts one cooler server instance, owning the CoolerServerPsm state machine, the provided ICooler
 * port and a messager. TsmInitialise assigns port id 136, which Idle and Busy match on. TsmConnect
 * points the messager at this object, and TsmPrepare enters the state machine. Each incoming
 * trigger is wrapped in a handler and run through the state machine, with the snapshot fields set
 * only during that call.
 */
using System;
using TsmRTE;
using Airco;
namespace Airco
{
    public class Cla_0134_0135 : TsmProtocolClass {
        private Fsm_0135_0137 oFsm_0135_0137;
        TsmIPort_ICooler TsmPI__Port;
        TsmPSPort mPSMessager;
        public Cla_0134_0135 ( TsmBase oParent, string sInstanceName ) {
			TsmName = sInstanceName;
			TsmParent = oParent;
			
            oFsm_0135_0137 = new Fsm_0135_0137( this );
            TsmPI__Port = new TsmIPort_ICooler( this );
            mPSMessager = new TsmPSPort();


            oFsms = new TsmFsm[1];
            oFsms[0] = oFsm_0135_0137;
			
		}
		/// <summary>
		/// Only "Port" is known; any other name throws.
		/// </summary>
		public override TsmInterfacePort GetProvidedInterface ( string sPortName ) {
			switch ( sPortName ){ 
				case "Port":
					return TsmPI__Port;
				break;
				default:
					throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > CoolerProtocol > CoolerServer )");

				break;
			}
			return null;
		}

		public override void ExecuteTrigger ( TsmTrigger oTrigger ) {
			SnapCall = oTrigger.Snap( );
			TsmHandler oHandler = new TsmHandler( this, oTrigger );
			oFsm_0135_0137.ExecuteTriggerFsm( oHandler );
			SnapCall = "";
			SnapState = null;
			
		}

		public override void TsmInitialise ( object oObject ) {
			TsmPI__Port.PortId = 136;
			TsmPI__Port.Messager = mPSMessager;
		}

		public override void TsmConnect ( object oObject ) {
			mPSMessager.Target = this;
		}

		public override void TsmPrepare ( object oObject ) {
        TsmHandler oLocalHandler = new TsmHandler( this );
        oLocalHandler.Action = TsmHandlerAction.ENTER;
        oFsm_0135_0137.ExecuteHandler( oLocalHandler );
			}

    }
}
