/*
 * Region inside Cooling that holds Ini_0294_0295, Jun_0294_0296, Cho_0294_0297 and the Wait and
 * Stopping leaves. Initial clears mbFinal and sends ENTER to Ini_0294_0295. Each handled index
 * sets mCurrentState and forwards the handler, some only after calling an owner function. 306 and
 * 307 instead clear the current state and return true, which lets Com_0278_0293 run AtExit.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Reg_0293_0294 : TsmRegion
	{
		private Ini_0294_0295 oIni_0294_0295;
		private Jun_0294_0296 oJun_0294_0296;
		private Cho_0294_0297 oCho_0294_0297;
		private Lea_0294_0298 oLea_0294_0298;
		private Lea_0294_0299 oLea_0294_0299;


		public Reg_0293_0294( TsmBase oParent ) 
		{
			TsmName  = "";
			TsmParent = oParent;

			oIni_0294_0295 = new Ini_0294_0295( this );
			oJun_0294_0296 = new Jun_0294_0296( this );
			oCho_0294_0297 = new Cho_0294_0297( this );
			oLea_0294_0298 = new Lea_0294_0298( this );
			oLea_0294_0299 = new Lea_0294_0299( this );
			mNrStates = 5;
			mStates = new TsmState[ mNrStates ];
			mStates[ 0 ] = oIni_0294_0295;
			mStates[ 1 ] = oJun_0294_0296;
			mStates[ 2 ] = oCho_0294_0297;
			mStates[ 3 ] = oLea_0294_0298;
			mStates[ 4 ] = oLea_0294_0299;
		}

		public override void Initial( TsmHandler oHandler )
		{
			mbFinal = false;
			oHandler.Action = TsmHandlerAction.ENTER;
			oIni_0294_0295.ExecuteHandler( oHandler );
		}

		/// <summary>
		/// Answers OK for SetTarget and for rp_sensor commands 11 and 12, the commands that the
		/// Wait and Stopping leaves accept.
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
				case 11: // rp_sensor CbBelow
					return TsmProspect.OK;
				case 12: // rp_sensor CbStopped
					return TsmProspect.OK;
				}
				break;
			}

			return TsmProspect.NOK;
		}
		
		public void Tra_0294_0301( TsmHandler oHandler )
		{
			mCurrentState = oJun_0294_0296;
			mCurrentState.ExecuteHandler( oHandler );
		}


		/// <summary>
		/// The owner's Function_1037 runs before Wait becomes current; Wait then takes index 300
		/// through AtEntry and Initial.
		/// </summary>
		public void Tra_0294_0300( TsmHandler oHandler )
		{
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1037( oHandler );

			mCurrentState = oLea_0294_0298;
			mCurrentState.ExecuteHandler( oHandler );
		}


		public void Tra_0294_0305( TsmHandler oHandler )
		{
			mCurrentState = oJun_0294_0296;
			mCurrentState.ExecuteHandler( oHandler );
		}

		/// <summary>
		/// Reached from Wait's SetTarget trigger: Function_1070 runs, then Stopping becomes current
		/// and treats 302 as its entry.
		/// </summary>
		public void Tra_0294_0302( TsmHandler oHandler )
		{
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1070( oHandler );

			mCurrentState = oLea_0294_0299;
			mCurrentState.ExecuteHandler( oHandler );
		}


		/// <summary>
		/// Reached from Stopping's CbStopped trigger: Function_1076 runs, then Cho_0294_0297 takes
		/// the handler.
		/// </summary>
		public void Tra_0294_0304( TsmHandler oHandler )
		{
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1076( oHandler );

			mCurrentState = oCho_0294_0297;
			mCurrentState.ExecuteHandler( oHandler );
		}

		
		public override bool ExecuteTransition( TsmHandler oHandler )
		{
			bool result = false;
			switch ( oHandler.Index )
			{
			case 301:
				Tra_0294_0301( oHandler );
				break;
			case 300:
				Tra_0294_0300( oHandler );
				break;
			// Setting mCurrentState to null leaves the region with no current state until an entry
			// path sets one again.
			case 307:
				mCurrentState = null;
				result = true;
				break;
			case 305:
				Tra_0294_0305( oHandler );
				break;
			case 302:
				Tra_0294_0302( oHandler );
				break;
			case 306:
				mCurrentState = null;
				result = true;
				break;
			case 304:
				Tra_0294_0304( oHandler );
				break;
			default: 
				throw new TsmException( "Unknown Index " + oHandler.Index );
			}

			return result;
		}
	}
}
