/*
 * Low substate inside FanServer Busy. On port 157 only command 21 is handled, firing transition
 * 165 to High. Command 20 while already Low is NOK, and command 19 is handled by the Busy compound
 * rather than here. Low is entered by 168 from Idle or by 166 from High.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Lea_0162_0163: TsmLeaf 
	{
		public Lea_0162_0163(TsmBase oParent): base()
		{
			TsmName = "Low";
			TsmParent = oParent;

			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[]
			{
				new TsmRTE.TsmTransition(165, "( FanServerPsm >> Busy >> Low ) => ( FanServerPsm >> Busy >> High ) : ToHigh")
			};
		}

		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

		public void Tra_0162_0166(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}

		public void Tra_0159_0168(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}

		/// <summary>
		/// Only fills in the handler with index 165; no state changes until ExecuteTransition
		/// handles that index.
		/// </summary>
		public void Port___ToHigh(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 165;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		/// <summary>
		/// Kept in step with ExecuteTrigger: only port 157 with command 21 is OK.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch ( PortId )
			{
			case 157:
				switch ( Command )
				{
				case 21:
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
				case 21:
					Port___ToHigh(oHandler);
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
		/// Index 165 returns true to mark Low left. Indexes 166 and 168 both enter Low via AtEntry
		/// and Initial, leaving Action OK. Others throw.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bExitCompound = false;
			switch (oHandler.Index)
			{
			case 166:
				Tra_0162_0166(oHandler);
				break;
			case 168:
				Tra_0159_0168(oHandler);
				break;
			case 165:
				bExitCompound = true;
				break;
			default:
			    throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
			}
			return bExitCompound;
		}
	}
}
