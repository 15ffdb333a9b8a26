/*
 * Drives the component tree through its lifecycle: Activate initialises the supervisor before
 * taking its internal queue, then initialises, connects, prepares and runs all components. Execute
 * verifies and summarises, and Deactivate undoes the work in reverse order before terminating the
 * supervisor last.
 */
namespace TsmRTE
{
    public class TsmExecComponent : TsmComponent
    {
        public TsmExecComponent() : base()
        {
        }

        public void Activate()
        {
            TsmSupervisor.Initialise();
            TsmIntQueue Super = TsmSupervisor.GetIntQueue();
            TsmInitialiseAll(null);
            TsmConnectAll(Super);

            TsmPrepareAll(null);

            TsmRunAll(null);
        }

        public void Execute()
        {
            TsmMentionAll(TsmSupervisor.Classes);
            TsmSupervisor.Verify();
            TsmCheckVisitAll();
            TsmSupervisor.Summary();
        }

        public void Deactivate()
        {
            TsmHaltAll(null);
            TsmCeaseAll(null);
            TsmDisconnectAll(null);

            TsmTerminateAll(null);
            TsmSupervisor.Terminate();
        }
    }
}
