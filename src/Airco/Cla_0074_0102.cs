/*
 * Hosts one sensor server instance, owning its state machine, the provided ISensor port and a
 * messager; each incoming trigger becomes a handler that the state machine processes. Lifecycle
 * calls run in order: TsmInitialise gives the port id 103 and the messager, TsmConnect points the
 * messager back at this object, and TsmPrepare enters the state machine. The numbered functions
 * are the actions the Outer region calls: two fill a GetTemperature trigger's return value, and
 * three fire callbacks on the required port.
 */
using System;
using TsmRTE;
using Airco;
namespace Airco
{
    public class Cla_0074_0102 : TsmProtocolClass {
        private Fsm_0102_0104 oFsm_0102_0104;
        TsmIPort_ISensor TsmPI__Port;
        /// <summary>
        /// Required callback port. It stays null until SetRequiredInterface binds "Port", so the
        /// callback functions below depend on that call.
        /// </summary>
        TsmIPort_ICbSensor Port;
        TsmPSPort mPSMessager;
        public Cla_0074_0102 ( TsmBase oParent, string sInstanceName ) {
			TsmName = sInstanceName;
			TsmParent = oParent;
			
            oFsm_0102_0104 = new Fsm_0102_0104( this );
            TsmPI__Port = new TsmIPort_ISensor( this );
            mPSMessager = new TsmPSPort();


            oFsms = new TsmFsm[1];
            oFsms[0] = oFsm_0102_0104;
			
		}
		public override TsmInterfacePort GetProvidedInterface ( string sPortName ) {
			switch ( sPortName ){ 
				case "Port":
					return TsmPI__Port;
				break;
				default:
					throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > SensorProtocol > SensorServer )");

				break;
			}
			return null;
		}
		public override void SetRequiredInterface ( string sPortName, TsmInterfacePort oProvidedInterface ) {
			switch ( sPortName ){ 
				case "Port":
					// The cast throws InvalidCastException if the supplied port is not a
					// TsmIPort_ICbSensor.
					Port = (TsmIPort_ICbSensor) oProvidedInterface;
					Port.Source = this;


				break;
				default:
					throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > SensorProtocol > SensorServer )");

				break;
			}
		}
		public override void ExecuteTrigger ( TsmTrigger oTrigger ) {
			// SnapCall holds the trigger's snapshot only while the state machine handles it, and
			// both snap fields are reset afterwards.
			SnapCall = oTrigger.Snap( );
			TsmHandler oHandler = new TsmHandler( this, oTrigger );
			oFsm_0102_0104.ExecuteTriggerFsm( oHandler );
			SnapCall = "";
			SnapState = null;
			
		}

        public double Function_1006(  )
        {
            return 16;
        }

        /// <summary>
        /// Action of transition 131 (guard "cold"). It reaches Function_1006 through the handler's
        /// owner, which must be a Cla_0074_0102, and stores 16 as the GetTemperature result.
        /// </summary>
        public void Function_1007 ( TsmHandler oHandler ) {
            TsmTrigger_ISensor___GetTemperature _Trigger = (TsmTrigger_ISensor___GetTemperature) oHandler.Trigger;
            _Trigger._RetVal = ((Cla_0074_0102) oHandler.Owner).Function_1006();
        }

        public double Function_1008(  )
        {
            return 24;
        }

        /// <summary>
        /// Same as Function_1007 but for transition 132 (guard "else"), storing 24.
        /// </summary>
        public void Function_1009 ( TsmHandler oHandler ) {
            TsmTrigger_ISensor___GetTemperature _Trigger = (TsmTrigger_ISensor___GetTemperature) oHandler.Trigger;
            _Trigger._RetVal = ((Cla_0074_0102) oHandler.Owner).Function_1008();
        }

        /// <summary>
        /// Each of these three methods forwards to the required port, so SetRequiredInterface must
        /// have run first.
        /// </summary>
        public void Function_1053 ( TsmHandler oHandler ) {
            Port.CbAbove();
        }

        public void Function_1054 ( TsmHandler oHandler ) {
            Port.CbBelow();
        }

        public void Function_1055 ( TsmHandler oHandler ) {
            Port.CbStopped();
        }
		public override void TsmInitialise ( object oObject ) {
			TsmPI__Port.PortId = 103;
			TsmPI__Port.Messager = mPSMessager;
		}

		public override void TsmConnect ( object oObject ) {
			mPSMessager.Target = this;
		}

		/// <summary>
		/// A fresh handler with no trigger and action ENTER drives the state machine into its
		/// initial states.
		/// </summary>
		public override void TsmPrepare ( object oObject ) {
        TsmHandler oLocalHandler = new TsmHandler( this );
        oLocalHandler.Action = TsmHandlerAction.ENTER;
        oFsm_0102_0104.ExecuteHandler( oLocalHandler );
			}

    }
}
