/*
 * Sub-machine named "CoolingSubFsm" with the single region Reg_0272_0273. Indices 315 and 317,
 * which that region finishes by clearing its current state, become EXITPOINT actions carrying the
 * new indices 318 and 319. Sub_0237_0240 then maps each of these to one of its two Con objects.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Fsm_0233_0272 : TsmFsm
	{
		private Reg_0272_0273 oReg_0272_0273;
		
		public Fsm_0233_0272( TsmBase oParent )
		{
			TsmName = "CoolingSubFsm";
			TsmParent = oParent;
			oReg_0272_0273 = new Reg_0272_0273( this );
			mRegions.Add( oReg_0272_0273 );
			mNrTransitions = 0;
		}

		public void Tra_0273_0315( TsmHandler oHandler )
		{
			oHandler.Action = TsmHandlerAction.EXITPOINT;
			oHandler.Index = 318;
		}


		/// <summary>
		/// The owner's Function_1029 runs before the index is rewritten, so this call belongs to
		/// the 319 exit only.
		/// </summary>
		public void Tra_0273_0317( TsmHandler oHandler )
		{
			( (Cla_0225_0227)( oHandler.Owner ) ).Function_1029( oHandler );
			oHandler.Action = TsmHandlerAction.EXITPOINT;
			oHandler.Index = 319;
		}


		public override void AtEntry( TsmHandler oHandler )
		{
			bVisit = true;
		}


		public override bool ExecuteTransition( TsmHandler oHandler )
		{
			bool result = false;
			switch ( oHandler.Index )
			{
			case 315:
				Tra_0273_0315( oHandler );
				break;
			case 317:
				Tra_0273_0317( oHandler );
				break;
			case 316:
			default:
				throw new TsmException( "Unknown Index " + oHandler.Index );
			}
			return result;
		}
	}
}
