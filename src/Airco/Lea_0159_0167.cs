/*
 * Idle state of the FanServer machine. On port 157, command 20 fires transition 168 to Busy>>Low
 * and command 21 fires 169 to Busy>>High. It is entered by 171 from the initial pseudo-state, or
 * by 170 when Busy receives Stop. Apart from marking itself visited it has no entry action.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Lea_0159_0167: TsmLeaf 
	{
		public Lea_0159_0167(TsmBase oParent): base()
		{
			TsmName = "Idle";
			TsmParent = oParent;

			mNrTransitions = 2;
			// Order matters here: Port___ToLow marks element 0 as visited and Port___ToHigh marks
			// element 1.
			mTransitions = new TsmRTE.TsmTransition[]
			{
				new TsmRTE.TsmTransition(168, "( FanServerPsm >> Idle ) => ( FanServerPsm >> Busy >> Low ) : ToLow"),
				new TsmRTE.TsmTransition(169, "( FanServerPsm >> Idle ) => ( FanServerPsm >> Busy >> High ) : ToHigh")
			};
		}

		public void Tra_0159_0171(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}

		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

		public void Tra_0159_0170(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}

		public void Port___ToLow(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 168;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public void Port___ToHigh(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 169;
			oHandler.bTaken = true;
			mTransitions[1].bVisit = true;
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		/// <summary>
		/// Accepts exactly commands 20 and 21 on port 157, matching ExecuteTrigger; command 19 is
		/// NOK here.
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
				case 20:
					Port___ToLow(oHandler);
					break; 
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
		/// Indexes 168 and 169 just return true to mark Idle left, with no AtExit call. Indexes 170
		/// and 171 both enter Idle and end with Action OK.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bExitCompound = false;
			switch (oHandler.Index)
			{
			case 171:
				Tra_0159_0171(oHandler);
				break;
			case 170:
				Tra_0159_0170(oHandler);
				break;
			case 168:
				bExitCompound = true;
				break;
			case 169:
				bExitCompound = true;
				break;
			default:
			    throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
			}
			return bExitCompound;
		}
	}
}
