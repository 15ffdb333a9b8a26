using System;
using TsmRTE;
namespace Airco {


/// <summary>
/// Initial pseudo state of region Cooler, leading at once to Outer through transition 57.
/// </summary>
public class Ini_0045_0046 : TsmPseudo
{
	//
	// Constructor
	//

	public Ini_0045_0046( TsmBase oParent )
	{
		TsmName = "InitialState";
		TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[ mNrTransitions ];
		mTransitions[ 0 ] = new TsmTransition( 57, "( AircoClientPsm >> Active > Cooler > InitialState ) => ( AircoClientPsm >> Active > Cooler > Outer )" );
	} // Ini_0045_0046

	// Handler methods

	public override void Initial( TsmHandler oHandler )
	{
		// Sets up transition 57 and marks it visited; the caller then makes Outer current.
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 57;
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
			// from: ( AircoClientPsm >> Active > Cooler >> InitialState ) to: ( AircoClientPsm >> Active > Cooler >> Outer )
			//
			case 57 :
			{
				// Only index 57 is valid; any other index throws.
				bFinal = true;
			} break;

			default :
				throw new TsmException( "Unknown Index " + oHandler.Index );
		} // switch
		return bFinal;
	} // ExecuteTransition

} // Ini_0045_0046;
}
