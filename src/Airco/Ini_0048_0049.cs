using System;
using TsmRTE;
namespace Airco {


/// <summary>
/// Initial pseudo state inside Outer, leading at once to Idle through transition 53.
/// </summary>
public class Ini_0048_0049 : TsmPseudo
{
	//
	// Constructor
	//

	public Ini_0048_0049( TsmBase oParent )
	{
		TsmName = "InitialState";
		TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[ mNrTransitions ];
		mTransitions[ 0 ] = new TsmTransition( 53, "( AircoClientPsm >> Active > Cooler > Outer >> InitialState ) => ( AircoClientPsm >> Active > Cooler > Outer >> Idle )" );
	} // Ini_0048_0049

	// Handler methods

	public override void Initial( TsmHandler oHandler )
	{
		// Sets up transition 53 and marks it visited; the region then makes Idle current.
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 53;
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
			// from: ( AircoClientPsm >> Active >> Cooler >> Outer >> InitialState ) to: ( AircoClientPsm >> Active >> Cooler >> Outer >> Idle )
			//
			case 53 :
			{
				// Only index 53 is valid; any other index throws.
				bFinal = true;
			} break;

			default :
				throw new TsmException( "Unknown Index " + oHandler.Index );
		} // switch
		return bFinal;
	} // ExecuteTransition

} // Ini_0048_0049;
}
