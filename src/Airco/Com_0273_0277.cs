/*
 * State named "Composite" that owns the region Reg_0277_0278 and reacts to two pp_airco commands,
 * Off and Stop. ExecuteTriggerCompound decodes the trigger, and the matching handler method stores
 * a TRANSITION with index 314 or 316 in the handler. ExecuteTransition acts on that index: it runs
 * AtExit and returns true, and Reg_0272_0273 then makes OffStopping or Stopping current. Index 313
 * is the entry path, where AtEntry calls the owner's Function_1030 and Initial follows.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Com_0273_0277 : TsmCompound
	{
		private Reg_0277_0278 oReg_0277_0278;
		
		public Com_0273_0277( TsmBase oParent )
		{
			TsmName = "Composite";
			TsmParent = oParent;
			oReg_0277_0278 = new Reg_0277_0278( this );
			mRegions.Add( oReg_0277_0278 );

			// Slot order matters: pp_airco___Off marks slot 0 (id 314) and pp_airco___Stop marks
			// slot 1 (id 316), so reordering these lines flags the wrong transition as visited.
			mNrTransitions = 2;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition( 314, "( AircoFsm > CoolingSubFsm >> Composite ) => ( AircoFsm > CoolingSubFsm >> OffStopping ) : pp_airco->Off" );
			mTransitions[1] = new TsmTransition( 316, "( AircoFsm > CoolingSubFsm >> Composite ) => ( AircoFsm > CoolingSubFsm >> Stopping ) : pp_airco->Stop" );
		}
		
		public void Tra_0273_0313( TsmHandler oHandler )
		{
			AtEntry( oHandler );
		
			Initial( oHandler );
		}

		public void pp_airco___Off( TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 314;
			oHandler.bTaken = true;
			mTransitions[ 0 ].bVisit = true;		
		}

		public void pp_airco___Stop( TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 316;
			oHandler.bTaken = true;
			mTransitions[ 1 ].bVisit = true;		
		}
		
		public override void AtEntry( TsmHandler oHandler )
		{
			// The state is marked visited before the owner's Function_1030 runs; Owner must be a
			// Cla_0225_0227, or the cast throws InvalidCastException.
			bVisit = true;
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1030( oHandler );
		}

		public override void AtMyExit( TsmHandler oHandler )
		{
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1031( oHandler );
		}
		
		/// <summary>
		/// Answers OK only for port 228 with command 2 or 7, the two commands this state handles
		/// itself; every other pair, other pp_airco commands included, gives NOK.
		/// </summary>
		public override TsmProspect GetProspect( int PortId, int Command )
		{
			switch ( PortId )
			{
			case 228: //pp_airco
				switch ( Command )
				{
				case 2: //pp_airco Off
					return TsmProspect.OK;
				case 7: //pp_airco Stop
					return TsmProspect.OK;
				}
				break;
			}

			return TsmProspect.NOK;
		}
		
		public override void ExecuteTriggerCompound( TsmHandler oHandler )
		{
			switch ( oHandler.Trigger.PortId )
			{
			case 228: //pp_airco
				switch ( oHandler.Trigger.Command )
				{
				case 2: //pp_airco Off
					pp_airco___Off( oHandler );
					break;
				case 7: //pp_airco Stop
					pp_airco___Stop( oHandler );
					break;
				// An unknown command on port 228 sets Action to NOK, the same as the outer default
				// does for any other port.
				default:
					oHandler.Action = TsmHandlerAction.NOK;
					break;
				}
				break;
			default:
				oHandler.Action = TsmHandlerAction.NOK;
				break;
			}
		}
				
		public override bool ExecuteTransition( TsmHandler oHandler )
		{
			bool result = false;

			switch ( oHandler.Index )
			{
			case 313:
				Tra_0273_0313( oHandler );
				break;
			case 314:
				AtExit( oHandler );
				result = true;
				break;
			case 316:
				AtExit( oHandler );
				result = true;
				break;
			default: 
				throw new TsmException( "Unknown Index " + oHandler.Index );
			}

			return result;
		}
	}
}
