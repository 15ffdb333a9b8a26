/*
 * Serves as the initial pseudostate of the Fan region. Initial always records transition 31, and
 * ExecuteTransition returns true for it so that the region's Tra_0023_0031 makes ReportLevel the
 * first state the fan enters.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Ini_0023_0024: TsmPseudo {

		public Ini_0023_0024(TsmRTE.TsmBase oParent) {
			TsmName = "InitialState";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(31, "( AircoServerPsm >> Active > Fan > InitialState ) => ( AircoServerPsm >> Active > Fan > ReportLevel )");
		}

    #region Global methods
    #endregion

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 31;
			// The transition is marked visited here and not in a port method, because it fires on
			// entry without any trigger.
			mTransitions[0].bVisit = true;
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}
	
		public override Boolean ExecuteTransition( TsmRTE.TsmHandler oHandler ) {
		Boolean bExitRegion = false;
		switch( oHandler.Index ) {
			case 31:
			bExitRegion = true;
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
