/*
 * Models the Fan region of Active and moves its current state among five states. Initial clears
 * mbFinal, sets ENTER and runs the initial pseudostate's handler, which leads by transition 31 to
 * ReportLevel. GetLevel then leads by 32 to ChoiceState, whose choice selects 29 or 30.
 * Tra_0023_0029 calls Function_1002 on the handler's Owner before making Low current, and
 * Tra_0023_0030 calls Function_1004 before making High current. FanHigh and FanLow then switch
 * between Low and High through 33 and 34 with no Owner call.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Reg_0009_0023: TsmRegion {
		private Ini_0023_0024 oIni_0023_0024;
		private Cho_0023_0025 oCho_0023_0025;
		private Lea_0023_0026 oLea_0023_0026;
		private Lea_0023_0027 oLea_0023_0027;
		private Lea_0023_0028 oLea_0023_0028;

		public Reg_0009_0023(TsmRTE.TsmBase oParent) {
			TsmName = "Fan";
			TsmParent = oParent;
			this.oIni_0023_0024 = new Ini_0023_0024(this);
			this.oCho_0023_0025 = new Cho_0023_0025(this);
			this.oLea_0023_0026 = new Lea_0023_0026(this);
			this.oLea_0023_0027 = new Lea_0023_0027(this);
			this.oLea_0023_0028 = new Lea_0023_0028(this);
			mNrStates = 5;
			mStates = new TsmRTE.TsmState[mNrStates];
			mStates[0] = this.oIni_0023_0024;
			mStates[1] = this.oCho_0023_0025;
			mStates[2] = this.oLea_0023_0026;
			mStates[3] = this.oLea_0023_0027;
			mStates[4] = this.oLea_0023_0028;
		}

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			mbFinal = false;
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oIni_0023_0024.ExecuteHandler(oHandler);
		}
	public void Tra_0023_0031( TsmRTE.TsmHandler oHandler ) {
		mCurrentState = oLea_0023_0028;
		mCurrentState.ExecuteHandler( oHandler );
	}

	/// <summary>
	/// The Owner call comes before the state change, so it runs while mCurrentState still refers to
	/// ChoiceState.
	/// </summary>
	public void Tra_0023_0029( TsmRTE.TsmHandler oHandler ) {
		((Cla_0003_0004) oHandler.Owner).Function_1002( oHandler );
		mCurrentState = oLea_0023_0026;
		mCurrentState.ExecuteHandler( oHandler );
	}

	public void Tra_0023_0030( TsmRTE.TsmHandler oHandler ) {
		((Cla_0003_0004) oHandler.Owner).Function_1004( oHandler );
		mCurrentState = oLea_0023_0027;
		mCurrentState.ExecuteHandler( oHandler );
	}

	public void Tra_0023_0032( TsmRTE.TsmHandler oHandler ) {
		mCurrentState = oCho_0023_0025;
		mCurrentState.ExecuteHandler( oHandler );
	}

	public void Tra_0023_0034( TsmRTE.TsmHandler oHandler ) {
		mCurrentState = oLea_0023_0026;
		mCurrentState.ExecuteHandler( oHandler );
	}

	public void Tra_0023_0033( TsmRTE.TsmHandler oHandler ) {
		mCurrentState = oLea_0023_0027;
		mCurrentState.ExecuteHandler( oHandler );
	}

	/// <summary>
	/// Accepts the commands of the three leaf states: 3 from ReportLevel, 8 from High and 9 from
	/// Low.
	/// </summary>
	public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 3:
			return TsmProspect.OK;
		case 8:
			return TsmProspect.OK;
		case 9:
			return TsmProspect.OK;
		}
		break;
		}
		return TsmProspect.NOK;
		}
	/// <summary>
	/// Every case changes mCurrentState and bExitRegion stays false, so this region never reports
	/// an exit.
	/// </summary>
	public override Boolean ExecuteTransition( TsmRTE.TsmHandler oHandler ) {
		Boolean bExitRegion = false;
		switch( oHandler.Index ) {
			case 31:
			Tra_0023_0031(oHandler);
			break;
			case 29:
			Tra_0023_0029(oHandler);
			break;
			case 30:
			Tra_0023_0030(oHandler);
			break;
			case 32:
			Tra_0023_0032(oHandler);
			break;
			case 34:
			Tra_0023_0034(oHandler);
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
