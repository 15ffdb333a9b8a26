/*
 * Final state of the Sensing region, with no outgoing transitions. Index 290 from Stopping is the
 * only index it accepts. That index flags it visited and runs Initial, and ExecuteTransition
 * returns false. Any other index throws a TsmException that names the index.
 */
using System;
using TsmRTE;

namespace Airco
{
	public class Fin_0283_0285 : TsmRTE.TsmFinal
	{
		// Constructor
		public Fin_0283_0285 (TsmRTE.TsmBase oParent)
		{
			TsmName = "FinalState";
			TsmParent = oParent;
			mNrTransitions = 0;
		}
		
		// Follow triggerless from
		public void Tra_0283_0290(TsmRTE.TsmHandler oHandler)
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
				case 290:
					Tra_0283_0290 (oHandler);
							break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
