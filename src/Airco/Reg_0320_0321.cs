using System;
using TsmRTE;

namespace Airco
{
	/// <summary>
	/// Region of the stopping sub-machine: an initial pseudo state, the IdleAction leaf and a final
	/// state.
	/// </summary>
	public class Reg_0320_0321 : TsmRTE.TsmRegion
	{
		// 	Declaration of states
		private Ini_0321_0322 oIni_0321_0322;
		private Fin_0321_0323 oFin_0321_0323;
		private Lea_0321_0324 oLea_0321_0324;

		public Reg_0320_0321 (TsmRTE.TsmBase oParent) : base()
		{
			TsmName = "";
			TsmParent = oParent;
			oIni_0321_0322 = new Ini_0321_0322 (this);
			oFin_0321_0323 = new Fin_0321_0323 (this);
			oLea_0321_0324 = new Lea_0321_0324 (this);

			// The state count must match the number of slots filled below; adding a state means
			// raising this count and adding an array entry.
			mNrStates = 3;
			mStates = new TsmState[mNrStates];
			mStates [0] = oIni_0321_0322;
			mStates [1] = oFin_0321_0323;
			mStates [2] = oLea_0321_0324;
		}

		public override void Initial (TsmRTE.TsmHandler oHandler)										
		{
			mbFinal = false;		

			// Entry goes through the initial pseudo state, which selects transition 325 towards
			// IdleAction.
			oHandler.Action = TsmHandlerAction.ENTER;
			oIni_0321_0322.ExecuteHandler (oHandler);
		}

		/* ***********************************************
		 * STATE		( AircoFsm > StoppingSubFsm > Normal > InitialState ) 
		 * TRANSITION 	( AircoFsm > StoppingSubFsm > Normal > InitialState ) => ( AircoFsm 
		 * 				> StoppingSubFsm > Normal > IdleAction )
		 * ***********************************************
		 */
		public void Tra_0321_0325(TsmRTE.TsmHandler oHandler)
		{
			/* Execute action [<<ALL IN ONE>> IdleActionOnStopping()] */ 
			((Cla_0225_0227)oHandler.Owner).Function_1039(oHandler);		
			// The idle action runs before the leaf becomes current, so the leaf's entry sees its
			// effects.
			mCurrentState = oLea_0321_0324;
			mCurrentState.ExecuteHandler (oHandler);	
		}


		/* ***********************************************
		 * STATE		( AircoFsm > StoppingSubFsm > Normal > IdleAction ) 
		 * TRANSITION 	( AircoFsm > StoppingSubFsm > Normal > IdleAction ) => ( AircoFsm >
		 * 				StoppingSubFsm > Normal > FinalState1 )
		 * ***********************************************
		 */
		public void Tra_0321_0328(TsmRTE.TsmHandler oHandler)
		{
			// Reaching the final state is what lets the enclosing machine see this region as
			// finished.
			mCurrentState = oFin_0321_0323;
			mCurrentState.ExecuteHandler (oHandler);	
		}

		// 	Execute trigger based on prospective trigger
		public override TsmProspect GetProspect (int PortId, int Command)
		{
			switch (PortId) 
			{
				// Only rp_sensor commands are accepted here; SetTarget on pp_airco is refused
				// while stopping.
				case  232: // Port rp_sensor
	switch (Command) 
	{
							case  10: // Command CbAbove(out int CurrentTemp)
								return (TsmProspect.OK);				

							// Command 11 is accepted here although no leaf shown handles it.
							case  11:
								return (TsmProspect.OK);				

							case  12: // Command CbStopped()
								return (TsmProspect.OK);				

}
	// An unknown command on a known port is refused just like an unknown port.
	return (TsmProspect.NOK); /* Message not expected */
			}
			return (TsmProspect.NOK); /* Message not expected */
				}

		// 	Execute transition based on transition handler
		public override bool ExecuteTransition (TsmRTE.TsmHandler oHandler)
		{
			bool hr;
			hr = false;

			// Only indexes 325 and 328 belong to this region; any other index is a wiring error
			// and throws.
			switch (oHandler.Index) 
			{
				case 325:
					Tra_0321_0325 (oHandler);
							break;
				case 328:
					Tra_0321_0328 (oHandler);
							break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			// Always false, so neither transition here leaves the region.
			return (hr);
		}
	}
}
