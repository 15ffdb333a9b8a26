/*
 * Two initial pseudostates, each of which only hands control on along one fixed transition: one to
 * Standby at the top level, the other to Outer inside Active's Cooler. Initial puts that
 * transition's number into the handler as a TRANSITION and marks it visited. ExecuteTransition
 * then accepts only that number, which ends the caller's ExecuteHandler loop.
 */
using System;
using TsmRTE;

namespace Airco
{
	// States
	
	public class Ini_0007_0008: TsmPseudo
	{
		public Ini_0007_0008(TsmBase oParent)
		{
			TsmName = "InitialState";
			TsmParent = oParent;
			// transition 'AircoServerPsm::InitialState--Standby'
			mNrTransitions = 1;
			mTransitions = new TsmTransition [ 1 ];
			// The number 36 must match the Index set in Initial and the case in ExecuteTransition;
			// the text is only what unvisited-transition reports print.
			mTransitions[ 0 ] = new TsmTransition(36, "( AircoServerPsm >> InitialState ) => ( AircoServerPsm >> Standby )");

		}

		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			// 036 is decimal 36 in C#, since a leading zero does not mean octal.
			oHandler.Index  = 036;
			// Marking the transition visited keeps TsmCheckVisit from reporting it.
			mTransitions[ 0 ].bVisit = true;
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDone = false;
			
			switch(oHandler.Index)
			{
			   // Returning true stops the caller's handler loop; any other index is treated as an
			   // error and throws.
			   case 36:
			   {
			   bDone = true;
			   }
			   break;
			
			   default:
			   throw new TsmException("Unknown Index "+oHandler.Index);
			}
		   return bDone;
		}
	}

	public class Ini_0010_0011: TsmPseudo
	{
		public Ini_0010_0011(TsmBase oParent)
		{
			TsmName = "InitialState";
			TsmParent = oParent;
			// transition 'AircoServerPsm::InitialState--Active::Cooler::Outer'
			mNrTransitions = 1;
			mTransitions = new TsmTransition [ 1 ];
			// Number 22 ties this transition to the Index set in Initial and the case below.
			mTransitions[ 0 ] = new TsmTransition(22, "( AircoServerPsm >> Active > Cooler > InitialState ) => ( AircoServerPsm >> Active > Cooler > Outer )");

		}

		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index  = 022;
			mTransitions[ 0 ].bVisit = true;
		}

		public override void AtEntry(TsmHandler oHandler)
		{
			bVisit = true;
		}

		public override bool ExecuteTransition(TsmHandler oHandler)
		{
			bool bDone = false;
			
			switch(oHandler.Index)
			{
			   case 22:
			   {
			   bDone = true;
			   }
			   break;
			
			   default:
			   throw new TsmException("Unknown Index "+oHandler.Index);
			}
		   return bDone;
		}
	}
}
