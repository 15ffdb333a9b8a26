/*
 * Region of CoolingSubFsm that holds Ini_0273_0274, Sub_0273_0275, Sub_0273_0276 and the Composite
 * state. Initial clears mbFinal and sends ENTER to Ini_0273_0274. After that, transition indices
 * pick the next current state and forward the handler to it. 315 and 317 instead clear the current
 * state and return true, so Fsm_0233_0272 can turn them into exit points.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Reg_0272_0273 : TsmRegion
	{
		private Ini_0273_0274 oIni_0273_0274;
		private Sub_0273_0275 oSub_0273_0275;
		private Sub_0273_0276 oSub_0273_0276;
		private Com_0273_0277 oCom_0273_0277;


		public Reg_0272_0273( TsmBase oParent ) 
		{
			TsmName  = "";
			TsmParent = oParent;

			oIni_0273_0274 = new Ini_0273_0274( this );
			oSub_0273_0275 = new Sub_0273_0275( this );
			oSub_0273_0276 = new Sub_0273_0276( this );
			oCom_0273_0277 = new Com_0273_0277( this );
			mNrStates = 4;
			mStates = new TsmState[ mNrStates ];
			mStates[ 0 ] = oIni_0273_0274;
			mStates[ 1 ] = oSub_0273_0275;
			mStates[ 2 ] = oSub_0273_0276;
			mStates[ 3 ] = oCom_0273_0277;
		}

		public override void Initial( TsmHandler oHandler )
		{
			mbFinal = false;
			oHandler.Action = TsmHandlerAction.ENTER;
			oIni_0273_0274.ExecuteHandler( oHandler );
		}

		/// <summary>
		/// Accepts Off and Stop, which Composite handles, plus SetTarget and rp_sensor commands 10
		/// to 12, which Reg_0277_0278 also accepts.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch ( PortId )
			{
			case 228: //pp_airco
				switch ( Command )
				{
				case 2: //pp_airco Off
					return TsmProspect.OK;
				case 5: //pp_airco SetTarget
					return TsmProspect.OK;
				case 7: //pp_airco Stop
					return TsmProspect.OK;
				}
				break;
			case 232: //rp_sensor
				switch ( Command )
				{
				case 10: // rp_sensor CbAbove
					return TsmProspect.OK;
				case 11: // rp_sensor CbBelow
					return TsmProspect.OK;
				case 12: // rp_sensor CbStopped
					return TsmProspect.OK;
				}
				break;
			}

			return TsmProspect.NOK;
		}
		
		/// <summary>
		/// The current state is set before ExecuteHandler runs; Com_0273_0277 handles the same
		/// index 313 by running its AtEntry and Initial.
		/// </summary>
		public void Tra_0273_0313( TsmHandler oHandler )
		{
			mCurrentState = oCom_0273_0277;
			mCurrentState.ExecuteHandler( oHandler );
		}


		public void Tra_0273_0314( TsmHandler oHandler )
		{
			mCurrentState = oSub_0273_0275;
			mCurrentState.ExecuteHandler( oHandler );
		}


		public void Tra_0273_0316( TsmHandler oHandler )
		{
			mCurrentState = oSub_0273_0276;
			mCurrentState.ExecuteHandler( oHandler );
		}

		
		public override bool ExecuteTransition( TsmHandler oHandler )
		{
			bool result = false;
			switch ( oHandler.Index )
			{
			case 313:
				Tra_0273_0313( oHandler );
				break;
			case 315:
				mCurrentState = null;
				result = true;
				break;
			case 317:
				mCurrentState = null;
				result = true;
				break;
			// 314 (Off) and 316 (Stop) follow Com_0273_0277 returning true after AtExit, and they
			// make Sub_0273_0275 or Sub_0273_0276 current.
			case 314:
				Tra_0273_0314( oHandler );
				break;
			case 316:
				Tra_0273_0316( oHandler );
				break;
			default: 
				throw new TsmException( "Unknown Index " + oHandler.Index );
			}

			return result;
		}
	}
}
