/*
 * Top region of the FanServer machine, holding the initial pseudo-state, the Busy compound and
 * Idle. Each transition handler sets mCurrentState to the target and forwards the handler. Indexes
 * 170 and 171 land in Idle. Indexes 168 and 169 land in Busy, which passes them on to its inner
 * region to choose Low or High.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Reg_0158_0159: TsmRegion 
	{
		private Ini_0159_0160 oIni_0159_0160;
		private Com_0159_0161 oCom_0159_0161;
		private Lea_0159_0167 oLea_0159_0167;

		public Reg_0158_0159(TsmBase oParent): base()
		{
			TsmName = "";
			TsmParent = oParent;

			oIni_0159_0160 = new Ini_0159_0160( this );
			oCom_0159_0161 = new Com_0159_0161( this );
			oLea_0159_0167 = new Lea_0159_0167( this );
			mNrStates = 3;
			mStates = new TsmState[mNrStates];
			mStates[0] = oIni_0159_0160;
			mStates[1] = oCom_0159_0161;
			mStates[2] = oLea_0159_0167;
		}

		/// <summary>
		/// Clears mbFinal and sends ENTER to the initial pseudo-state, whose Initial picks
		/// transition 171.
		/// </summary>
		public override void Initial(TsmHandler oHandler)
		{
			mbFinal = false;
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oIni_0159_0160.ExecuteHandler( oHandler );
		}

		public void Tra_0159_0171(TsmHandler oHandler)
		{
			mCurrentState = oLea_0159_0167;
			mCurrentState.ExecuteHandler(oHandler);
		}

		public void Tra_0159_0170(TsmHandler oHandler)
		{
			mCurrentState = oLea_0159_0167;
			mCurrentState.ExecuteHandler(oHandler);
		}

		public void Tra_0159_0168(TsmHandler oHandler)
		{
			mCurrentState = oCom_0159_0161;
			mCurrentState.ExecuteHandler(oHandler);
		}

		public void Tra_0159_0169(TsmHandler oHandler)
		{
			mCurrentState = oCom_0159_0161;
			mCurrentState.ExecuteHandler(oHandler);
		}

		/// <summary>
		/// Union of what the children accept on port 157: 19 from Busy, and 20 and 21 from Idle and
		/// the inner Low and High states.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch ( PortId )
			{
			case 157:
				switch ( Command )
				{
				case 19:
					return TsmRTE.TsmProspect.OK;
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

		/// <summary>
		/// Returns false for every known index, since none leaves this region; unknown indexes
		/// throw.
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
				Tra_0159_0168(oHandler);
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
