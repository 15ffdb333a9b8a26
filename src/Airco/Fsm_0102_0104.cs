/*
 * Top-level state machine "SensorServerPsm" with a single region. It has no transitions of its
 * own, and entering it only marks it visited.
 */
using TsmRTE;
using Airco;
namespace Airco
{
    public class Fsm_0102_0104 : TsmFsm {
        private Reg_0104_0105 oReg_0104_0105;
    public Fsm_0102_0104 ( TsmBase oParent ) {

			TsmName = "SensorServerPsm";
			TsmParent = oParent;
			
            oReg_0104_0105 = new Reg_0104_0105( this );
            mRegions.Add( oReg_0104_0105 );
			mNrTransitions = 0;
	
		}
	public override void AtEntry ( TsmHandler oHandler ) {
       bVisit = true; }
	} // Fsm_0102_0104
}
