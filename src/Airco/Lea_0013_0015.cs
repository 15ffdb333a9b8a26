/*
 * Models the Idle state inside Outer, which accepts GetTarget and Start and refuses Stop. It is
 * entered by transition 18 from the initial pseudostate or by 20 from Cooling, and both paths run
 * AtEntry and then Initial. Start records transition 19, and ExecuteTransition returns true for it
 * so the region moves to Cooling. GetTarget records transition 21, which leads back to Idle and is
 * handled entirely here: Tra_0013_0021 calls Function_1064 on the handler's Owner, runs AtEntry
 * again and sets INITIAL, and the region is not asked to change state.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Lea_0013_0015: TsmLeaf {

		public Lea_0013_0015(TsmRTE.TsmBase oParent) {
			TsmName = "Idle";
			TsmParent = oParent;
			mNrTransitions = 2;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(21, "( AircoServerPsm >> Active > Cooler > Outer >> Idle ) => ( AircoServerPsm >> Active > Cooler > Outer >> Idle ) : GetTarget");
			mTransitions[1] = new TsmRTE.TsmTransition(19, "( AircoServerPsm >> Active > Cooler > Outer >> Idle ) => ( AircoServerPsm >> Active > Cooler > Outer >> Cooling ) : Start");
		}

    #region Global methods
    #endregion
		public void Tra_0013_0018( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

    /// <summary>
    /// Unlike the other entries, this one skips Initial and sets INITIAL itself. It returns false,
    /// and the region's ExecuteTransition has no case 21 and would throw if given it.
    /// </summary>
    public void Tra_0013_0021( TsmRTE.TsmHandler oHandler ) {
			((Cla_0003_0004) oHandler.Owner).Function_1064( oHandler );
			this.AtEntry(oHandler);
			oHandler.bTaken = true;
			oHandler.Action = TsmRTE.TsmHandlerAction.INITIAL;
		}

		public void Port___GetTarget( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 21;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public void Port___Start( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 19;
			oHandler.bTaken = true;
			mTransitions[1].bVisit = true;
		}
		public void Tra_0013_0020( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}

		public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 4:
			return TsmProspect.OK;
		case 6:
			return TsmProspect.OK;
		// Command 7 (Stop) is named here but refused; Cooling is the state that accepts it.
		case 7:
			return TsmProspect.NOK;
		}
		break;
		}
		return TsmProspect.NOK;
		}


		public override void ExecuteTrigger( TsmHandler oHandler ) {
			switch( oHandler.Trigger.PortId ) {
		case 5:
			switch( oHandler.Trigger.Command ) {
			case 4:
				Port___GetTarget(oHandler);
				break;
			case 6:
				Port___Start(oHandler);
				break;
			case 7:
				oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
				break;
			default: oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
			break;
		}
		break;
		default: oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
		break;
		}
	}
	public override Boolean ExecuteTransition( TsmRTE.TsmHandler oHandler ) {
		Boolean bExitRegion = false;
		// Indexes 18 and 20 enter Idle, 21 returns to it in place, and 19 leaves it for Cooling.
		switch( oHandler.Index ) {
			case 18:
			Tra_0013_0018(oHandler);
			break;
			case 21:
			Tra_0013_0021(oHandler);
			break;
			case 19:
			bExitRegion = true;
			break;
			case 20:
			Tra_0013_0020(oHandler);
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
