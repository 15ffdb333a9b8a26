/*
 * Makes a component active by giving it its own TsmThread. IsActive returns true, ThreadId tags
 * mentions with the thread's sequence, and the lifecycle hooks delegate to the thread.
 */
using System.Threading;
namespace TsmRTE {
  public class TsmAComponent : TsmComponent {
    public TsmAComponent() { mThread = new TsmThread(); }

    private TsmThread mThread;
    public TsmThread Thread { get { return mThread; } set { mThread = value; } }
    public override bool IsActive() { return true; }
    public override string ThreadId() { return ","+mThread.mSequence; }

    public override void TsmInitialise( object oObject ) { mThread.Prepare( TsmName ); }
    /// <summary>
    /// Passes the thread's IntQueue, instead of oObject, to its classes, its subcomponents' walks
    /// and its own TsmConnect.
    /// </summary>
    public override void TsmConnectAll( object oObject ) { base.TsmConnectAll( Thread.IntQueue ); }
    public override void TsmPrepare( object oObject ) { mThread.Run(); }
    public override void TsmHalt( object oObject ) { mThread.Halt(); }
    public override void TsmCease( object oObject ) { mThread.Cease(); }
  }
}
