/*
 * Models ReportLevel, the first state of the Fan region, entered by transition 31 from the initial
 * pseudostate and left by transition 32 to ChoiceState on GetLevel. Entry runs AtEntry and then
 * Initial, which sets OK. A port 5, command 3 trigger goes to Port___GetLevel, which records
 * transition 32. ExecuteTransition returns true for 32, so the region's Tra_0023_0032 makes
 * ChoiceState current, and the choice then moves on to Low or High.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Lea_0023_0028: TsmLeaf {

		public Lea_0023_0028(TsmRTE.TsmBase oParent) {
			TsmName = "ReportLevel";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(32, "( AircoServerPsm >> Active > Fan > ReportLevel ) => ( AircoServerPsm >> Active > Fan > ChoiceState ) : GetLevel");
		}
		public void Tra_0023_0031( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

    #region Global methods
    #endregion

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

		public void Port___GetLevel( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 32;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}

		/// <summary>
		/// Only GetLevel is accepted here; FanHigh and FanLow are answered NOK until the choice has
		/// placed the fan in Low or High.
		/// </summary>
		public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 3:
			return TsmProspect.OK;
		case 9:
			return TsmProspect.NOK;
		case 8:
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
			case 3:
				Port___GetLevel(oHandler);
				break;
			// The default label ahead of cases 9 and 8 does not affect matching; all three paths
			// set NOK.
			default: oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
			break;
			case 9:
				oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
				break;
			case 8:
				oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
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
			case 31:
			Tra_0023_0031(oHandler);
			break;
			case 32:
			bExitRegion = true;
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
