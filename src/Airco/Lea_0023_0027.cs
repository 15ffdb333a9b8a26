/*
 * Models the High fan state, entered by transition 30 from ChoiceState or by 33 from Low, and left
 * by transition 34 to Low on FanLow. Each entry runs AtEntry and then Initial, which sets OK. A
 * port 5, command 8 trigger goes to Port___FanLow, which records transition 34. ExecuteTransition
 * returns true for 34, so the region's Tra_0023_0034 makes Low current. GetLevel and FanHigh are
 * refused while the fan is in High.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Lea_0023_0027: TsmLeaf {

		public Lea_0023_0027(TsmRTE.TsmBase oParent) {
			TsmName = "High";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(34, "( AircoServerPsm >> Active > Fan > High ) => ( AircoServerPsm >> Active > Fan > Low ) : FanLow");
		}
		public void Tra_0023_0030( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

    #region Global methods
    #endregion

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

		public void Port___FanLow( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 34;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}
    public void Tra_0023_0033( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}

		/// <summary>
		/// Command 8 is the only one answered OK; 3 and 9 are named but answered NOK, as is any
		/// other pair.
		/// </summary>
		public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 8:
			return TsmProspect.OK;
		case 3:
			return TsmProspect.NOK;
		case 9:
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
			case 8:
				Port___FanLow(oHandler);
				break;
			// Placing default ahead of cases 3 and 9 does not change matching; both still take
			// their own branch, which sets NOK.
			default: oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
			break;
			case 3:
				oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
				break;
			case 9:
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
		// Indexes 30 and 33 enter High and 34 leaves it; any other index throws TsmException.
		switch( oHandler.Index ) {
			case 30:
			Tra_0023_0030(oHandler);
			break;
			case 34:
			bExitRegion = true;
			break;
			case 33:
			Tra_0023_0033(oHandler);
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
