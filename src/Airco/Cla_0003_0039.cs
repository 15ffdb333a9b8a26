/*
 * Runs one instance of the client protocol state machine against a bound IAirco port. The Port
 * must be bound through SetRequiredInterface before any action runs. TsmPrepare enters the
 * machine, and ExecuteTrigger feeds it triggers one at a time, each with a fresh TsmHandler. The
 * state classes reach Guard_1005 and the Function_10xx actions through the handler's Owner, and
 * those actions share the Port, Target and Level fields.
 */
namespace Airco
{
    public class Cla_0003_0039 : TsmRTE.TsmProtocolClass
    {
        Fsm_0039_0041 oFsm_0039_0041;
        TsmIPort_IAirco Port;
        /// <summary>
        /// Starts at 20 and is sent by Function_1041; Function_1043 overwrites it with the port's
        /// value.
        /// </summary>
        int Target = 20;
        /// <summary>
        /// Written only by Function_1047 and read by Guard_1005.
        /// </summary>
        FanLevel Level;

        public Cla_0003_0039(TsmRTE.TsmBase oParent, string sInstanceName)
        {
            TsmName = sInstanceName;
            TsmParent = oParent;
            oFsm_0039_0041 = new Fsm_0039_0041(this);
            oFsms = new TsmRTE.TsmFsm[1];
            oFsms[0] = oFsm_0039_0041;
        }

        public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface)
        {
            // Only the name "Port" is accepted, and the bound port's Source is set to this
            // instance; any other name throws TsmException.
            switch (sPortName)
            {
            case "Port":
                Port = (TsmIPort_IAirco) oProvidedInterface;
                Port.Source = this;
                break;

            default:
                string sMsg = "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > AircoProtocol > AircoClient )";
                throw new TsmRTE.TsmException( sMsg );
            }
        }

        public override void ExecuteTrigger(TsmRTE.TsmTrigger oTrigger)
        {
            // SnapCall holds the trigger's snapshot only while the FSM handles it; afterwards it
            // is reset to empty and SnapState to null.
            SnapCall   = oTrigger.Snap();
            TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler(this, oTrigger);
            oFsm_0039_0041.ExecuteTriggerFsm( oHandler );
            SnapCall  = "";
            SnapState = null;
        }

        public bool Guard_1005()
        {
            return Level == FanLevel.LOW;
        }

        public void Function_1040( TsmRTE.TsmHandler oHandler )
        {
            Port.Off();
        }

        public void Function_1041( TsmRTE.TsmHandler oHandler )
        {
            Port.SetTarget(Target);
        }

        public void Function_1042( TsmRTE.TsmHandler oHandler )
        {
            Port.Start();
        }

        public void Function_1043( TsmRTE.TsmHandler oHandler )
        {
            Target = Port.GetTarget();
        }

        public void Function_1044( TsmRTE.TsmHandler oHandler )
        {
            Port.Stop();
        }

        public void Function_1045( TsmRTE.TsmHandler oHandler )
        {
            Port.FanHigh();
        }

        public void Function_1046( TsmRTE.TsmHandler oHandler )
        {
            Port.FanLow();
        }

        public void Function_1047( TsmRTE.TsmHandler oHandler )
        {
            Level = Port.GetLevel();
        }

        public void Function_1048( TsmRTE.TsmHandler oHandler )
        {
            Port.On();
        }

        public override void TsmPrepare(object oObject)
        {
            // Enters the FSM with a handler that carries no trigger, with Action set to ENTER.
            TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler( this );
            oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
            oFsm_0039_0041.ExecuteHandler(oHandler);
        }

    } // Cla_0003_0039

} // Airco
