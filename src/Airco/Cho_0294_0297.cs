/*
 * Choice pseudostate inside the Cooling state. It is entered through index 304 and decides its
 * exit from the owner's Guard_1038. A true guard requests 307, which leaves Cooling for Sensing. A
 * false guard requests 305 back to Cooling's own junction, which leads on to Wait.
 * ExecuteTransition returns true for 307 and 305, false for the entry index 304, and throws for
 * any other index.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Cho_0294_0297 : TsmRTE.TsmPseudo
	{
		// Constructor
		public Cho_0294_0297 (TsmRTE.TsmBase oParent)
		{
			TsmName = "ChoiceState";
			TsmParent = oParent;
			mNrTransitions = 2;
			mTransitions = new TsmTransition [mNrTransitions];
			mTransitions[0] = new TsmTransition(307, "( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> ChoiceState ) => ( AircoFsm > CoolingSubFsm >> Composite >> Sensing )");
			mTransitions[1] = new TsmTransition(305, "( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> ChoiceState ) => ( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> JuncState )");
		}

		// Execute triggerless
		public override void Initial (TsmHandler oHandler)
		{
			// Nothing else is checked, so the guard alone decides each pass. Its result depends
			// entirely on the owner's state when the call is made.
			if (((Cla_0225_0227) oHandler.Owner).Guard_1038()) {
				/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> ChoiceState ) =>
				 * ( AircoFsm >
				 * 	CoolingSubFsm >> Composite >> Sensing )] */
				oHandler.Action = TsmHandlerAction.TRANSITION;
				oHandler.Index = 307;
				mTransitions [0].bVisit = true;
			} else 
			{
				/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> ChoiceState ) =>
				 * ( AircoFsm >
				 * 	CoolingSubFsm >> Composite >> Cooling >> JuncState )] */
				oHandler.Action = TsmHandlerAction.TRANSITION;
				oHandler.Index = 305;
				mTransitions [1].bVisit = true;
			}
		}
		
		// Follow triggerless from
		public void Tra_0294_0304(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			// After entry, the handler holds Action TRANSITION with index 307 or 305, ready for
			// the next step.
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
				case 307:
					hr = true;			
					break;
				case 305:
					hr = true;			
					break;
				// 304 is the only incoming index this class handles.
				case 304:
					Tra_0294_0304 (oHandler);
							break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
