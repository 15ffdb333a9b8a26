using System;
using TsmRTE;
namespace Airco {


/// <summary>
/// Root machine "AircoServerPsm"; it has one region and no transitions of its own.
/// </summary>
public class Fsm_0004_0006 : TsmFsm
{
	//
	// Members
	//

	// State Variables
	Reg_0006_0007 oReg_0006_0007;

	//
	// Constructor
	//

	public Fsm_0004_0006( TsmBase oParent )
	{
		TsmName = "AircoServerPsm";
		TsmParent = oParent;
		oReg_0006_0007 = new Reg_0006_0007( this );
		// States are reached only through this region, so every trigger passes through it.
		mRegions.Add( oReg_0006_0007 );
		mNrTransitions = 0;
	} // Fsm_0004_0006;

	//
	// Tsm methods
	//

	// Attribute methods
	public override void AtEntry( TsmHandler oHandler )
	{
		bVisit = true;
	}// AtEntry

} // Fsm_0004_0006;
}
