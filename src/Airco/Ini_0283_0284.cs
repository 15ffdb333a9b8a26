/*
 * Initial pseudostate of the Sensing region, with one unconditional transition, 288, to Wait. The
 * region is where the work happens: its handler for 288 runs the owner's Function_1034, sets Wait
 * as the current state and passes the handler on. There, Wait's own ExecuteTransition also routes
 * 288 into its entry.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Ini_0283_0284 : TsmRTE.TsmPseudo
	{
		// Constructor
		public Ini_0283_0284 (TsmRTE.TsmBase oParent)
		{
			TsmName = "InitialState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition [mNrTransitions];
			mTransitions[0] = new TsmTransition(288, "( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> InitialState ) => ( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> Wait )");
		}

		// Execute triggerless
		public override void Initial (TsmHandler oHandler)
		{
			/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Sensing >> InitialState ) =>
			 * ( AircoFsm >
			 *  CoolingSubFsm >> Composite >> Sensing >> Wait )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			// The request is only recorded in the handler here. The region acts on index 288
			// afterwards.
			oHandler.Index = 288;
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

			switch (oHandler.Index) 
			{
				case 288:
					hr = true;			
					break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
