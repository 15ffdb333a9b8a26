/*
 * Models the Active composite state, which owns the Cooler and Fan regions and leaves for Standby
 * on the Off command. Entry arrives as transition 37 and runs AtEntry and then Initial. A trigger
 * on port 5 with command 2 goes through ExecuteTriggerCompound to Port___Off, which records
 * transition 38 on the handler and marks the trigger taken. ExecuteTransition then runs AtExit and
 * returns true, so the move to Standby is completed outside this class.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Com_0007_0009: TsmCompound {
		private Reg_0009_0010 oReg_0009_0010;
		private Reg_0009_0023 oReg_0009_0023;

		public Com_0007_0009(TsmRTE.TsmBase oParent) {
			TsmName = "Active";
			TsmParent = oParent;
			this.oReg_0009_0010 = new Reg_0009_0010(this);
			this.oReg_0009_0023 = new Reg_0009_0023(this);
			mRegions.Add(this.oReg_0009_0010);
			mRegions.Add(this.oReg_0009_0023);
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(38, "( AircoServerPsm >> Active ) => ( AircoServerPsm >> Standby ) : Off");
		}
		public void Tra_0007_0037( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

    #region Global methods
    #endregion

		public void Port___Off( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 38;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}

		/// <summary>
		/// Answers OK only for port 5, command 2 (Off); every other pair gets NOK here, including
		/// pairs that the nested regions accept.
		/// </summary>
		public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 2:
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
			case 2:
				Port___Off(oHandler);
				break;
			// Any other command on port 5, or any other port below, is refused with NOK and no
			// transition index is recorded.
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
			case 37:
			Tra_0007_0037(oHandler);
			break;
			case 38:
			// AtExit is called only for 38, the one transition that leaves Active; 37 enters
			// instead and leaves bExitRegion false.
			AtExit(oHandler);
			bExitRegion = true;
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
