/*
 * Models the Low fan state, entered by transition 29 from ChoiceState or by 34 from High, and left
 * by transition 33 to High on FanHigh. Each entry runs AtEntry and then Initial, which sets OK. A
 * port 5, command 9 trigger goes to Port___FanHigh, which records transition 33. ExecuteTransition
 * returns true for 33, so the region's Tra_0023_0033 makes High current. FanLow and GetLevel are
 * refused while the fan is in Low.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Lea_0023_0026: TsmLeaf {

		public Lea_0023_0026(TsmRTE.TsmBase oParent) {
			TsmName = "Low";
			TsmParent = oParent;
			mNrTransitions = 1;
			mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmRTE.TsmTransition(33, "( AircoServerPsm >> Active > Fan > Low ) => ( AircoServerPsm >> Active > Fan > High ) : FanHigh");
		}
		public void Tra_0023_0029( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

    #region Global methods
    #endregion

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}

    public void Tra_0023_0034( TsmRTE.TsmHandler oHandler ) {
			this.AtEntry(oHandler);
			this.Initial(oHandler);
		}

		public void Port___FanHigh( TsmRTE.TsmHandler oHandler ) {
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
			oHandler.Index = 33;
			oHandler.bTaken = true;
			mTransitions[0].bVisit = true;
		}

		public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
			this.bVisit = true;
		}

		/// <summary>
		/// Command 9 is accepted; 8 and 3 are named but answered NOK, as is any other pair.
		/// </summary>
		public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 9:
			return TsmProspect.OK;
		case 8:
			return TsmProspect.NOK;
		case 3:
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
			case 9:
				Port___FanHigh(oHandler);
				break;
			// The default label sits before cases 8 and 3, but C# matches cases by value, so those
			// commands still reach their own branches, which also set NOK.
			default: oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
			break;
			case 8:
				oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
				break;
			case 3:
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
		// Indexes 29 and 34 enter Low and 33 leaves it; any other index throws TsmException.
		switch( oHandler.Index ) {
			case 29:
			Tra_0023_0029(oHandler);
			break;
			case 34:
			Tra_0023_0034(oHandler);
			break;
			case 33:
			bExitRegion = true;
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
