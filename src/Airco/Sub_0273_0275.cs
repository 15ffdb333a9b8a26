/*
 * Sub-machine state named OffStopping, which wraps its own StoppingSubFsm instance. Index 314
 * enters it: the state flags itself visited, sets Action to ENTER and hands the handler to the
 * inner machine. Its triggerless step always requests 315 to ExitOff. When that index comes back,
 * it calls AtExit and returns true.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Sub_0273_0275 : TsmRTE.TsmSubFsm
	{

		// Constructor
		public Sub_0273_0275 (TsmRTE.TsmBase oParent) : base ()
		{
			TsmName = "OffStopping";
			TsmParent = oParent;
			oFsm = new Fsm_0233_0320 (this);

			mNrTransitions = 1;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions [0] = new TsmTransition (315, "( AircoFsm > CoolingSubFsm >> OffStopping ) => ( AircoFsm > CoolingSubFsm > ExitOff )");
		}

		// Executes the local function
		public override void ExecuteTriggerless (TsmHandler oHandler)
		{
			/* Execute Transition[( AircoFsm > CoolingSubFsm >> OffStopping ) =>
			 * ( AircoFsm >
			 * 				CoolingSubFsm > ExitOff )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 315;
			mTransitions [0].bVisit = true;
		}
		
		// Follow border to
		public void Tra_0273_0314(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			// The handler arrives carrying transition 314. Setting ENTER before passing it to oFsm
			// makes the inner machine handle it as an entry.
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
				// 315 is the only outgoing index. It is the one that ends with AtExit and true.
				case 315:
					AtExit (oHandler);
							hr = true;			
							break;
				case 314:
					Tra_0273_0314 (oHandler);
							break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
