/*
 * Models the composite state Outer, which holds one region, Reg_0047_0048, and one
 * self-transition, index 52, fired by native command 52. GetProspect and ExecuteTriggerCompound
 * accept only that command on NativePortId. ExecuteTriggerCompound records the native, marks the
 * transition visited and tells the handler to take transition 52. ExecuteTransition then carries
 * out either 57, which enters Outer, or 52, which runs the owner's Function_1041. Entry and exit
 * both hand aNatives to TsmSupervisor.
 */
using System;
using TsmRTE;
namespace Airco {


public class Com_0045_0047 : TsmCompound
{
	//
	// Members
	//

	// State Variables
	Reg_0047_0048 oReg_0047_0048;

	/// <summary>
	/// AtEntry and AtMyExit hand this array unchanged to TsmSupervisor.NativeEntry and NativeExit.
	/// </summary>
	int[] aNatives = new int[] {-52} ;

	//
	// Constructor
	//

	public Com_0045_0047( TsmBase oParent )
	{
		TsmName = "Outer";
		TsmParent = oParent;
		oReg_0047_0048 = new Reg_0047_0048( this );
		mRegions.Add( oReg_0047_0048 );
		mNrTransitions = 1;
		mTransitions = new TsmTransition[ mNrTransitions ];
		mTransitions[ 0 ] = new TsmTransition( 52, "( AircoClientPsm >> Active > Cooler > Outer ) => ( AircoClientPsm >> Active > Cooler > Outer )" );
	} // Com_0045_0047

	// Handler methods

	public void Tra_0045_0057( TsmHandler oHandler )
	{
		// AtEntry runs first, so bVisit and the NativeEntry call come before Initial.
		AtEntry( oHandler );
		Initial( oHandler );
	} // Tra_0045_0057

	// Transition methods

	public void Tra_0048_0052( TsmHandler oHandler )
	{
		( ( Cla_0003_0039 ) oHandler.Owner ).Function_1041( oHandler );
		// The handler is marked taken and OK only after the owner's action has run. Neither
		// AtMyExit nor AtEntry is called, so this self-transition leaves Outer's entry and exit
		// hooks untouched.
		oHandler.bTaken = true;
		oHandler.Action = TsmHandlerAction.OK;
	} // Tra_0048_0052

	//
	// Tsm methods
	//

	// Attribute methods
	public override void AtEntry( TsmHandler oHandler )
	{
		bVisit = true;
		TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
	}// AtEntry
	public override void AtMyExit( TsmHandler oHandler )
	{
		TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
	}// AtMyExit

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
					case 52 :
						return TsmProspect.OK;
				} // switch
			} break;
		} // switch
		return TsmProspect.NOK;
	} // GetProspect

	public override void ExecuteTriggerCompound( TsmHandler oHandler ) 
	{
		switch( oHandler.Trigger.PortId )
		{
			case TsmClass.NativePortId :
			{
				switch( oHandler.Trigger.Command )
				{
					case 52 :
					{
						// The native is recorded before the handler is set up. Index 52 is the
						// value ExecuteTransition later switches on.
						TsmRecorder.AddNative( "( AircoClientPsm >> Active > Cooler > Outer ) => ( AircoClientPsm >> Active > Cooler > Outer ) # SetTarget( Target );" );
						oHandler.Action = TsmHandlerAction.TRANSITION;
						oHandler.Index = 52;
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
	} // ExecuteTriggerCompound

	public override bool ExecuteTransition( TsmHandler oHandler )
	{
		// Both handled indices leave bFinal false, so this method never returns true.
		bool bFinal = false;
		switch( oHandler.Index )				
		{
			//
			// from: ( AircoClientPsm >> Active > Cooler > InitialState ) to: ( AircoClientPsm >> Active > Cooler > Outer )
			//
			case 57 :
			{
				Tra_0045_0057( oHandler );
			} break;

			//
			// from: ( AircoClientPsm >> Active > Cooler > Outer ) to: ( AircoClientPsm >> Active > Cooler > Outer )
			//
			case 52 :
			{
				Tra_0048_0052( oHandler );
			} break;

			default :
				throw new TsmException( "Unknown Index " + oHandler.Index );
		} // switch
		return bFinal;
	} // ExecuteTransition

} // Com_0045_0047;
}
