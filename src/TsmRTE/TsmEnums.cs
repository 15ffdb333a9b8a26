namespace TsmRTE
{
    /// <summary>
    /// Values are distinct bits apart from NOK, which is zero and cannot be tested as a flag.
    /// </summary>
    public enum TsmProspect
    {
        NOK = 0,        // Proceed when NOK
        OK = 1,         // Proceed when OK
        GUARD = 4,      // Proceed when GUARDED
        ANY = 16,       // Proceed anyway
    }
    
    public enum TsmThreadState
    {
        RUNNING,        // Thread is operational
        WAITING_MSG,    // Thread is waiting for message
        WAITING_RV,     // Thread is waiting on rendezvous
        WAITING_RV2,    // Thread is waiting on 2bt rendezvous
        INTERRUPTED,    // Thread is cooperatively interrupted
    }

    public enum TsmThreadType
    {
        SUPERVISOR,
        CB_THREAD,
        THREAD,
    }

    public enum TsmRvState
    {
        IDLE,
        WAIT,
        READY,
    }

    /// <summary>
    /// Values are sequential from zero, not bit flags.
    /// </summary>
    public enum TsmScenItemKind
    {
        RELEASE_CB_MSG = 0, RELEASE_CB_RV2, RELEASE_MSG, RELEASE_RV2, NATIVE, CHOICE, QO
    }

    /// <summary>
    /// Values are powers of two so several results can be combined in one value; NONE is zero.
    /// </summary>
    public enum TsmHandlerAction
    {
        NONE = 0,
        NOK = 1,             // Handler fails
        FINAL = 2,
        GUARD = 4,             // Guard holds back handling.
        OK = 8,             // Handler completed
        TRANSITION = 16,            //* Transition OK
        ENTER = 32,             //* Enter OK
        INITIAL = 64,            //* Initial action executed
        ENTRYPOINT = 128,            //* Goto substate via entrypoint
        QUIT = 256,            //* Transition is cancelled
        EXITPOINT = 512,     //* Goto substate via exitpoint
        TACTRANSITION = 1024,    //* TAC Transition OK
    }
}
