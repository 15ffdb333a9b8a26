/*
 * Initial pseudo-state of the FanServer region, whose Initial always fires transition 171 to Idle.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Ini_0159_0160: TsmPseudo 
	{
		public Ini_0159_0160(TsmBase oParent): base()
		{
			TsmName = "InitialState";
			TsmParent = oParent;

			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[]
			{
				new TsmRTE.TsmTransition(171, "( FanServerPsm >> InitialState ) => ( FanServerPsm >> Idle )")
			};
		}

		/// <summary>
		/// Sets index 171 without setting bTaken, unlike the trigger-driven transitions in the
		/// leaves.
		/// </summary>
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 171;
			mTransitions[0].bVisit = true;
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		/// <summary>
		/// Being left on 171 returns true; any other index here throws.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bExitCompound = false;
			switch (oHandler.Index)
			{
			case 171:
				bExitCompound = true;
				break;
			default:
			    throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
			}
			return bExitCompound;
		}
	}
}
