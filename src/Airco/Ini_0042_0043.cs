/*
 * Initial pseudostate whose only move is transition 71. Initial writes TRANSITION and index 71
 * into the handler and marks the transition visited. ExecuteTransition returns true for 71 and
 * throws for any other index.
 */
using System;
using TsmRTE;
namespace Airco {


public class Ini_0042_0043 : TsmPseudo
{
	//
	// Constructor
	//

	public Ini_0042_0043( TsmBase oParent )
	{
		TsmName = "InitialState";
		TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[ mNrTransitions ];
		mTransitions[ 0 ] = new TsmTransition( 71, "( AircoClientPsm >> InitialState ) => ( AircoClientPsm >> Standby )" );
	} // Ini_0042_0043

	// Handler methods

	public override void Initial( TsmHandler oHandler )
	{
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 71;
		mTransitions[ 0 ].bVisit = true;
	} // Initial

	//
	// Tsm methods
	//

	// Attribute methods
	public override void AtEntry( TsmHandler oHandler )
	{
		bVisit = true;
	}// AtEntry


	// State/Trigger/Transition dispatching methods
	//---------------------------------------------

	public override bool ExecuteTransition( TsmHandler oHandler )
	{
		bool bFinal = false;
		switch( oHandler.Index )				
		{
			//
			// from: ( AircoClientPsm >> InitialState ) to: ( AircoClientPsm >> Standby )
			//
			case 71 :
			{
				// 71 is the only index handled here, and no exit hook runs before true is
				// returned.
				bFinal = true;
			} break;

			default :
				throw new TsmException( "Unknown Index " + oHandler.Index );
		} // switch
		return bFinal;
	} // ExecuteTransition

} // Ini_0042_0043;
}
