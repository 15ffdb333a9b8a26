/*
 * Models the region nested in Outer, which holds its initial pseudostate and the Idle and Cooling
 * states. Initial clears mbFinal, sets ENTER and runs the pseudostate's handler, which leads by
 * transition 18 to Idle. Start then leads by 19 to Cooling, and Stop leads by 20 back to Idle.
 * Each move sets mCurrentState and runs the new state's handler.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Reg_0012_0013: TsmRegion {
		private Ini_0013_0014 oIni_0013_0014;
		private Lea_0013_0015 oLea_0013_0015;
		private Lea_0013_0016 oLea_0013_0016;

		public Reg_0012_0013(TsmRTE.TsmBase oParent) {
			TsmName = "";
			TsmParent = oParent;
			this.oIni_0013_0014 = new Ini_0013_0014(this);
			this.oLea_0013_0015 = new Lea_0013_0015(this);
			this.oLea_0013_0016 = new Lea_0013_0016(this);
			mNrStates = 3;
			mStates = new TsmRTE.TsmState[mNrStates];
			mStates[0] = this.oIni_0013_0014;
			mStates[1] = this.oLea_0013_0015;
			mStates[2] = this.oLea_0013_0016;
		}

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			mbFinal = false;
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oIni_0013_0014.ExecuteHandler(oHandler);
		}
	public void Tra_0013_0018( TsmRTE.TsmHandler oHandler ) {
		mCurrentState = oLea_0013_0015;
		mCurrentState.ExecuteHandler( oHandler );
	}

	public void Tra_0013_0019( TsmRTE.TsmHandler oHandler ) {
		mCurrentState = oLea_0013_0016;
		mCurrentState.ExecuteHandler( oHandler );
	}

	public void Tra_0013_0020( TsmRTE.TsmHandler oHandler ) {
		mCurrentState = oLea_0013_0015;
		mCurrentState.ExecuteHandler( oHandler );
	}

	/// <summary>
	/// Returns OK for GetTarget, Start and Stop (commands 4, 6 and 7), the commands of its two leaf
	/// states; SetTarget (5) is left to Outer.
	/// </summary>
	public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 4:
			return TsmProspect.OK;
		case 6:
			return TsmProspect.OK;
		case 7:
			return TsmProspect.OK;
		}
		break;
		}
		return TsmProspect.NOK;
		}
	public override Boolean ExecuteTransition( TsmRTE.TsmHandler oHandler ) {
		Boolean bExitRegion = false;
		// Transition 21 (GetTarget) has no case here because Idle completes it itself; it would
		// throw if it reached this switch.
		switch( oHandler.Index ) {
			case 18:
			Tra_0013_0018(oHandler);
			break;
			case 19:
			Tra_0013_0019(oHandler);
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
