using System;
using TsmRTE;
namespace Airco {


/// <summary>
/// Leaf "Idle" in Outer: native 54 goes to Cooling, native 56 is a self transition that reads the
/// target.
/// </summary>
public class Lea_0048_0050 : TsmLeaf
{
	//
	// Members
	//

	int[] aNatives = new int[] {-54, -56} ;

	//
	// Constructor
	//

	public Lea_0048_0050( TsmBase oParent )
	{
		TsmName = "Idle";
		TsmParent = oParent;
		mNrTransitions = 2;
		mTransitions = new TsmTransition[ mNrTransitions ];
		mTransitions[ 0 ] = new TsmTransition( 54, "( AircoClientPsm >> Active > Cooler > Outer >> Idle ) => ( AircoClientPsm >> Active > Cooler > Outer >> Cooling )" );
		mTransitions[ 1 ] = new TsmTransition( 56, "( AircoClientPsm >> Active > Cooler > Outer >> Idle ) => ( AircoClientPsm >> Active > Cooler > Outer >> Idle )" );
	} // Lea_0048_0050

	// Handler methods

	public void Tra_0048_0053( TsmHandler oHandler )
	{
		AtEntry( oHandler );
		Initial( oHandler );
	} // Tra_0048_0053

	public override void Initial( TsmHandler oHandler )
	{
		oHandler.Action = TsmHandlerAction.OK;
	} // Initial

	// Transition methods

	public void Tra_0048_0056( TsmHandler oHandler )
	{
		// An internal transition still runs exit, action, then entry, so the natives are disabled
		// and enabled again around the action.
		AtExit( oHandler ); // this is an internal transition
		( ( Cla_0003_0039 ) oHandler.Owner ).Function_1043( oHandler ); // transition action 1
		AtEntry( oHandler ); // this is an internal transition
		oHandler.bTaken = true;
		// INITIAL, not TRANSITION, because the state does not change and the region must not pick
		// a new current state.
		oHandler.Action = TsmHandlerAction.INITIAL;
	} // Tra_0048_0056
	public void Tra_0048_0055( TsmHandler oHandler )
	{
		AtEntry( oHandler );
		Initial( oHandler );
	} // Tra_0048_0055

	//
	// Tsm methods
	//

	// Attribute methods
	public override void AtEntry( TsmHandler oHandler )
	{
		bVisit = true;
		// Enabling natives on entry means 54 and 56 are accepted only while Idle is active.
		TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
	}// AtEntry
	public override void AtExit( TsmHandler oHandler )
	{
		// Exit must disable the same natives enabled on entry.
		TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
	}// AtExit

	// State/Trigger/Transition dispatching methods
	//---------------------------------------------

	public override TsmProspect GetProspect( int PortId, int Command )
	{
		switch( PortId )
		{
			// Only native port -1 with commands 54 or 56 is accepted.
			case TsmClass.NativePortId :
			{
				switch( Command )
				{
					case 54 :
						return TsmProspect.OK;
					case 56 :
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
					case 54 :
					{
						// Records the native step before the state changes, so the record follows
						// the order triggers arrive.
						TsmRecorder.AddNative( "( AircoClientPsm >> Active > Cooler > Outer >> Idle ) => ( AircoClientPsm >> Active > Cooler > Outer >> Cooling ) # Start();" );
						oHandler.Action = TsmHandlerAction.TRANSITION;
						oHandler.Index = 54;
						oHandler.bTaken = true;
						mTransitions[ 0 ].bVisit = true;
						break;
					}
					case 56 :
					{
						TsmRecorder.AddNative( "( AircoClientPsm >> Active > Cooler > Outer >> Idle ) => ( AircoClientPsm >> Active > Cooler > Outer >> Idle ) # Target=GetTarget();" );
						oHandler.Action = TsmHandlerAction.TRANSITION;
						oHandler.Index = 56;
						oHandler.bTaken = true;
						mTransitions[ 1 ].bVisit = true;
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
			// from: ( AircoClientPsm >> Active > Cooler > Outer >> InitialState ) to: ( AircoClientPsm >> Active > Cooler > Outer >> Idle )
			//
			case 53 :
			{
				Tra_0048_0053( oHandler );
			} break;

			//
			// from: ( AircoClientPsm >> Active > Cooler > Outer >> Idle ) to: ( AircoClientPsm >> Active > Cooler > Outer >> Cooling )
			//
			case 54 :
			{
				// Natives are disabled before returning final, before the region enters Cooling.
				AtExit( oHandler );
				bFinal = true;
			} break;

			//
			// from: ( AircoClientPsm >> Active > Cooler > Outer >> Idle ) to: ( AircoClientPsm >> Active > Cooler > Outer >> Idle )
			//
			case 56 :
			{
				Tra_0048_0056( oHandler );
			} break;

			//
			// from: ( AircoClientPsm >> Active > Cooler > Outer >> Cooling ) to: ( AircoClientPsm >> Active > Cooler > Outer >> Idle )
			//
			case 55 :
			{
				// Transition 55 enters Idle from Cooling; entry re-enables Idle's natives.
				Tra_0048_0055( oHandler );
			} break;

			default :
				throw new TsmException( "Unknown Index " + oHandler.Index );
		} // switch
		return bFinal;
	} // ExecuteTransition

} // Lea_0048_0050;
}
