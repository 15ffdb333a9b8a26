/*
 * Models the Cooler region of Active, which has two states: oIni_0010_0011 and the Outer
 * composite. Initial clears mbFinal, sets ENTER and runs the handler of oIni_0010_0011. Transition
 * 22 then reaches ExecuteTransition, and Tra_0010_0022 makes Outer current and runs its handler.
 */
using System;
using TsmRTE;
namespace Airco {
	public class Reg_0009_0010: TsmRegion {
		private Ini_0010_0011 oIni_0010_0011;
		private Com_0010_0012 oCom_0010_0012;

		public Reg_0009_0010(TsmRTE.TsmBase oParent) {
			TsmName = "Cooler";
			TsmParent = oParent;
			this.oIni_0010_0011 = new Ini_0010_0011(this);
			this.oCom_0010_0012 = new Com_0010_0012(this);
			mNrStates = 2;
			mStates = new TsmRTE.TsmState[mNrStates];
			mStates[0] = this.oIni_0010_0011;
			mStates[1] = this.oCom_0010_0012;
		}

		public override void Initial( TsmRTE.TsmHandler oHandler ) {
			mbFinal = false;
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oIni_0010_0011.ExecuteHandler(oHandler);
		}
	public void Tra_0010_0022( TsmRTE.TsmHandler oHandler ) {
		mCurrentState = oCom_0010_0012;
		mCurrentState.ExecuteHandler( oHandler );
	}

	/// <summary>
	/// Returns OK for commands 4, 5, 6 and 7 on port 5. These are SetTarget, accepted by Outer,
	/// plus GetTarget, Start and Stop, accepted by Idle or Cooling inside it.
	/// </summary>
	public override TsmProspect GetProspect( int PortId, int Command ) {
		switch(PortId) {
		case 5:
		switch( Command ) {
		case 4:
			return TsmProspect.OK;
		case 5:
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
	/// <summary>
	/// Index 22 is the only transition this region handles itself; any other index throws, and
	/// bExitRegion always stays false.
	/// </summary>
	public override Boolean ExecuteTransition( TsmRTE.TsmHandler oHandler ) {
		Boolean bExitRegion = false;
		switch( oHandler.Index ) {
			case 22:
			Tra_0010_0022(oHandler);
			break;
		default: throw new TsmRTE.TsmException("Unknown Index "+oHandler.Index);
		}
		return bExitRegion;
	}
}
}
