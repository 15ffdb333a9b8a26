/*
 * Leaf state Cooling, whose one transition, index 55, leads back to Idle on native command 55.
 * GetProspect and ExecuteTrigger accept only that command on NativePortId. ExecuteTrigger records
 * the native, marks the transition visited and sets index 55. ExecuteTransition enters Cooling for
 * 54; for 55 it calls AtExit and then returns true. Entry and exit hand aNatives to TsmSupervisor.
 */
using System;
using TsmRTE;
namespace Airco {


public class Lea_0048_0051 : TsmLeaf
{
	//
	// Members
	//

	int[] aNatives = new int[] {-55} ;

	//
	// Constructor
	//

	public Lea_0048_0051( TsmBase oParent )
	{
		TsmName = "Cooling";
		TsmParent = oParent;
		mNrTransitions = 1;
		mTransitions = new TsmTransition[ mNrTransitions ];
		mTransitions[ 0 ] = new TsmTransition( 55, "( AircoClientPsm >> Active > Cooler > Outer >> Cooling ) => ( AircoClientPsm >> Active > Cooler > Outer >> Idle )" );
	} // Lea_0048_0051

	// Handler methods

	public override void Initial( TsmHandler oHandler )
	{
		// There is nothing nested to start, so entry ends with OK.
		oHandler.Action = TsmHandlerAction.OK;
	} // Initial

	// Transition methods

	public void Tra_0048_0054( TsmHandler oHandler )
	{
		// This is reached with index 54, the transition from Idle. AtEntry runs before Initial, so
		// the supervisor sees the entry before the handler is set to OK.
		AtEntry( oHandler );
		Initial( oHandler );
	} // Tra_0048_0054

	//
	// Tsm methods
	//

	// Attribute methods
	public override void AtEntry( TsmHandler oHandler )
	{
		bVisit = true;
		TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
	}// AtEntry
	public override void AtExit( TsmHandler oHandler )
	{
		TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
	}// AtExit

	// State/Trigger/Transition dispatching methods
	//---------------------------------------------

	public override TsmProspect GetProspect( int PortId, int Command )
	{
		switch( PortId )
		{
			case TsmClass.NativePortId :
			{
				switch( Command )
				{
					case 55 :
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
			case TsmClass.NativePortId :
			{
				switch( oHandler.Trigger.Command )
				{
					case 55 :
					{
						// Recording comes first. Index 55, set below, is the value
						// ExecuteTransition switches on.
						TsmRecorder.AddNative( "( AircoClientPsm >> Active > Cooler > Outer >> Cooling ) => ( AircoClientPsm >> Active > Cooler > Outer >> Idle ) # Stop();" );
						oHandler.Action = TsmHandlerAction.TRANSITION;
						oHandler.Index = 55;
						oHandler.bTaken = true;
						mTransitions[ 0 ].bVisit = true;
						break;
					}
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
			// from: ( AircoClientPsm >> Active > Cooler > Outer >> Idle ) to: ( AircoClientPsm >> Active > Cooler > Outer >> Cooling )
			//
			case 54 :
			{
				Tra_0048_0054( oHandler );
			} break;

			//
			// from: ( AircoClientPsm >> Active > Cooler > Outer >> Cooling ) to: ( AircoClientPsm >> Active > Cooler > Outer >> Idle )
			//
			case 55 :
			{
				// AtExit runs before true is returned, so NativeExit is called while leaving for
				// Idle.
				AtExit( oHandler );
				bFinal = true;
			} break;

			// Any index other than 54 and 55 throws.
			default :
				throw new TsmException( "Unknown Index " + oHandler.Index );
		} // switch
		return bFinal;
	} // ExecuteTransition

} // Lea_0048_0051;
}
