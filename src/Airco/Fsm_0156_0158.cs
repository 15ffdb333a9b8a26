/*
 * Root state machine named FanServerPsm, holding one region and no transitions of its own; entry
 * just marks it visited.
 */
using TsmRTE;

namespace Airco
{
	public class Fsm_0156_0158: TsmFsm
	{
		private Reg_0158_0159 oReg_0158_0159;
		
		public Fsm_0156_0158( TsmBase oParent): base()
		{
			TsmName = "FanServerPsm";
			TsmParent = oParent;

			oReg_0158_0159 = new Reg_0158_0159( this );
			mRegions.Add( oReg_0158_0159 );
			mNrTransitions = 0;
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}
	}
}
