/*
 * Serves as the initial pseudostate of the region inside Outer. Initial always records transition
 * 18, and ExecuteTransition returns true for it so that the region's Tra_0013_0018 makes Idle
 * current.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Ini_0013_0014: TsmPseudo {

		public Ini_0013_0014(TsmRTE.TsmBase oParent) {
			TsmName = "InitialState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(18, "( AircoServerPsm >> Active > Cooler > Outer >> InitialState ) => ( AircoServerPsm >> Active > Cooler > Outer >> Idle )");
		}

    #region Global methods
    #endregion

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 18;
			mTransitions[0].bVisit = true;
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}
	
		public override Boolean ExecuteTransition( TsmRTE.TsmHandler oHandler ) {
		Boolean bExitRegion = false;
		// Index 18 is the only transition this pseudostate knows; any other index raises
		// TsmException.
		switch( oHandler.Index ) {
			case 18:
			bExitRegion = true;
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
