/*
 * Root state machine named CoolerClientPsm, with one region and no transitions of its own;
 * entering it only marks it visited.
 */
using TsmRTE;

namespace Airco
{
	public class Fsm_0145_0147: TsmFsm
	{
		private Reg_0147_0148 oReg_0147_0148;
		
		public Fsm_0145_0147( TsmBase oParent): base()
		{
			TsmName = "CoolerClientPsm";
			TsmParent = oParent;

			oReg_0147_0148 = new Reg_0147_0148( this );
			mRegions.Add( oReg_0147_0148 );
			mNrTransitions = 0;
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}
	}
}
