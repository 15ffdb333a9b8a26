/*
 * Inner region of the FanServer Busy compound, holding Low and High with no initial pseudo-state
 * and no Initial override. The incoming transition index alone picks the substate. Index 168 or
 * 166 makes Low current, index 169 or 165 makes High current, and the handler is then forwarded to
 * that leaf.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Reg_0161_0162: TsmRegion 
	{
		private Lea_0162_0163 oLea_0162_0163;
		private Lea_0162_0164 oLea_0162_0164;

		public Reg_0161_0162(TsmBase oParent): base()
		{
			TsmName = "";
			TsmParent = oParent;

			oLea_0162_0163 = new Lea_0162_0163( this );
			oLea_0162_0164 = new Lea_0162_0164( this );
			// Only two states here; entry relies on the index passed down from Busy's
			// Tra_0159_0168 or Tra_0159_0169.
			mNrStates = 2;
			mStates = new TsmState[mNrStates];
			mStates[0] = oLea_0162_0163;
			mStates[1] = oLea_0162_0164;
		}

		public void Tra_0162_0166(TsmHandler oHandler)
		{
			mCurrentState = oLea_0162_0163;
			mCurrentState.ExecuteHandler(oHandler);
		}

		public void Tra_0159_0168(TsmHandler oHandler)
		{
			mCurrentState = oLea_0162_0163;
			mCurrentState.ExecuteHandler(oHandler);
		}

		public void Tra_0162_0165(TsmHandler oHandler)
		{
			mCurrentState = oLea_0162_0164;
			mCurrentState.ExecuteHandler(oHandler);
		}

		public void Tra_0159_0169(TsmHandler oHandler)
		{
			mCurrentState = oLea_0162_0164;
			mCurrentState.ExecuteHandler(oHandler);
		}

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

		/// <summary>
		/// Always false: moves between Low and High stay inside this region, and leaving Busy is
		/// handled by index 170 in the compound.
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
