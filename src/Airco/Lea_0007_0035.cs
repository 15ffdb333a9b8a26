/*
 * Leaf state Standby with one outgoing transition, 37, fired by command 1 on port 5. GetProspect
 * and ExecuteTrigger accept only that pair. Port___On then sets the handler to TRANSITION with
 * index 37 and marks the transition visited. ExecuteTransition enters the state for indices 36 and
 * 38 through AtEntry and Initial, and returns true for 37, the way out.
 */
using System;
using TsmRTE;
namespace Airco {


public class Lea_0007_0035 : TsmLeaf
{
	//
	// Constructor
	//

	public Lea_0007_0035( TsmBase oParent )
	{
		TsmName = "Standby";
		TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[ mNrTransitions ];
		mTransitions[ 0 ] = new TsmTransition( 37, "( AircoServerPsm >> Standby ) => ( AircoServerPsm >> Active ) : On" );
	} // Lea_0007_0035

	// Handler methods

	public void Tra_0007_0036( TsmHandler oHandler )
	{
		AtEntry( oHandler );
		Initial( oHandler );
	} // Tra_0007_0036

	public override void Initial( TsmHandler oHandler )
	{
		// A leaf has nothing nested to start, so entering finishes with OK.
		oHandler.Action = TsmHandlerAction.OK;
	} // Initial

	// Trigger methods

	public void Port___On( TsmHandler oHandler )
	{
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 37;
		oHandler.bTaken = true;
		mTransitions[ 0 ].bVisit = true;
	} // Port___On

	// Transition methods

	public void Tra_0007_0038( TsmHandler oHandler )
	{
		AtEntry( oHandler );
		Initial( oHandler );
	} // Tra_0007_0038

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

	public override TsmProspect GetProspect( int PortId, int Command )
	{
		switch( PortId )
		{
			// 5 matches the PortId that Cla_0003_0004.TsmInitialise gives its port.
			case 5 :
			{
				switch( Command )
				{
					case 1 :
						return TsmProspect.OK;
				} // switch
			} break;
		} // switch
		return TsmProspect.NOK;
	} // GetProspect

	public override void ExecuteTrigger( TsmHandler oHandler ) 
	{
		switch( oHandler.Trigger.PortId )
		{
			case 5 :
			{
				switch( oHandler.Trigger.Command )
				{
					case 1 :
					{
						Port___On( oHandler );
						break;
					}
					// Other commands on port 5, and any other port below, leave the handler NOK.
					default :
						oHandler.Action = TsmHandlerAction.NOK;
						break;
				} // switch
			} break;
			default :
				oHandler.Action = TsmHandlerAction.NOK;
				break;
		} // switch
	} // ExecuteTrigger

	public override bool ExecuteTransition( TsmHandler oHandler )
	{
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
				// Index 37 runs no hook here and just returns true. Indices 36 and 38 return false
				// after entering.
				bFinal = true;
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

} // Lea_0007_0035;
}
