/*
 * High substate inside FanServer Busy, the mirror of Low. On port 157 only command 20 is handled,
 * firing transition 166 to Low, while command 21 is NOK here. High is entered by 169 from Idle or
 * by 165 from Low.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Lea_0162_0164: TsmLeaf 
	{
		public Lea_0162_0164(TsmBase oParent): base()
		{
			TsmName = "High";
			TsmParent = oParent;

			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[]
			{
				new TsmRTE.TsmTransition(166, "( FanServerPsm >> Busy >> High ) => ( FanServerPsm >> Busy >> Low ) : ToLow")
			};
		}

		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

		/// <summary>
		/// Only fills in the handler with index 166 and marks transition 0 visited; the state
		/// change happens when ExecuteTransition handles that index.
		/// </summary>
		public void Port___ToLow(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 166;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public void Tra_0162_0165(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}

		public void Tra_0159_0169(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		/// <summary>
		/// Only port 157 with command 20 is OK, matching ExecuteTrigger; every other pair is NOK.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch ( PortId )
			{
			case 157:
				switch ( Command )
				{
				case 20:
					return TsmRTE.TsmProspect.OK;
				default:
					break;
				}
				break;
			default:
				break;
			}
			return TsmRTE.TsmProspect.NOK;
		}

		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			switch ( oHandler.Trigger.PortId )
			{
			case 157:
				switch ( oHandler.Trigger.Command )
				{
				case 20:
					Port___ToLow(oHandler);
					break; 
				default:
					oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
					break;
				}
				break; 
			default:
				oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
				break;
			}
		}

		/// <summary>
		/// Index 166 returns true to mark High left. Indexes 165 and 169 enter High and leave
		/// Action OK. Others throw.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bExitCompound = false;
			switch (oHandler.Index)
			{
			case 166:
				bExitCompound = true;
				break;
			case 165:
				Tra_0162_0165(oHandler);
				break;
			case 169:
				Tra_0159_0169(oHandler);
				break;
			default:
			    throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
			}
			return bExitCompound;
		}
	}
}
