/*
 * Single region of the CoolerClient machine, holding the initial pseudo-state, Idle and Busy.
 * Initial clears mbFinal and sends ENTER to the pseudo-state. Each transition handler sets
 * mCurrentState to the target leaf and forwards the same handler to it. The Idle-to-Busy and
 * Busy-to-Idle paths first call the owning class to send Start or Stop through its port.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Reg_0147_0148: TsmRegion 
	{
		private Ini_0148_0149 oIni_0148_0149;
		private Lea_0148_0150 oLea_0148_0150;
		private Lea_0148_0151 oLea_0148_0151;

		public Reg_0147_0148(TsmBase oParent): base()
		{
			TsmName = "";
			TsmParent = oParent;

			oIni_0148_0149 = new Ini_0148_0149( this );
			oLea_0148_0150 = new Lea_0148_0150( this );
			oLea_0148_0151 = new Lea_0148_0151( this );
			mNrStates = 3;
			mStates = new TsmState[mNrStates];
			mStates[0] = oIni_0148_0149;
			mStates[1] = oLea_0148_0150;
			mStates[2] = oLea_0148_0151;
		}

		public override void Initial(TsmHandler oHandler)
		{
			mbFinal = false;
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oIni_0148_0149.ExecuteHandler( oHandler );
		}

		public void Tra_0148_0154(TsmHandler oHandler)
		{
			mCurrentState = oLea_0148_0150;
			mCurrentState.ExecuteHandler(oHandler);
		}

		/// <summary>
		/// The owner must be a Cla_0134_0145 or the cast throws. Start goes out before Busy becomes
		/// current and runs its entry.
		/// </summary>
		public void Tra_0148_0152(TsmHandler oHandler)
		{
			((Cla_0134_0145)oHandler.Owner).Function_1056( oHandler);
			mCurrentState = oLea_0148_0151;
			mCurrentState.ExecuteHandler(oHandler);
		}

		public void Tra_0148_0153(TsmHandler oHandler)
		{
			((Cla_0134_0145)oHandler.Owner).Function_1057( oHandler);
			mCurrentState = oLea_0148_0150;
			mCurrentState.ExecuteHandler(oHandler);
		}

		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch ( PortId )
			{
			case TsmClass.NativePortId:
				switch ( Command )
				{
				case 152:
					return TsmRTE.TsmProspect.OK;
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
		/// Always returns false: transitions here stay inside this region, so the region itself is
		/// never left.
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
				Tra_0148_0152(oHandler);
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
