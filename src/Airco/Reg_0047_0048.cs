using System;
using TsmRTE;
namespace Airco {


/// <summary>
/// Region inside Outer holding the initial pseudo state, Idle and Cooling.
/// </summary>
public class Reg_0047_0048 : TsmRegion
{
	//
	// Members
	//

	// State Variables
	Ini_0048_0049 oIni_0048_0049;
	Lea_0048_0050 oLea_0048_0050;
	Lea_0048_0051 oLea_0048_0051;

	//
	// Constructor
	//

	public Reg_0047_0048( TsmBase oParent )
	{
		TsmName = "";
		TsmParent = oParent;
		oIni_0048_0049 = new Ini_0048_0049( this );
		oLea_0048_0050 = new Lea_0048_0050( this );
		oLea_0048_0051 = new Lea_0048_0051( this );
		mNrStates = 3;
		// Order in mStates is fixed: initial, Idle, Cooling.
		mStates = new TsmState[ mNrStates ];
		mStates[ 0 ] = oIni_0048_0049;
		mStates[ 1 ] = oLea_0048_0050;
		mStates[ 2 ] = oLea_0048_0051;
	} // Reg_0047_0048

	//
	// Tsm methods
	//

	// Initial
	public override void Initial( TsmHandler oHandler )
	{
		// Clears the final flag so re-entry starts the region afresh.
		mbFinal = false;
		oHandler.Action = TsmHandlerAction.ENTER;
		// Entering the initial pseudo state leads through transition 53 into Idle.
		oIni_0048_0049.ExecuteHandler( oHandler );
	} // Initial

	// State/Trigger/Transition dispatching methods
	//---------------------------------------------

	public void Tra_0048_0053( TsmHandler oHandler )
	{
		mCurrentState = oLea_0048_0050;
		mCurrentState.ExecuteHandler( oHandler );
	} // Tra_0048_0053

	public void Tra_0048_0054( TsmHandler oHandler )
	{
		( ( Cla_0003_0039 ) oHandler.Owner ).Function_1042( oHandler );
		// The transition action runs after Idle's exit and before Cooling is made current and
		// entered.
		mCurrentState = oLea_0048_0051;
		mCurrentState.ExecuteHandler( oHandler );
	} // Tra_0048_0054

	public void Tra_0048_0055( TsmHandler oHandler )
	{
		( ( Cla_0003_0039 ) oHandler.Owner ).Function_1044( oHandler );
		// The action runs before Idle is made current and entered.
		mCurrentState = oLea_0048_0050;
		mCurrentState.ExecuteHandler( oHandler );
	} // Tra_0048_0055

	public override TsmProspect GetProspect( int PortId, int Command )
	{
		switch( PortId )
		{
			case TsmClass.NativePortId :
			{
				// Accepts the natives of both leaves; 56 is handled inside Idle and has no case in
				// ExecuteTransition.
				switch( Command )
				{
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
			// from: ( AircoClientPsm >> Active >> Cooler >> Outer >> Initial ) to: ( AircoClientPsm >> Active > Cooler >> Outer >> Idle )
			//
			case 53 :
			{
				Tra_0048_0053( oHandler );
			} break;

			//
			// from: ( AircoClientPsm >> Active >> Cooler >> Outer >> Idle ) to: ( AircoClientPsm >> Active > Cooler >> Outer >> Cooling )
			//
			case 54 :
			{
				Tra_0048_0054( oHandler );
			} break;

			//
			// from: ( AircoClientPsm >> Active >> Cooler >> Outer >> Cooling ) to: ( AircoClientPsm >> Active > Cooler >> Outer >> Idle )
			//
			case 55 :
			{
				Tra_0048_0055( oHandler );
			} break;

			default :
				throw new TsmException( "Unknown Index " + oHandler.Index );
		} // switch
		return bFinal;
	} // ExecuteTransition

} // Reg_0047_0048;
}
