/*
 * Choice pseudostate in the cooling composite. When it is entered through transition 309 from the
 * junction, it marks itself visited and picks its exit at once using the owner's Guard_1033. A
 * true guard requests 310 towards Sensing, and a false guard requests 312 towards Cooling.
 * ExecuteTransition returns true for those two outgoing indexes and throws for any index it does
 * not list.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Cho_0278_0281 : TsmRTE.TsmPseudo
	{
		// Constructor
		public Cho_0278_0281 (TsmRTE.TsmBase oParent)
		{
			TsmName = "ChoiceState";
			TsmParent = oParent;
			mNrTransitions = 2;
			mTransitions = new TsmTransition [mNrTransitions];
			mTransitions[0] = new TsmTransition(310, "( AircoFsm > CoolingSubFsm >> Composite >> ChoiceState ) => ( AircoFsm > CoolingSubFsm >> Composite >> Sensing )");
			mTransitions[1] = new TsmTransition(312, "( AircoFsm > CoolingSubFsm >> Composite >> ChoiceState ) => ( AircoFsm > CoolingSubFsm >> Composite >> Cooling )");
		}

		// Execute triggerless
		public override void Initial (TsmHandler oHandler)
		{
			// The owner must be a Cla_0225_0227, or the cast throws. Only one of the two branches
			// runs, so each pass flags exactly one transition as visited.
			if (((Cla_0225_0227) oHandler.Owner).Guard_1033()) {
				/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> ChoiceState ) =>
				 * ( AircoFsm >
				 * 	CoolingSubFsm >> Composite >> Sensing )] */
				oHandler.Action = TsmHandlerAction.TRANSITION;
				oHandler.Index = 310;
				mTransitions [0].bVisit = true;
			} else 
			{
				/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> ChoiceState ) =>
				 * ( AircoFsm >
				 * 	CoolingSubFsm >> Composite >> Cooling )] */
				oHandler.Action = TsmHandlerAction.TRANSITION;
				oHandler.Index = 312;
				mTransitions [1].bVisit = true;
			}
		}
		
		// Follow triggerless from
		public void Tra_0278_0309(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			// Initial leaves a TRANSITION request with index 310 or 312 in the handler. The state
			// does not move itself.
			Initial (oHandler);
		}

		public override void AtEntry (TsmRTE.TsmHandler oHandler)
		{
			bVisit = true;
		}
		
		// Execute transition based on transition handler
		public override bool ExecuteTransition (TsmRTE.TsmHandler oHandler)
		{
			bool hr;
			hr = false;

			switch (oHandler.Index) 
			{
				// 309 is the way into this state, so it returns false. 310 and 312 are the ways
				// out and return true.
				case 309:
					Tra_0278_0309 (oHandler);
							break;
				case 310:
					hr = true;			
					break;
				case 312:
					hr = true;			
					break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
