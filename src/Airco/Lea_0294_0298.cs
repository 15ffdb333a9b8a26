/*
 * Leaf state named "Wait" inside Cooling that reacts to pp_airco SetTarget and rp_sensor CbBelow.
 * Each trigger method records a TRANSITION index, 302 or 306, and flags its mTransitions slot.
 * ExecuteTransition returns true for both of these indices, which hands the move to Reg_0293_0294.
 * Index 300 is the entry path and ends with Initial reporting OK.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Lea_0294_0298 : TsmLeaf
	{
		public Lea_0294_0298(TsmBase oParent)
		{
			TsmName = "Wait";
			TsmParent = oParent;

			// Slot 0 pairs with index 302 and slot 1 with 306; the trigger methods set bVisit by
			// slot number, not by id.
			mNrTransitions = 2;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition( 302, "( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> Wait ) => ( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> Stopping ) : pp_airco->SetTarget" );
			mTransitions[1] = new TsmTransition( 306, "( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> Wait ) => ( AircoFsm > CoolingSubFsm >> Composite >> Sensing ) : rp_sensor->CbBelow" );
		}

		public void Tra_0294_0300( TsmHandler oHandler )
		{
			AtEntry( oHandler );
		
			Initial( oHandler );
		}

		public override void Initial( TsmHandler oHandler )
		{
			// default
			oHandler.Action = TsmHandlerAction.OK;
		}

		public void pp_airco___SetTarget( int Target, TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 302;
			oHandler.bTaken = true;
			mTransitions[ 0 ].bVisit = true;		
		}

		public void rp_sensor___CbBelow( TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 306;
			oHandler.bTaken = true;
			mTransitions[ 1 ].bVisit = true;		
		}

		public override void AtEntry( TsmHandler oHandler )
		{
			bVisit = true;
		}

		/// <summary>
		/// Two port and command pairs are accepted, 228 with 5 and 232 with 11; every other pair
		/// gives NOK.
		/// </summary>
		public override TsmProspect GetProspect( int PortId, int Command )
		{
			switch ( PortId )
			{
			case 228: //pp_airco
				switch ( Command )
				{
				case 5: //pp_airco SetTarget
					return TsmProspect.OK;
				}
				break;
			case 232: //rp_sensor
				switch ( Command )
				{
				case 11: // rp_sensor CbBelow
					return TsmProspect.OK;
				}
				break;
			}

			return TsmProspect.NOK;
		}

		public override void ExecuteTrigger( TsmHandler oHandler )
		{
			switch ( oHandler.Trigger.PortId )
			{
			case 228: //pp_airco
				switch ( oHandler.Trigger.Command )
				{
				case 5: //pp_airco SetTarget
				{
					// The trigger must be a TsmTrigger_IAirco___SetTarget, or this cast throws
					// InvalidCastException.
					TsmTrigger_IAirco___SetTarget oTrigger = (TsmTrigger_IAirco___SetTarget)( oHandler.Trigger );
					pp_airco___SetTarget( oTrigger.Target, oHandler );
				}
					break;
				default:
					oHandler.Action = TsmHandlerAction.NOK;
					break;
				}
				break;
			case 232: //rp_sensor
				switch ( oHandler.Trigger.Command )
				{
				case 11: // rp_sensor CbBelow
					rp_sensor___CbBelow( oHandler );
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
			case 300:
				Tra_0294_0300( oHandler );
				break;
			case 302:
				result = true;
				break;
			// Index 306 passes up a chain: Reg_0293_0294 clears its current state and returns
			// true, Com_0278_0293 runs AtExit and returns true, and Reg_0277_0278 makes
			// Com_0278_0282, the Sensing target, current.
			case 306:
				result = true;
				break;
			default: 
				throw new TsmException( "Unknown Index " + oHandler.Index );
			}

			return result;
		}
	}
}
