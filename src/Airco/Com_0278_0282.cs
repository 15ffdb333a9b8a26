/*
 * Composite state named Sensing, holding one region with its own initial, Wait, Stopping and final
 * states. It is entered by index 310 from the outer choice, or by 307 and 306 from inside Cooling.
 * Each entry flags it visited and calls Initial. It leaves by 311 to the junction, or by 292,
 * which Wait raises when CbAbove arrives. Both exits call AtExit and return true.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Com_0278_0282 : TsmRTE.TsmCompound
	{	// Declaration of regions
		private  Reg_0282_0283 oReg_0282_0283;
		
		public Com_0278_0282 (TsmRTE.TsmBase oParent) : base()
		{
			TsmName = "Sensing";
			TsmParent = oParent;
			// The region takes this state as its parent and is added to mRegions.
			oReg_0282_0283 = new Reg_0282_0283 (this);
			mRegions.Add (oReg_0282_0283);

			mNrTransitions = 1;
			mTransitions = new TsmTransition [mNrTransitions];
			mTransitions[0] = new TsmTransition(311, "( AircoFsm > CoolingSubFsm >> Composite >> Sensing ) => ( AircoFsm > CoolingSubFsm >> Composite >> JuncState )");
		}

		// Follow triggerless from
		public void Tra_0278_0310(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			Initial (oHandler);
		}

		// Execute triggerless
		public override void ExecuteTriggerless (TsmHandler oHandler)
		{
			/* Execute Transition[( AircoFsm > CoolingSubFsm >> Composite >> Sensing ) =>
			 * ( AircoFsm >
			 *  CoolingSubFsm >> Composite >> JuncState )] */
			oHandler.Action = TsmHandlerAction.TRANSITION;
			// No guard is read here. Every triggerless step of Sensing requests 311 to the
			// junction.
			oHandler.Index = 311;
			mTransitions [0].bVisit = true;
		}
		
		// Follow actionless from
		public void Tra_0294_0307(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
			// This entry and the one below do the same thing as the 310 entry. Only the incoming
			// index differs.
			Initial (oHandler);
		}

		// Follow actionless from
		public void Tra_0294_0306(TsmRTE.TsmHandler oHandler)
		{		
			AtEntry (oHandler);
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
				case 310:
					Tra_0278_0310 (oHandler);
							break;
				case 311:
					// Exit runs before the method returns true for the outgoing transition.
					AtExit (oHandler);
							hr = true;			
							break;
				case 307:
					Tra_0294_0307 (oHandler);
							break;
				// The region also handles 292 by clearing its current state, so an exit through
				// CbAbove empties the region as well.
				case 292:
					AtExit (oHandler);
							hr = true;			
							break;
				case 306:
					Tra_0294_0306 (oHandler);
							break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
