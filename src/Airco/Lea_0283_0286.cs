using System;
using TsmRTE;

namespace Airco
{
	/// <summary>
	/// Wait leaf in Sensing. SetTarget leads to Stopping (289); a CbAbove report leaves Sensing for
	/// Cooling (292).
	/// </summary>
	public class Lea_0283_0286 : TsmRTE.TsmLeaf
	{
		// Constructor
		public Lea_0283_0286 (TsmRTE.TsmBase oParent)
		{
			TsmName = "Wait";
			TsmParent = oParent;
			mNrTransitions = 2;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(289, "( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Wait ) => ( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Stopping ) : pp_airco->SetTarget");
			mTransitions[1] = new TsmTransition(292, "( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Wait ) => ( AircoFsm > CoolingSubFsm >> Composite >> Cooling ) : rp_sensor->CbAbove");
		}

		// Execute triggerless
		public override void Initial (TsmHandler oHandler)
		{
			/* Execute Action [<<ALL IN ONE>> IdleActionOnSensing()] */  
			oHandler.Action = TsmHandlerAction.OK;
		}
		
		// Follow triggerless from
		public void Tra_0283_0288(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			Initial (oHandler);
		}

		// Calls the transition
		public void pp_airco___SetTarget (int Target, TsmRTE.TsmHandler oHandler)
		{/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Wait ) =>
			 * ( AircoFsm >
			 * 	CoolingSubFsm >> Composite >> Sensing >> Stopping )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			// bTaken tells the runtime the trigger was consumed. The Target argument is not used
			// here; the region's stopping action reads it through the owner.
			oHandler.Index = 289;
			oHandler.bTaken = true;
			
			mTransitions[0].bVisit = true;
		}

		// Calls the transition
		public void rp_sensor___CbAbove (TsmRTE.TsmHandler oHandler)
		{/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Wait ) =>
			 * ( AircoFsm >
			 * 	CoolingSubFsm >> Composite >> Cooling )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			// Index 292 goes up through the region, which clears its current state, and then
			// through Sensing, which exits.
			oHandler.Index = 292;
			oHandler.bTaken = true;
			
			mTransitions[1].bVisit = true;
		}

		public override void AtEntry (TsmRTE.TsmHandler oHandler)
		{
			bVisit = true;
		}
		
		// Execute trigger based on prospective trigger
		public override TsmRTE.TsmProspect GetProspect (int PortId, int Command)
		{
			switch (PortId) 
			{
				// Only SetTarget on pp_airco and CbAbove on rp_sensor are accepted; CbStopped is
				// refused while waiting.
				case 228: // Port pp_airco
	switch (Command)
	{
						case 5: // Command SetTarget(int Target)
							return (TsmProspect.OK);
	}
	break;
				case 232: // Port rp_sensor
	switch (Command)
	{
						case 10: // Command CbAbove(out int CurrentTemp)
							return (TsmProspect.OK);
	}
	break;
			}
			return (TsmRTE.TsmProspect.NOK); /* Message not expected */
		}
	
		// Execute trigger
		public override void ExecuteTrigger (TsmRTE.TsmHandler oHandler)
		{
			switch (oHandler.Trigger.PortId) 
			{
			case 228:
				switch (oHandler.Trigger.Command)
				{
				case 5:
					// The cast relies on command 5 on port 228 always carrying a
					// TsmTrigger_IAirco___SetTarget.
					pp_airco___SetTarget (((TsmTrigger_IAirco___SetTarget)oHandler.Trigger).Target, oHandler);
					break;
				default:
					// Any other command reports NOK, so the trigger is not treated as consumed.
					oHandler.Action = TsmHandlerAction.NOK;
					break;
				}
				break;
			case 232:
					switch (oHandler.Trigger.Command)
					{
					case 10:
						rp_sensor___CbAbove (oHandler);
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
	
		// Execute transition based on transition handler
		public override bool ExecuteTransition (TsmRTE.TsmHandler oHandler)
		{
			bool hr;
			hr = false;

			switch (oHandler.Index) 
			{
				case 288:
					Tra_0283_0288 (oHandler);
							break;
				case 289:
					// True for 289 and 292 hands the transition up to the region, which moves to
					// the next state.
					hr = true;			
					break;
				case 292:
					hr = true;			
					break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
