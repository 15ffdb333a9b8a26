/*
 * Carries a call's port and command and its rendezvous state. A sync call sets WAIT, and Ready
 * moves it to READY. Snap gives " port.command" for snapshots.
 */
namespace TsmRTE
{
    public class TsmTrigger
    {
        #region Declaration and Definition

        public int PortId;

        public int Command;

        public TsmRvState RvState = TsmRvState.IDLE;

        public bool IsForeign = false;
        #endregion

        public TsmTrigger(int iCmd)
        {
            Command = iCmd;
        }
        #region Functions

        /// <summary>
        /// Valid only in WAIT; a Ready in IDLE or READY records a sync return error and leaves the
        /// state unchanged.
        /// </summary>
        public void Ready() // Rendez-Vous Ready
        {
            switch (RvState)
            {
                case TsmRvState.IDLE:
                    TsmRecorder.SyncReturnError("**** RENDEZ-VOUS IDLE ");
                    break;

                case TsmRvState.WAIT:
                    RvState = TsmRvState.READY;
                    break;

                case TsmRvState.READY:
                    TsmRecorder.SyncReturnError("**** RENDEZ-VOUS READY ");
                    break;
            }
        }

        public string Snap()
        {
            // Port 1 and command 5 give " 1.5".
            return " " + PortId + "." + Command;
        }
        #endregion
    }
}
