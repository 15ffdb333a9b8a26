/*
 * Provides the base for components: a class that also holds lists of classes and subcomponents,
 * with each lifecycle method ending in All walking that tree. The walks run the component's own
 * classes first, then each subcomponent recursively, then its own hook, so a parent's TsmConnect
 * sees its children already connected. TsmMentionAll logs itself first, and TsmCheckVisitAll has
 * no step of its own. DoAssembly wires one client port to one server port.
 */
namespace TsmRTE {
  public class TsmComponent : TsmClass {
    /// <summary>
    /// The server lookup comes first, so if it throws, the client is left unchanged.
    /// </summary>
    protected void DoAssembly( TsmClass Client, string sRequired, TsmClass Server, string sProvided ) { TsmInterfacePort oProvidedInterface = Server.GetProvidedInterface(sProvided); Client.SetRequiredInterface(sRequired, oProvidedInterface); }

    public virtual bool IsActive() { return false; }
    public virtual string ThreadId() { return ""; }

    /// <summary>
    /// The counts, not the array lengths, bound each walk. A count larger than its array throws
    /// IndexOutOfRangeException, and with the default 0 the null arrays are never read.
    /// </summary>
    public int mNrClasses = 0;
    public TsmClass[] mClasses = null;
    public int mNrComponents = 0;
    public TsmComponent[] mComponents = null;

    public virtual void TsmInitialiseAll( object oObject ) { for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmInitialise( oObject ); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmInitialiseAll( oObject ); TsmInitialise( oObject ); }
    public virtual void TsmConnectAll( object oObject ) { for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmConnect( oObject ); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmConnectAll( oObject ); TsmConnect( oObject ); }
    public virtual void TsmPrepareAll( object oObject ) { for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmPrepare( oObject ); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmPrepareAll( oObject ); TsmPrepare( oObject ); }
    public virtual void TsmRunAll( object oObject ) { for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmRun( oObject ); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmRunAll( oObject ); TsmRun( oObject ); }
    public virtual void TsmHaltAll( object oObject ) { for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmHalt( oObject ); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmHaltAll( oObject ); TsmHalt( oObject ); }
    public virtual void TsmCeaseAll( object oObject ) { for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmCease( oObject ); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmCeaseAll( oObject ); TsmCease( oObject ); }
    public virtual void TsmDisconnectAll( object oObject ) { for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmDisconnect( oObject ); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmDisconnectAll( oObject ); TsmDisconnect( oObject ); }
    public virtual void TsmTerminateAll( object oObject ) { for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmTerminate( oObject ); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmTerminateAll( oObject ); TsmTerminate( oObject ); }
    /// <summary>
    /// For an active component whose thread sequence is 3, the logged line ends in ",3". A passive
    /// component adds nothing after its full name.
    /// </summary>
    public virtual void TsmMentionAll( object oObject ) { Tsm.Seq( "Comp," + FullName() + this.ThreadId() ); for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmMention( oObject ); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmMentionAll( oObject ); }
    public virtual void TsmCheckVisitAll() { for ( int i=0; i<mNrClasses; ++i ) mClasses[i].TsmCheckVisit(); for ( int i=0; i<mNrComponents; ++i ) mComponents[i].TsmCheckVisitAll(); }
  }
}
