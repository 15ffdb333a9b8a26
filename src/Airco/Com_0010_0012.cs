/*
 * Models the Outer composite state inside the Cooler region, which holds one nested region and
 * treats SetTarget as a transition back to itself. Entry arrives as transition 22 and runs AtEntry
 * and then Initial. A port 5, command 5 trigger is cast to TsmTrigger_IAirco___SetTarget, and
 * Port___SetTarget records transition 17. ExecuteTransition then runs Tra_0013_0017, which only
 * marks the trigger taken and sets OK, so no exit or entry runs and the nested region keeps its
 * current state.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Com_0010_0012: TsmCompound {
		private Reg_0012_0013 oReg_0012_0013;

		public Com_0010_0012(TsmRTE.TsmBase oParent) {
			TsmName = "Outer";
			TsmParent = oParent;
			this.oReg_0012_0013 = new Reg_0012_0013(this);
			mRegions.Add(this.oReg_0012_0013);
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(17, "( AircoServerPsm >> Active > Cooler > Outer ) => ( AircoServerPsm >> Active > Cooler > Outer ) : SetTarget");
		}

    #region Global methods
    #endregion
		public void Tra_0010_0022( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}
		/// <summary>
		/// Neither AtExit nor AtEntry runs here and bExitRegion stays false, so this
		/// self-transition leaves whichever of Idle or Cooling is current untouched.
		/// </summary>
		public void Tra_0013_0017( TsmRTE.TsmHandler oHandler ) {
			oHandler.bTaken = true;
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

		public void Port___SetTarget(System.Int32 Target, TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 17;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}

		/// <summary>
		/// Only SetTarget (port 5, command 5) is accepted at this level; the other Cooler commands
		/// belong to the states inside it.
		/// </summary>
		public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 5:
			return TsmProspect.OK;
		}
		break;
		}
		return TsmProspect.NOK;
		}


		public override void ExecuteTriggerCompound( TsmHandler oHandler ) {
			switch( oHandler.Trigger.PortId ) {
		case 5:
			switch( oHandler.Trigger.Command ) {
			case 5:
				// This cast expects every port 5, command 5 trigger to be a
				// TsmTrigger_IAirco___SetTarget; a trigger of any other type throws
				// InvalidCastException.
				Port___SetTarget(((TsmTrigger_IAirco___SetTarget) oHandler.Trigger).Target, oHandler);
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
		switch( oHandler.Index ) {
			case 22:
			Tra_0010_0022(oHandler);
			break;
			case 17:
			Tra_0013_0017(oHandler);
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
