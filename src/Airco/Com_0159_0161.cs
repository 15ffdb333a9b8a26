/*
 * Models the FanServer Busy compound state, which holds an inner region with Low and High. It
 * accepts only command 19 on port 157 and turns it into transition 170 back to Idle. Transitions
 * 168 and 169 arrive from Idle, mark Busy visited and pass the same handler into the inner region,
 * which picks Low or High by that index.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Com_0159_0161: TsmCompound 
	{
		private Reg_0161_0162 oReg_0161_0162;

		public Com_0159_0161(TsmBase oParent): base()
		{
			TsmName = "Busy";
			TsmParent = oParent;

			oReg_0161_0162 = new Reg_0161_0162( this );
			mRegions.Add( oReg_0161_0162 );
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[]
			{
				new TsmRTE.TsmTransition(170, "( FanServerPsm >> Busy ) => ( FanServerPsm >> Idle ) : Stop")
			};
		}
		/// <summary>
		/// Only records index 170 and marks transition 0 visited; the exit itself is done in
		/// ExecuteTransition's case 170.
		/// </summary>
		public void Port___Stop(TsmHandler oHandler)
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 170;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public void Tra_0159_0168(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			oReg_0161_0162.ExecuteHandler(oHandler);
		}

		public void Tra_0159_0169(TsmHandler oHandler)
		{
			AtEntry(oHandler);
			oReg_0161_0162.ExecuteHandler(oHandler);
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		/// <summary>
		/// Must agree with ExecuteTriggerCompound: port 157 with command 19 is OK, and every other
		/// pair is NOK.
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
				default:
					break;
				}
				break;
			default:
				break;
			}
			return TsmRTE.TsmProspect.NOK;
		}

		public override void ExecuteTriggerCompound(TsmHandler oHandler)
		{
			switch ( oHandler.Trigger.PortId )
			{
			case 157:
				switch ( oHandler.Trigger.Command )
				{
				case 19:
					Port___Stop(oHandler);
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
		/// Returning true only for 170 signals that Busy is left; an index outside 168 to 170
		/// throws.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bExitCompound = false;
			switch (oHandler.Index)
			{
			case 170:
				AtExit(oHandler);
				bExitCompound = true;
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
