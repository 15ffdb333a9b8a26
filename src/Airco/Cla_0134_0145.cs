/*
 * Runs the CoolerClient state machine for one named instance. The constructor builds its single
 * FSM, SetRequiredInterface binds the cooler port, and TsmPrepare enters the machine.
 * ExecuteTrigger pushes each incoming trigger through the FSM. The region's Idle/Busy transitions
 * call back Function_1056 and Function_1057, which send Start and Stop out through the bound port.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Cla_0134_0145: TsmProtocolClass
	{
		private Fsm_0145_0147 oFsm_0145_0147;
		/// <summary>
		/// Null until SetRequiredInterface binds "Port", so the Start and Stop calls below need
		/// that binding first.
		/// </summary>
		private TsmIPort_ICooler Port;
		public Cla_0134_0145( TsmBase oParent, string sInstanceName): base()
		{
			TsmName = sInstanceName;
			TsmParent = oParent;

			oFsm_0145_0147 = new Fsm_0145_0147( this );
			oFsms = new TsmFsm[1];
			oFsms[0] = oFsm_0145_0147;
		}

		public override void SetRequiredInterface( string sPortName, TsmInterfacePort oProvidedInterface)
		{
			string errorString;

			switch (sPortName)
			{
				case "Port":
				{
					Port = (TsmIPort_ICooler) oProvidedInterface;
					Port.Source = this;
					break;
				}
				default:
				{
					errorString = "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > CoolerProtocol > CoolerClient )";
					throw new TsmRTE.TsmException( errorString );
				}
			}
		}

		public override void ExecuteTrigger(TsmTrigger oTrigger)
		{
			SnapCall = oTrigger.Snap();
			TsmRTE.TsmHandler oHandler = new TsmHandler( this, oTrigger);
			oFsm_0145_0147.ExecuteTriggerFsm( oHandler);
			SnapCall  = "";
			SnapState = null;
		}

		public void Function_1056(TsmHandler oHandler)
		{
			Port.Start();
		}

		public void Function_1057(TsmHandler oHandler)
		{
			Port.Stop();
		}

		public override void TsmPrepare( Object oObject)
		{
			TsmHandler oHandler = new TsmHandler( this);
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oFsm_0145_0147.ExecuteHandler( oHandler);
		}
	}
}
