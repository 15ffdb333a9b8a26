/*
 * Region inside Composite with five states: Ini_0278_0279, Jun_0278_0280, Cho_0278_0281,
 * Com_0278_0282 and Cooling (Com_0278_0293). Initial clears mbFinal and sends ENTER to
 * Ini_0278_0279. ExecuteTransition maps each index to one Tra_ method, which sets mCurrentState
 * and passes the handler to that state. No case sets result to true, so this region never reports
 * an exit from itself.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Reg_0277_0278 : TsmRegion
	{
		private Ini_0278_0279 oIni_0278_0279;
		private Jun_0278_0280 oJun_0278_0280;
		private Cho_0278_0281 oCho_0278_0281;
		private Com_0278_0282 oCom_0278_0282;
		private Com_0278_0293 oCom_0278_0293;


		public Reg_0277_0278( TsmBase oParent ) 
		{
			TsmName  = "";
			TsmParent = oParent;

			oIni_0278_0279 = new Ini_0278_0279( this );
			oJun_0278_0280 = new Jun_0278_0280( this );
			oCho_0278_0281 = new Cho_0278_0281( this );
			oCom_0278_0282 = new Com_0278_0282( this );
			oCom_0278_0293 = new Com_0278_0293( this );
			mNrStates = 5;
			mStates = new TsmState[ mNrStates ];
			mStates[ 0 ] = oIni_0278_0279;
			mStates[ 1 ] = oJun_0278_0280;
			mStates[ 2 ] = oCho_0278_0281;
			mStates[ 3 ] = oCom_0278_0282;
			mStates[ 4 ] = oCom_0278_0293;
		}

		public override void Initial( TsmHandler oHandler )
		{
			mbFinal = false;
			oHandler.Action = TsmHandlerAction.ENTER;
			oIni_0278_0279.ExecuteHandler( oHandler );
		}

		/// <summary>
		/// Accepts only SetTarget on pp_airco and rp_sensor commands 10, 11 and 12; Off and Stop
		/// are answered by Com_0273_0277 and Reg_0272_0273.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{
			switch ( PortId )
			{
			case 228: //pp_airco
				switch ( Command )
				{
				case 5: //pp_airco SetTarget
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
		/// Indices 308 and 311 both make Jun_0278_0280 current.
		/// </summary>
		public void Tra_0278_0308( TsmHandler oHandler )
		{
			mCurrentState = oJun_0278_0280;
			mCurrentState.ExecuteHandler( oHandler );
		}


		/// <summary>
		/// The owner's Function_1032 runs before Cho_0278_0281 becomes current and receives the
		/// handler.
		/// </summary>
		public void Tra_0278_0309( TsmHandler oHandler )
		{
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1032( oHandler );

			mCurrentState = oCho_0278_0281;
			mCurrentState.ExecuteHandler( oHandler );
		}


		public void Tra_0278_0310( TsmHandler oHandler )
		{
			mCurrentState = oCom_0278_0282;
			mCurrentState.ExecuteHandler( oHandler );
		}


		public void Tra_0278_0312( TsmHandler oHandler )
		{
			mCurrentState = oCom_0278_0293;
			mCurrentState.ExecuteHandler( oHandler );
		}

		public void Tra_0278_0311( TsmHandler oHandler )
		{
			mCurrentState = oJun_0278_0280;
			mCurrentState.ExecuteHandler( oHandler );
		}

		/// <summary>
		/// 307 and 306 both make Com_0278_0282 current, after Reg_0293_0294 and Com_0278_0293 have
		/// returned true for the same index; 306 comes from the CbBelow trigger in Wait.
		/// </summary>
		public void Tra_0294_0307( TsmHandler oHandler )
		{
			mCurrentState = oCom_0278_0282;
			mCurrentState.ExecuteHandler( oHandler );
		}


		/// <summary>
		/// 292 and 312 both enter Cooling, and Com_0278_0293 runs AtEntry and Initial for either
		/// one.
		/// </summary>
		public void Tra_0283_0292( TsmHandler oHandler )
		{
			mCurrentState = oCom_0278_0293;
			mCurrentState.ExecuteHandler( oHandler );
		}


		public void Tra_0294_0306( TsmHandler oHandler )
		{
			mCurrentState = oCom_0278_0282;
			mCurrentState.ExecuteHandler( oHandler );
		}

		
		public override bool ExecuteTransition( TsmHandler oHandler )
		{
			bool result = false;
			switch ( oHandler.Index )
			{
			case 308:
				Tra_0278_0308( oHandler );
				break;
			case 309:
				Tra_0278_0309( oHandler );
				break;
			case 310:
				Tra_0278_0310( oHandler );
				break;
			case 312:
				Tra_0278_0312( oHandler );
				break;
			case 311:
				Tra_0278_0311( oHandler );
				break;
			case 307:
				Tra_0294_0307( oHandler );
				break;
			case 292:
				Tra_0283_0292( oHandler );
				break;
			case 306:
				Tra_0294_0306( oHandler );
				break;
			default: 
				throw new TsmException( "Unknown Index " + oHandler.Index );
			}

			return result;
		}
	}
}
