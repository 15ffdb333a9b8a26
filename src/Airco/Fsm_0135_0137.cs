/*
 * Top-level state machine "CoolerServerPsm" with a single region. It has no transitions of its
 * own, and entering it only marks it visited.
 */
using TsmRTE;
using Airco;
namespace Airco
{
    public class Fsm_0135_0137 : TsmFsm {
        private Reg_0137_0138 oReg_0137_0138;
    public Fsm_0135_0137 ( TsmBase oParent ) {

			TsmName = "CoolerServerPsm";
			TsmParent = oParent;
			
            oReg_0137_0138 = new Reg_0137_0138( this );
            mRegions.Add( oReg_0137_0138 );
			mNrTransitions = 0;
	
		}
	public override void AtEntry ( TsmHandler oHandler ) {
       bVisit = true; }
	} // Fsm_0135_0137
}
