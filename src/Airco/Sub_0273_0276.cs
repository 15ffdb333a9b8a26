/*
 * Sub-machine state named Stopping, with a separate StoppingSubFsm instance of its own. Index 316
 * enters it: the state flags itself visited, switches the handler to ENTER and passes it into that
 * machine. Every triggerless step requests 317 towards ExitStop. Handling 317 runs AtExit and
 * returns true, and any unknown index throws.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Sub_0273_0276 : TsmRTE.TsmSubFsm
	{

		// Constructor
		public Sub_0273_0276 (TsmRTE.TsmBase oParent) : base ()
		{
			TsmName = "Stopping";
			TsmParent = oParent;
			oFsm = new Fsm_0233_0320 (this);

			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions [0] = new TsmTransition (317, "( AircoFsm > CoolingSubFsm >> Stopping ) => ( AircoFsm > CoolingSubFsm > ExitStop )");
		}

		// Executes the local function
		public override void ExecuteTriggerless (TsmHandler oHandler)
		{
			/* Execute Transition[( AircoFsm > CoolingSubFsm >> Stopping ) =>
			 * ( AircoFsm >
			 * 				CoolingSubFsm > ExitStop )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 317;
			mTransitions [0].bVisit = true;
		}
		
		// Follow border to
		public void Tra_0273_0316(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			// Overwriting Action matters here. Without it the inner machine would receive the
			// handler still marked as transition 316.
			oHandler.Action = TsmHandlerAction.ENTER;
			oFsm.ExecuteHandler (oHandler);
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
				case 317:
					AtExit (oHandler);
							hr = true;			
							break;
				// 316 is the entry path. It returns false because the state is being entered, not
				// left.
				case 316:
					Tra_0273_0316 (oHandler);
							break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
