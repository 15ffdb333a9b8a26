/*
 * Leaf state named "Stopping" that listens only to rp_sensor on port 232. CbBelow loops back to
 * this state, and CbStopped leaves it for ChoiceState. The trigger methods store index 303 or 304
 * and flag the matching slot. ExecuteTransition then treats 302 as entry, 303 as the self-loop and
 * 304 as an exit by returning true.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Lea_0294_0299 : TsmLeaf
	{
		public Lea_0294_0299(TsmBase oParent)
		{
			TsmName = "Stopping";
			TsmParent = oParent;

			mNrTransitions = 2;
			mTransitions = new TsmTransition[mNrTransitions];
			// Slot 0 holds 303 and slot 1 holds 304, matching rp_sensor___CbBelow and
			// rp_sensor___CbStopped.
			mTransitions[0] = new TsmTransition( 303, "( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> Stopping ) => ( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> Stopping ) : rp_sensor->CbBelow" );
			mTransitions[1] = new TsmTransition( 304, "( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> Stopping ) => ( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> ChoiceState ) : rp_sensor->CbStopped" );
		}

		
		public override void Initial( TsmHandler oHandler )
		{
			// default
			oHandler.Action = TsmHandlerAction.OK;
		}

		public void Tra_0294_0302( TsmHandler oHandler )
		{
			AtEntry( oHandler );
		
			Initial( oHandler );
		}

		/// <summary>
		/// The CbBelow self-loop skips AtEntry and Initial; it only marks the trigger taken and
		/// resets Action to OK, so the state stays as it is.
		/// </summary>
		public void Tra_0294_0303( TsmHandler oHandler )
		{
			oHandler.bTaken = true;
			oHandler.Action = TsmHandlerAction.OK;
		}


		public void rp_sensor___CbBelow( TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 303;
			oHandler.bTaken = true;
			mTransitions[ 0 ].bVisit = true;		
		}

		public void rp_sensor___CbStopped( TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 304;
			oHandler.bTaken = true;
			mTransitions[ 1 ].bVisit = true;		
		}

		public override void AtEntry( TsmHandler oHandler )
		{
			bVisit = true;
		}

		public override TsmProspect GetProspect( int PortId, int Command )
		{
			switch ( PortId )
			{
			case 232: //rp_sensor
				switch ( Command )
				{
				case 11: // rp_sensor CbBelow
					return TsmProspect.OK;
				case 12: // rp_sensor CbStopped
					return TsmProspect.OK;
				}
				break;
			}

			return TsmProspect.NOK;
		}

		/// <summary>
		/// Any port other than 232, or any command other than 11 or 12, sets Action to NOK.
		/// </summary>
		public override void ExecuteTrigger( TsmHandler oHandler )
		{
			switch ( oHandler.Trigger.PortId )
			{
			case 232: //rp_sensor
				switch ( oHandler.Trigger.Command )
				{
				case 11: // rp_sensor CbBelow
					rp_sensor___CbBelow( oHandler );
					break;
				case 12: // rp_sensor CbStopped
					rp_sensor___CbStopped( oHandler );
					break;
				default:
					oHandler.Action = TsmHandlerAction.NOK;
					break;
				}
				break;
			default:
				oHandler.Action = TsmHandlerAction.NOK;
				break;
			}
		}

		public override bool ExecuteTransition( TsmHandler oHandler )
		{
			bool result = false;

			switch ( oHandler.Index )
			{
			// 302 arrives after Reg_0293_0294 has called Function_1070 and made this state
			// current.
			case 302:
				Tra_0294_0302( oHandler );
				break;
			case 303:
				Tra_0294_0303( oHandler );
				break;
			// On 304, Reg_0293_0294 calls the owner's Function_1076 and makes Cho_0294_0297
			// current.
			case 304:
				result = true;
				break;
			default: 
				throw new TsmException( "Unknown Index " + oHandler.Index );
			}

			return result;
		}
	}


}
