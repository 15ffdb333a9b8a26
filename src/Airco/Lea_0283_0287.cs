using System;
using TsmRTE;

namespace Airco
{
	/// <summary>
	/// Stopping leaf in Sensing. CbAbove is absorbed as a self transition (291); CbStopped leads to
	/// the final state (290).
	/// </summary>
	public class Lea_0283_0287 : TsmRTE.TsmLeaf
	{
		// Constructor
		public Lea_0283_0287 (TsmRTE.TsmBase oParent)
		{
			TsmName = "Stopping";
			TsmParent = oParent;
			mNrTransitions = 2;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition(291, "( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Stopping ) => ( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Stopping ) : rp_sensor->CbAbove");
			mTransitions[1] = new TsmTransition(290, "( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Stopping ) => ( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> FinalState ) : rp_sensor->CbStopped");
		}

		// Execute triggerless
		public override void Initial (TsmHandler oHandler)
		{
			/* Execute Action [<<ALL IN ONE>> Nop()] */  
			oHandler.Action = TsmHandlerAction.OK;
		}
		
		// Follow triggerless from
		public void Tra_0283_0289(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			Initial (oHandler);
		}

		// Follow receive[IAirco] from
		public void Tra_0283_0291(TsmRTE.TsmHandler oHandler)
		{	/* Execute Action [<ALL IN ONE>> Nop1()] */
			// The self transition marks the trigger consumed but stays put: there is no exit and
			// no re-entry.
			oHandler.bTaken = true;
			oHandler.Action = TsmHandlerAction.OK;
		}

		// Calls the transition
		public void rp_sensor___CbAbove (TsmRTE.TsmHandler oHandler)
		{/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Stopping ) =>
			 * ( AircoFsm >
			 * 	CoolingSubFsm >> Composite >> Sensing >> Stopping )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 291;
			// Index 291 is handled by Tra_0283_0291 in this same leaf, so the region never sees
			// it.
			oHandler.bTaken = true;
			
			mTransitions[0].bVisit = true;
		}

		// Calls the transition
		public void rp_sensor___CbStopped (TsmRTE.TsmHandler oHandler)
		{/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Stopping ) =>
			 * ( AircoFsm >
			 * 	CoolingSubFsm >> Composite >> Sensing >> FinalState )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			// Index 290 goes up to the region, which runs the stopped action and then enters the
			// final state.
			oHandler.Index = 290;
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
				// SetTarget is refused here, so a second target arriving while stopping is not
				// accepted.
				case 232: // Port rp_sensor
	switch (Command) 
	{
						case 10: // Command CbAbove(out int CurrentTemp)
							return (TsmProspect.OK);
						case 12: // Command CbStopped()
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
			case 232:
				switch (oHandler.Trigger.Command)
					{
					case 10:
						rp_sensor___CbAbove (oHandler);
						break;
					case 12:
						rp_sensor___CbStopped (oHandler);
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
				case 289:
					Tra_0283_0289 (oHandler);
							break;
				case 291:
					// The leaf itself handles 291, so the state stays current and returns false.
					Tra_0283_0291 (oHandler);
							break;
				case 290:
					hr = true;			
					break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
