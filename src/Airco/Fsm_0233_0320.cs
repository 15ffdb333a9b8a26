/*
 * StoppingSubFsm machine with one region and no transitions of its own. Sub_0273_0275 and
 * Sub_0273_0276 each construct a separate instance.
 */
using TsmRTE;

namespace Airco
{
	public class Fsm_0233_0320 : TsmRTE.TsmFsm
	{
		// Declaration of Regions
		private Reg_0320_0321 oReg_0320_0321;
		
		public Fsm_0233_0320 (TsmRTE.TsmBase oParent) : base()
		{
			TsmName = "StoppingSubFsm";
			TsmParent = oParent;
			oReg_0320_0321 = new Reg_0320_0321 (this);
			mRegions.Add (oReg_0320_0321);

			mNrTransitions = 0;
		}

		public override void AtEntry (TsmRTE.TsmHandler oHandler)
		{
			bVisit = true;
		}
	}
}
