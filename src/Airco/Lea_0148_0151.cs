/*
 * Busy state of the CoolerClient machine, mirroring Idle. Native command 153 fires transition 153
 * back to Idle, which is logged to TsmRecorder first. Entry comes only through index 152 from
 * Idle. AtEntry and AtExit report aNatives to TsmSupervisor.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Lea_0148_0151: TsmLeaf 
	{
		/// <summary>
		/// Passed to TsmSupervisor.NativeEntry when entered and to NativeExit when left.
		/// </summary>
		private int[] aNatives = new int[]{-153};
		public Lea_0148_0151(TsmBase oParent): base()
		{
			TsmName = "Busy";
			TsmParent = oParent;

			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[]
			{
				new TsmRTE.TsmTransition(153, "( CoolerClientPsm >> Busy ) => ( CoolerClientPsm >> Idle )")
			};
		}

		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

		public void Tra_0148_0152(TsmHandler oHandler)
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

		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch ( PortId )
			{
			case TsmClass.NativePortId:
				switch ( Command )
				{
				case 153:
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

		/// <summary>
		/// Any port other than the native one, or any native command other than 153, sets Action to
		/// NOK, so no transition fires.
		/// </summary>
		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			switch ( oHandler.Trigger.PortId )
			{
			case TsmClass.NativePortId:
				switch ( oHandler.Trigger.Command )
				{
				case 153: // Trigger Stop
					{
						TsmRTE.TsmRecorder.AddNative( "( CoolerClientPsm >> Busy ) => ( CoolerClientPsm >> Idle ) # Stop();" );
						oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
						oHandler.Index = 153;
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
		/// Index 152 enters Busy and leaves Action OK. Index 153 runs AtExit and returns true to
		/// mark Busy as left. Other indexes throw.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bExitCompound = false;
			switch (oHandler.Index)
			{
			case 152:
				Tra_0148_0152(oHandler);
				break;
			case 153:
				AtExit(oHandler);
				bExitCompound = true;
				break;
			default:
			    throw new TsmRTE.TsmException("Unknown Index " + oHandler.Index);
			}
			return bExitCompound;
		}
	}
}
