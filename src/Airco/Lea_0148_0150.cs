/*
 * Idle state of the CoolerClient machine. Its single outgoing transition, 152 to Busy, fires on
 * native command 152 from the native port. It is entered by index 154, or by 153 coming back from
 * Busy. Entry and exit report aNatives to TsmSupervisor, and the transition is logged to
 * TsmRecorder before the handler is set.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Lea_0148_0150: TsmLeaf 
	{
		/// <summary>
		/// Passed to TsmSupervisor.NativeEntry on entry and to NativeExit on exit.
		/// </summary>
		private int[] aNatives = new int[]{-152};
		public Lea_0148_0150(TsmBase oParent): base()
		{
			TsmName = "Idle";
			TsmParent = oParent;

			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[]
			{
				new TsmRTE.TsmTransition(152, "( CoolerClientPsm >> Idle ) => ( CoolerClientPsm >> Busy )")
			};
		}

		public void Tra_0148_0154(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}

		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

		public void Tra_0148_0153(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			Initial(oHandler);
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
			TsmSupervisor.NativeEntry( oHandler.Owner, aNatives);
		}

		public override void AtExit(TsmHandler oHandler)
		{
			TsmSupervisor.NativeExit( oHandler.Owner, aNatives);
		}

		/// <summary>
		/// Reports OK only for native command 152, the same pair ExecuteTrigger acts on; anything
		/// else is NOK.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch ( PortId )
			{
			case TsmClass.NativePortId:
				switch ( Command )
				{
				case 152:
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
			case TsmClass.NativePortId:
				switch ( oHandler.Trigger.Command )
				{
				case 152: // Trigger Start
					{
						TsmRTE.TsmRecorder.AddNative( "( CoolerClientPsm >> Idle ) => ( CoolerClientPsm >> Busy ) # Start();" );
						oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
						oHandler.Index = 152;
						oHandler.bTaken = true;
						mTransitions[0].bVisit = true;
						break; 
					}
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
		/// Index 152 leaves Idle (AtExit, then true). Indexes 153 and 154 enter it through AtEntry
		/// and Initial, which sets Action to OK.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bExitCompound = false;
			switch (oHandler.Index)
			{
			case 154:
				Tra_0148_0154(oHandler);
				break;
			case 152:
				AtExit(oHandler);
				bExitCompound = true;
				break;
			case 153:
				Tra_0148_0153(oHandler);
				break;
			default:
			    throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
			}
			return bExitCompound;
		}
	}
}
