/*
 * Initial pseudostate of the cooling composite, with one unconditional transition, 308, to the
 * junction. Initial always writes that request into the handler and flags the transition visited.
 * ExecuteTransition accepts only 308 and returns true as the leaving side. Jun_0278_0280 treats
 * the same index as its entry.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Ini_0278_0279 : TsmRTE.TsmPseudo
	{
		// Constructor
		public Ini_0278_0279 (TsmRTE.TsmBase oParent)
		{
			TsmName = "InitialState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition [mNrTransitions];
			mTransitions[0] = new TsmTransition(308, "( AircoFsm > CoolingSubFsm >> Composite >> InitialState ) => ( AircoFsm > CoolingSubFsm >> Composite >> JuncState )");
		}

		// Execute triggerless
		public override void Initial (TsmHandler oHandler)
		{
			/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> InitialState ) =>
			 * ( AircoFsm >
			 *  CoolingSubFsm >> Composite >> JuncState )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 308;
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

			// Any other index throws a TsmException that names it.
			switch (oHandler.Index) 
			{
				case 308:
					hr = true;			
					break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
