/*
 * Junction in the cooling composite where the initial path (308) and the exit from Sensing (311)
 * meet. Either incoming index flags the junction and calls Initial. Initial always requests 309 to
 * the choice state, so control passes straight through without waiting for a trigger.
 * ExecuteTransition returns true only for 309.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Jun_0278_0280 : TsmRTE.TsmPseudo
	{
		// Constructor
		public Jun_0278_0280 (TsmRTE.TsmBase oParent)
		{
			TsmName = "JuncState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition [mNrTransitions];
			mTransitions[0] = new TsmTransition(309, "( AircoFsm > CoolingSubFsm >> Composite >> JuncState ) => ( AircoFsm > CoolingSubFsm >> Composite >> ChoiceState )");
		}
		
		// Follow triggerless from
		public void Tra_0278_0308(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			// Worked path: 308 from InitialState leads to AtEntry, then Initial, which sets Action
			// TRANSITION and Index 309. Cho_0278_0281 then enters through 309 and resolves to 310
			// or 312.
			Initial (oHandler);
		}

		// Execute triggerless
		public override void Initial (TsmHandler oHandler)
		{
			/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> JuncState ) =>
			 * ( AircoFsm >
			 *  CoolingSubFsm >> Composite >> ChoiceState )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 309;
			mTransitions [0].bVisit = true;
		}
		
		// Follow triggerless from
		public void Tra_0278_0311(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			// Leaving Sensing through 311 follows the same route as the initial path, so the
			// choice guard is evaluated again after every Sensing cycle.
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
				case 308:
					Tra_0278_0308 (oHandler);
							break;
				case 309:
					hr = true;			
					break;
				case 311:
					Tra_0278_0311 (oHandler);
							break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
