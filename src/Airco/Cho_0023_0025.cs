/*
 * Implements the choice point of the Fan region, reached by transition 32 and left at once by
 * transition 29 to Low or 30 to High. ExecuteTransition handles index 32 through Tra_0023_0032,
 * which runs AtEntry and then Initial. Initial asks TsmSupervisor.ChoiceOK which branch applies
 * and records that branch on the handler. ExecuteTransition then returns true for 29 and 30, and
 * the region's Tra_0023_0029 or Tra_0023_0030 sets the target state.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Cho_0023_0025: TsmPseudo {
		private int MaxNrChoices = 2;

		public Cho_0023_0025(TsmRTE.TsmBase oParent) {
			TsmName = "ChoiceState";
			TsmParent = oParent;
			mNrTransitions = 2;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(29, "( AircoServerPsm >> Active > Fan > ChoiceState ) => ( AircoServerPsm >> Active > Fan > Low )");
			mTransitions[1] = new TsmRTE.TsmTransition(30, "( AircoServerPsm >> Active > Fan > ChoiceState ) => ( AircoServerPsm >> Active > Fan > High )");
		}

    #region Global methods
    #endregion

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			// If neither ChoiceOK call returns true, the handler is left as it came in and no
			// branch is marked visited.
			if(TsmSupervisor.ChoiceOK(MaxNrChoices,1,"low level")) {
				oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
				oHandler.Index = 29;
				mTransitions[0].bVisit = true;
			} 
			else if(TsmSupervisor.ChoiceOK(MaxNrChoices,MaxNrChoices, "else")) {
				oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
				oHandler.Index = 30;
				mTransitions[1].bVisit = true;
			} 
		}

		public void Tra_0023_0032( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}
	
		public override Boolean ExecuteTransition( TsmRTE.TsmHandler oHandler ) {
		Boolean bExitRegion = false;
		// Index 32 enters this pseudostate, while 29 and 30 leave it; any other index throws
		// TsmException.
		switch( oHandler.Index ) {
			case 29:
			bExitRegion = true;
			break;
			case 30:
			bExitRegion = true;
			break;
			case 32:
			Tra_0023_0032(oHandler);
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
