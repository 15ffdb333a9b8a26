/*
 * Sole region of Fsm_0004_0006, holding three states: Ini_0007_0008, Com_0007_0009 and Standby
 * (Lea_0007_0035). Initial enters the pseudostate with an ENTER action. Each Tra_ method sets
 * mCurrentState to its target and forwards the same handler to it. ExecuteTransition maps an index
 * to its target: 36 and 38 lead to Standby, and 37 leads to Com_0007_0009. GetProspect accepts
 * port 5 commands 1 to 9.
 */
using System;
using TsmRTE;
namespace Airco {


public class Reg_0006_0007 : TsmRegion
{
	//
	// Members
	//

	// State Variables
	Ini_0007_0008 oIni_0007_0008;
	Com_0007_0009 oCom_0007_0009;
	Lea_0007_0035 oLea_0007_0035;

	//
	// Constructor
	//

	public Reg_0006_0007( TsmBase oParent )
	{
		TsmName = "";
		TsmParent = oParent;
		oIni_0007_0008 = new Ini_0007_0008( this );
		oCom_0007_0009 = new Com_0007_0009( this );
		oLea_0007_0035 = new Lea_0007_0035( this );
		mNrStates = 3;
		mStates = new TsmState[ mNrStates ];
		mStates[ 0 ] = oIni_0007_0008;
		mStates[ 1 ] = oCom_0007_0009;
		mStates[ 2 ] = oLea_0007_0035;
	} // Reg_0006_0007

	//
	// Tsm methods
	//

	// Initial
	public override void Initial( TsmHandler oHandler )
	{
		mbFinal = false;
		oHandler.Action = TsmHandlerAction.ENTER;
		oIni_0007_0008.ExecuteHandler( oHandler );
	} // Initial

	// State/Trigger/Transition dispatching methods
	//---------------------------------------------

	public void Tra_0007_0036( TsmHandler oHandler )
	{
		// The current state is switched before forwarding, so the handler reaches the target
		// rather than the state being left.
		mCurrentState = oLea_0007_0035;
		mCurrentState.ExecuteHandler( oHandler );
	} // Tra_0007_0036

	public void Tra_0007_0037( TsmHandler oHandler )
	{
		// Lea_0007_0035 writes index 37 for port 5 command 1, so that trigger ends with
		// Com_0007_0009 current.
		mCurrentState = oCom_0007_0009;
		mCurrentState.ExecuteHandler( oHandler );
	} // Tra_0007_0037

	public void Tra_0007_0038( TsmHandler oHandler )
	{
		mCurrentState = oLea_0007_0035;
		mCurrentState.ExecuteHandler( oHandler );
	} // Tra_0007_0038

	public override TsmProspect GetProspect( int PortId, int Command )
	{
		// Only port 5 is accepted, with commands 1 to 9. Any other pair is NOK.
		switch( PortId )
		{
			case 5 :
			{
				switch( Command )
				{
					case 1 :
						return TsmProspect.OK;
					case 2 :
						return TsmProspect.OK;
					case 3 :
						return TsmProspect.OK;
					case 4 :
						return TsmProspect.OK;
					case 5 :
						return TsmProspect.OK;
					case 6 :
						return TsmProspect.OK;
					case 7 :
						return TsmProspect.OK;
					case 8 :
						return TsmProspect.OK;
					case 9 :
						return TsmProspect.OK;
				} // switch
			} break;
		} // switch
		return TsmProspect.NOK;
	} // GetProspect

	public override bool ExecuteTransition( TsmHandler oHandler )
	{
		// Every handled index leaves bFinal false.
		bool bFinal = false;
		switch( oHandler.Index )				
		{
			//
			// from: ( AircoServerPsm >> Initial ) to: ( AircoServerPsm >> Standby )
			//
			case 36 :
			{
				Tra_0007_0036( oHandler );
			} break;

			//
			// from: ( AircoServerPsm >> Standby ) to: ( AircoServerPsm >> Active )
			//
			case 37 :
			{
				Tra_0007_0037( oHandler );
			} break;

			case 38 :
			{
				Tra_0007_0038( oHandler );
			} break;

			default :
				throw new TsmException( "Unknown Index " + oHandler.Index );
		} // switch
		return bFinal;
	} // ExecuteTransition

} // Reg_0006_0007;
}
