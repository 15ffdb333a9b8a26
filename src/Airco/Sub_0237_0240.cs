/*
 * State named "Cooling" that wraps the CoolingSubFsm machine (Fsm_0233_0272) and two Con objects,
 * one for each exit point. Index 247, from Idle's Start trigger, runs AtEntry and then sends ENTER
 * into the sub-machine. Exit indices 319 and 318 from Fsm_0233_0272 go to Initial of Con_0240_0241
 * and Con_0240_0242, and indices 248 and 249 run AtExit and return true.
 */
using System;
using System.Linq;
using TsmRTE;

namespace Airco
{
	public class Sub_0237_0240 : TsmSubFsm
	{
		private Con_0240_0241 oCon_0240_0241;
		private Con_0240_0242 oCon_0240_0242;
		
		public Sub_0237_0240( TsmBase oParent )
		{
			TsmName = "Cooling";
			TsmParent = oParent;

			oFsm = new Fsm_0233_0272( this );
			oCon_0240_0241 = new Con_0240_0241( this );
			oCon_0240_0242 = new Con_0240_0242( this );
			mNrTransitions = 0;
		}

		
		public void Tra_0237_0247( TsmHandler oHandler )
		{
			AtEntry( oHandler );

			oHandler.Action = TsmHandlerAction.ENTER;
			oFsm.ExecuteHandler( oHandler );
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
			case 319:
				oCon_0240_0241.Initial( oHandler );
				break;
			case 318:
				oCon_0240_0242.Initial( oHandler );
				break;
			case 248:
				AtExit( oHandler );
				result = true;
				break;
			case 249:
				AtExit( oHandler );
				result = true;
				break;
			case 247:
				Tra_0237_0247( oHandler );
				break;
			default: 
				throw new TsmException( "Unknown Index " + oHandler.Index );
			}

			return result;
		}
	}
}
