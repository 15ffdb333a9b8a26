/*
 * Initial pseudostate inside the Cooling state, with one unconditional transition, 301, to
 * Cooling's junction. It only records the request and flags the transition visited. Jun_0294_0296
 * then takes 301 as its entry and immediately requests 300 to Wait, so entering Cooling passes
 * straight through to Wait.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Ini_0294_0295 : TsmRTE.TsmPseudo
	{
		// Constructor
		public Ini_0294_0295 (TsmRTE.TsmBase oParent)
		{
			TsmName = "InitialState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition [mNrTransitions];
			mTransitions[0] = new TsmTransition(301, "( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> InitialState ) => ( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> JuncState )");
		}

		// Execute triggerless
		public override void Initial (TsmHandler oHandler)
		{
			/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> InitialState ) =>
			 * ( AircoFsm >
			 *  CoolingSubFsm >> Composite >> Cooling >> JuncState )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 301;
			mTransitions [0].bVisit = true;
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

			// Only 301 is valid. It returns true because this is the side leaving the state.
			switch (oHandler.Index) 
			{
				case 301:
					hr = true;			
					break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
