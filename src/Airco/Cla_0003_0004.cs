/*
 * Wraps one state machine, Fsm_0004_0006, behind the provided port "Port" and answers that port's
 * queries. Startup runs in a fixed order: TsmInitialise gives the port id 5 and the messager,
 * TsmConnect points the messager at this object, and TsmPrepare enters the machine with an ENTER
 * handler. ExecuteTrigger stamps SnapCall with the trigger, wraps the trigger in a handler owned
 * by this object and runs the machine, then clears the snapshot. Each even-numbered Function
 * writes its odd partner's result into the trigger's _RetVal.
 */
using System;
using TsmRTE;
namespace Airco {


public class Cla_0003_0004 : TsmProtocolClass
{
	//
	// Members
	//

	Fsm_0004_0006 oFsm_0004_0006;
	TsmIPort_IAirco TsmPI__Port;
	TsmPSPort mPSMessager;

	//
	// Constructor
	//

	public Cla_0003_0004( TsmBase oParent, string sInstanceName )
	{
		TsmName = sInstanceName;
		TsmParent = oParent;
		oFsm_0004_0006 = new Fsm_0004_0006( this );
		TsmPI__Port = new TsmIPort_IAirco( this );
		mPSMessager = new TsmPSPort();
		// TsmClass's reset, snapshot and visit-check loops walk oFsms, so the machine must be
		// stored here as its single entry.
		oFsms = new TsmFsm[ 1 ];
		oFsms[ 0 ] = oFsm_0004_0006;
	} // Cla_0003_0004

	// Interface methods

	public override TsmInterfacePort GetProvidedInterface( string sPortName )
	{
		switch ( sPortName )
		{
			case "Port" :
				return TsmPI__Port;
		}
		string sError = "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > AircoProtocol > AircoServer )";
		throw new TsmException( sError );
	} // GetProvidedInterface

	// Event handler methods

	public override void ExecuteTrigger( TsmTrigger oTrigger )
	{
		SnapCall = oTrigger.Snap();
		TsmHandler oHandler = new TsmHandler( this, oTrigger );
		oFsm_0004_0006.ExecuteTriggerFsm( oHandler );
		SnapCall = "";
		// Clearing SnapState makes the next TsmSnap rebuild the state text, since the machine may
		// have changed state. SnapCall is emptied so it no longer names this trigger.
		SnapState = null;
	} // ExecuteTrigger

	// Function methods

	public FanLevel Function_1001() //PsInterface::GetLevel
	{
		return FanLevel.LOW;		
	} // Function_1001

	public void Function_1002( TsmHandler oHandler ) //PsInterface::GetLevel
	{
		TsmTrigger_IAirco___GetLevel oT = ( TsmTrigger_IAirco___GetLevel ) oHandler.Trigger;
		oT._RetVal = ( ( Cla_0003_0004 ) oHandler.Owner ).Function_1001();
	} // Function_1002

	public FanLevel Function_1003() //PsInterface::GetLevel
	{
		return FanLevel.HIGH;		
	} // Function_1003

	public void Function_1004( TsmHandler oHandler ) //PsInterface::GetLevel
	{
		TsmTrigger_IAirco___GetLevel oT = ( TsmTrigger_IAirco___GetLevel ) oHandler.Trigger;
		oT._RetVal = ( ( Cla_0003_0004 ) oHandler.Owner ).Function_1003();
	} // Function_1004

	public int Function_1063() //PsInterface::GetTarget
	{
		return MyTarget;		
	} // Function_1063

	public void Function_1064( TsmHandler oHandler ) //PsInterface::GetTarget
	{
		TsmTrigger_IAirco___GetTarget oT = ( TsmTrigger_IAirco___GetTarget ) oHandler.Trigger;
		oT._RetVal = ( ( Cla_0003_0004 ) oHandler.Owner ).Function_1063();
	} // Function_1064

	// User methods

	private int MyTarget = 21;

	//
	// Tsm methods
	//

	public override void TsmInitialise( Object oObject )
	{
		TsmPI__Port.PortId = 5;
		TsmPI__Port.Messager = mPSMessager;
	} // TsmInitialise

	public override void TsmConnect( Object oObject )
	{
		mPSMessager.Target = this;
	} // TsmConnect

	public override void TsmPrepare( Object oObject )
	{
		TsmHandler oHandler = new TsmHandler( this );
		oHandler.Action = TsmHandlerAction.ENTER;
		oFsm_0004_0006.ExecuteHandler( oHandler );
	} // TsmPrepare

} // Cla_0003_0004;
}
