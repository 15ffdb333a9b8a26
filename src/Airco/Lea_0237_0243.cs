/*
 * Leaf state named "Idle" under Cooler that accepts four pp_airco commands. ExecuteTrigger decodes
 * the port and command, and each pp_airco___ method records a TRANSITION with its index, sets
 * bTaken and flags the matching mTransitions slot. ExecuteTransition then acts on the index. 244
 * and 246 are self-transitions: they call the owner's Function_1068 or Function_1071, re-run
 * AtEntry and request INITIAL. 250 and 247 leave the state by returning true, and 245 and 248 are
 * entry paths.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Lea_0237_0243 : TsmLeaf
	{
		public Lea_0237_0243(TsmBase oParent)
		{
			TsmName = "Idle";
			TsmParent = oParent;

			// Slots must match the handlers: Off marks 0 (250), GetTarget marks 1 (244), SetTarget
			// marks 2 (246) and Start marks 3 (247).
			mNrTransitions = 4;
			mTransitions = new TsmTransition[mNrTransitions];
			mTransitions[0] = new TsmTransition( 250, "( AircoFsm >> Active > Cooler > Idle ) => ( AircoFsm >> Active > Cooler > FinalState ) : pp_airco->Off" );
			mTransitions[1] = new TsmTransition( 244, "( AircoFsm >> Active > Cooler > Idle ) => ( AircoFsm >> Active > Cooler > Idle ) : pp_airco->GetTarget" );
			mTransitions[2] = new TsmTransition( 246, "( AircoFsm >> Active > Cooler > Idle ) => ( AircoFsm >> Active > Cooler > Idle ) : pp_airco->SetTarget" );
			mTransitions[3] = new TsmTransition( 247, "( AircoFsm >> Active > Cooler > Idle ) => ( AircoFsm >> Active > Cooler > Cooling ) : pp_airco->Start" );
		}

		public void Tra_0237_0245( TsmHandler oHandler )
		{
			AtEntry( oHandler );
		
			Initial( oHandler );
		}

		public void Tra_0237_0248( TsmHandler oHandler )
		{
			AtEntry( oHandler );
		
			Initial( oHandler );
		}

		/// <summary>
		/// A leaf has no regions to enter, so its entry ends by reporting OK.
		/// </summary>
		public override void Initial( TsmHandler oHandler )
		{
			// default
			oHandler.Action = TsmHandlerAction.OK;
		}

		public void pp_airco___Off( TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 250;
			oHandler.bTaken = true;
			mTransitions[ 0 ].bVisit = true;		
		}

		/// <summary>
		/// Self-transition for GetTarget: the owner's Function_1068 runs first, then AtEntry marks
		/// the state again, and Action INITIAL replaces the TRANSITION value that
		/// pp_airco___GetTarget set.
		/// </summary>
		public void Tra_0237_0244( TsmHandler oHandler )
		{
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1068( oHandler );

			AtEntry( oHandler );
			oHandler.bTaken = true;
			oHandler.Action = TsmHandlerAction.INITIAL;
		}

		public void pp_airco___GetTarget( TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 244;
			oHandler.bTaken = true;
			mTransitions[ 1 ].bVisit = true;		
		}

		public void Tra_0237_0246( TsmHandler oHandler )
		{
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1071( oHandler );

			AtEntry( oHandler );
			oHandler.bTaken = true;
			oHandler.Action = TsmHandlerAction.INITIAL;
		}

		public void pp_airco___SetTarget( int Target, TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 246;
			oHandler.bTaken = true;
			mTransitions[ 2 ].bVisit = true;		
		}

		public void pp_airco___Start( TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.TRANSITION;
			oHandler.Index = 247;
			oHandler.bTaken = true;
			mTransitions[ 3 ].bVisit = true;		
		}
		
		public override void AtEntry( TsmHandler oHandler )
		{
			bVisit = true;
		}

		/// <summary>
		/// Lists the same four commands that ExecuteTrigger handles; keep both switches in step,
		/// since a command answered OK here but missing there ends as NOK.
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
				case 4: //pp_airco GetTarget
					return TsmProspect.OK;
				case 5: //pp_airco SetTarget
					return TsmProspect.OK;
				case 6: //pp_airco Start
					return TsmProspect.OK;
				}
				break;
			}

			return TsmProspect.NOK;
		}

		public override void ExecuteTrigger( TsmHandler oHandler )
		{
			switch ( oHandler.Trigger.PortId )
			{
			case 228: //pp_airco
				switch ( oHandler.Trigger.Command )
				{
				case 2: //pp_airco Off
					pp_airco___Off( oHandler );
					break;
				case 4: //pp_airco GetTarget
					pp_airco___GetTarget( oHandler );
					break;
				case 5: //pp_airco SetTarget
				{
					// SetTarget is the only command that carries a payload, so the trigger is cast
					// to TsmTrigger_IAirco___SetTarget; a trigger of another type with command 5
					// would throw InvalidCastException.
					TsmTrigger_IAirco___SetTarget oTrigger = (TsmTrigger_IAirco___SetTarget)( oHandler.Trigger );
					pp_airco___SetTarget( oTrigger.Target, oHandler );
				}
					break;
				case 6: //pp_airco Start
					pp_airco___Start( oHandler );
					break;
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
			case 245:
				Tra_0237_0245( oHandler );
				break;
			case 248:
				Tra_0237_0248( oHandler );
				break;
			// 250 (Off) and 247 (Start) return true without calling AtExit; Sub_0237_0240 takes
			// 247 further by entering its sub-machine.
			case 250:
				result = true;
				break;
			case 244:
				Tra_0237_0244( oHandler );
				break;
			case 246:
				Tra_0237_0246( oHandler );
				break;
			case 247:
				result = true;
				break;
			default: 
				throw new TsmException( "Unknown Index " + oHandler.Index );
			}

			return result;
		}
	}
}
