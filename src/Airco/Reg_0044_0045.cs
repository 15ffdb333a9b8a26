/*
 * Region Cooler, with an initial pseudostate and the composite Outer. Initial enters
 * Ini_0045_0046, whose transition is 57. ExecuteTransition routes 57 to Tra_0045_0057, which makes
 * Outer current and forwards the handler to it; there Com_0045_0047 runs its entry and Initial.
 * Any other index throws.
 */
using System;
using TsmRTE;
namespace Airco {


public class Reg_0044_0045 : TsmRegion
{
	//
	// Members
	//

	// State Variables
	Ini_0045_0046 oIni_0045_0046;
	Com_0045_0047 oCom_0045_0047;

	//
	// Constructor
	//

	public Reg_0044_0045( TsmBase oParent )
	{
		TsmName = "Cooler";
		TsmParent = oParent;
		oIni_0045_0046 = new Ini_0045_0046( this );
		oCom_0045_0047 = new Com_0045_0047( this );
		mNrStates = 2;
		mStates = new TsmState[ mNrStates ];
		mStates[ 0 ] = oIni_0045_0046;
		mStates[ 1 ] = oCom_0045_0047;
	} // Reg_0044_0045

	//
	// Tsm methods
	//

	// Initial
	public override void Initial( TsmHandler oHandler )
	{
		mbFinal = false;
		oHandler.Action = TsmHandlerAction.ENTER;
		oIni_0045_0046.ExecuteHandler( oHandler );
	} // Initial

	// State/Trigger/Transition dispatching methods
	//---------------------------------------------

	public void Tra_0045_0057( TsmHandler oHandler )
	{
		// mCurrentState is set first so that the forwarded handler runs in Outer.
		mCurrentState = oCom_0045_0047;
		mCurrentState.ExecuteHandler( oHandler );
	} // Tra_0045_0057

	public override TsmProspect GetProspect( int PortId, int Command )
	{
		switch( PortId )
		{
			// The accepted native commands are the union of Outer's 52, Idle's 54 and 56, and
			// Cooling's 55. All other commands are NOK.
			case TsmClass.NativePortId :
			{
				switch( Command )
				{
					case 52 :
						return TsmProspect.OK;
					case 54 :
						return TsmProspect.OK;
					case 56 :
						return TsmProspect.OK;
					case 55 :
						return TsmProspect.OK;
				} // switch
			} break;
		} // switch
		return TsmProspect.NOK;
	} // GetProspect

	public override bool ExecuteTransition( TsmHandler oHandler )
	{
		bool bFinal = false;
		switch( oHandler.Index )				
		{
			//
			// from: ( AircoClientPsm >> Active >> Cooler >> Initial ) to: ( AircoClientPsm >> Active >> Cooler >> Outer )
			//
			case 57 :
			{
				Tra_0045_0057( oHandler );
			} break;

			default :
				throw new TsmException( "Unknown Index " + oHandler.Index );
		} // switch
		return bFinal;
	} // ExecuteTransition

} // Reg_0044_0045;
}
