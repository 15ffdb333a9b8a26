/*
 * State named "Cooling" that wraps the region Reg_0293_0294; it has no triggers of its own and
 * only runs transition indices. Indices 312 and 292 enter it: AtEntry calls the owner's
 * Function_1035, then Initial runs. Indices 306 and 307 run AtExit and return true, so the
 * enclosing Reg_0277_0278 can move to its next state.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Com_0278_0293 : TsmCompound
	{
		private Reg_0293_0294 oReg_0293_0294;
		
		public Com_0278_0293( TsmBase oParent )
		{
			TsmName = "Cooling";
			TsmParent = oParent;
			oReg_0293_0294 = new Reg_0293_0294( this );
			mRegions.Add( oReg_0293_0294 );
			mNrTransitions = 0;
		}

		
		public void Tra_0278_0312( TsmHandler oHandler )
		{
			AtEntry( oHandler );
		
			Initial( oHandler );
		}

		public void Tra_0283_0292( TsmHandler oHandler )
		{
			AtEntry( oHandler );
		
			Initial( oHandler );
		}

		public override void AtEntry( TsmHandler oHandler )
		{
			bVisit = true;
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1035( oHandler );
		}

		public override void AtMyExit( TsmHandler oHandler )
		{
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1036( oHandler );
		}
		
		/// <summary>
		/// Returns true only for the exit indices 306 and 307; the two entry indices leave it
		/// false.
		/// </summary>
		public override bool ExecuteTransition( TsmHandler oHandler )
		{
			bool result = false;
			switch ( oHandler.Index )
			{
			case 312:
				Tra_0278_0312( oHandler );
				break;
			case 307:
				AtExit( oHandler );
				result = true;
				break;
			case 292:
				Tra_0283_0292( oHandler );
				break;
			case 306:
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
