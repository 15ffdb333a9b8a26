/*
 * Junction inside the Cooling state where the initial path (301) and the false branch of the inner
 * choice (305) meet. Both incoming indexes flag the junction and call Initial. Initial always
 * requests 300 to Cooling's Wait state, so the junction never holds control itself.
 * ExecuteTransition returns true only for the outgoing 300.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Jun_0294_0296 : TsmRTE.TsmPseudo
	{
		// Constructor
		public Jun_0294_0296 (TsmRTE.TsmBase oParent)
		{
			TsmName = "JuncState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmTransition [mNrTransitions];
			mTransitions[0] = new TsmTransition(300, "( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> JuncState ) => ( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> Wait )");
		}
		
		// Follow triggerless from
		public void Tra_0294_0301(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			Initial (oHandler);
		}

		// Execute triggerless
		public override void Initial (TsmHandler oHandler)
		{
			/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Cooling >> JuncState ) =>
			 * ( AircoFsm >
			 *  CoolingSubFsm >> Composite >> Cooling >> Wait )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 300;
			mTransitions [0].bVisit = true;
		}
		
		// Follow triggerless from
		public void Tra_0294_0305(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			// 305 arrives when Guard_1038 is false. A failed check therefore goes back through
			// here to Wait instead of leaving Cooling.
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

			// Case order does not matter. Each index maps to one fixed action, and an unlisted
			// index throws.
			switch (oHandler.Index) 
			{
				case 301:
					Tra_0294_0301 (oHandler);
							break;
				case 300:
					hr = true;			
					break;
				case 305:
					Tra_0294_0305 (oHandler);
							break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
