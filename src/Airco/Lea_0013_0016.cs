/*
 * Models the Cooling state inside Outer, entered by transition 19 from Idle and left by transition
 * 20 on Stop. Entry runs AtEntry and then Initial, which sets OK. A port 5, command 7 trigger goes
 * to Port___Stop, which records transition 20 on the handler. ExecuteTransition returns true for
 * 20, so the region's Tra_0013_0020 makes Idle current again.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Lea_0013_0016: TsmLeaf {

		public Lea_0013_0016(TsmRTE.TsmBase oParent) {
			TsmName = "Cooling";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(20, "( AircoServerPsm >> Active > Cooler > Outer >> Cooling ) => ( AircoServerPsm >> Active > Cooler > Outer >> Idle ) : Stop");
		}

    #region Global methods
    #endregion

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}
		public void Tra_0013_0019( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

		public void Port___Stop( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 20;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}

		/// <summary>
		/// Only Stop is accepted. GetTarget, Start and SetTarget get NOK here, although SetTarget
		/// is accepted by Outer, which contains this state.
		/// </summary>
		public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 7:
			return TsmProspect.OK;
		}
		break;
		}
		return TsmProspect.NOK;
		}


		public override void ExecuteTrigger( TsmHandler oHandler ) {
			switch( oHandler.Trigger.PortId ) {
		case 5:
			switch( oHandler.Trigger.Command ) {
			case 7:
				Port___Stop(oHandler);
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
		// Index 19 enters this state and index 20 leaves it; any other index throws TsmException.
		switch( oHandler.Index ) {
			case 19:
			Tra_0013_0019(oHandler);
			break;
			case 20:
			bExitRegion = true;
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
