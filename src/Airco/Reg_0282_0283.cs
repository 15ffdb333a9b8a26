using System;
using TsmRTE;

namespace Airco
{
	/// <summary>
	/// Region inside Sensing: InitialState, FinalState, Wait and Stopping.
	/// </summary>
	public class Reg_0282_0283 : TsmRTE.TsmRegion
	{
		// 	Declaration of states
		private Ini_0283_0284 oIni_0283_0284;
		private Fin_0283_0285 oFin_0283_0285;
		private Lea_0283_0286 oLea_0283_0286;
		private Lea_0283_0287 oLea_0283_0287;

		public Reg_0282_0283 (TsmRTE.TsmBase oParent) : base()
		{
			TsmName = "";
			TsmParent = oParent;
			oIni_0283_0284 = new Ini_0283_0284 (this);
			oFin_0283_0285 = new Fin_0283_0285 (this);
			oLea_0283_0286 = new Lea_0283_0286 (this);
			oLea_0283_0287 = new Lea_0283_0287 (this);

			// The state count must match the number of slots filled below.
			mNrStates = 4;
			mStates = new TsmState[mNrStates];
			mStates [0] = oIni_0283_0284;
			mStates [1] = oFin_0283_0285;
			mStates [2] = oLea_0283_0286;
			mStates [3] = oLea_0283_0287;
		}

		public override void Initial (TsmRTE.TsmHandler oHandler)
		{
			// The final flag is cleared so that a region entered again is not already reported as
			// finished.
			mbFinal = false;		

			oHandler.Action = TsmHandlerAction.ENTER;
			oIni_0283_0284.ExecuteHandler (oHandler);
		}

		/* ***********************************************
		 * STATE		( AircoFsm > CoolingSubFsm > Composite > Sensing > InitialState ) 
		 * TRANSITION 	( AircoFsm > CoolingSubFsm > Composite > Sensing > InitialState ) => ( AircoFsm 
		 * > CoolingSubFsm > Composite > Sensing > Wait )
		 * ***********************************************
		 */
		public void Tra_0283_0288(TsmRTE.TsmHandler oHandler)
		{
			/* Execute action [<<ALL IN ONE>> IdleActionOnSensing()] */ 
			((Cla_0225_0227)oHandler.Owner).Function_1034(oHandler);		
			// The idle action runs before Wait becomes current.
			mCurrentState = oLea_0283_0286;
			mCurrentState.ExecuteHandler (oHandler);	
		}

		/* ***********************************************
		 * STATE		( AircoFsm > CoolingSubFsm > Composite > Sensing > Wait ) 
		 * TRANSITION 	( AircoFsm > CoolingSubFsm > Composite > Sensing > Wait ) => ( AircoFsm > 
		 * CoolingSubFsm > Composite > Sensing > Stopping )
		 * ***********************************************
		 */
		public void Tra_0283_0289(TsmRTE.TsmHandler oHandler)
		{
			/* Execute action [<<ALL IN ONE>> StartStopping(Target)] */ 
			((Cla_0225_0227)oHandler.Owner).Function_1069(oHandler);		
			mCurrentState = oLea_0283_0287;
			mCurrentState.ExecuteHandler (oHandler);	
		}

		/* ***********************************************
		 * STATE		( AircoFsm > CoolingSubFsm > Composite > Sensing > Stopping ) 
		 * TRANSITION 	( AircoFsm > CoolingSubFsm > Composite > Sensing > Stopping ) => ( AircoFsm > CoolingSubFsm > Composite > Sensing > FinalState )
		 * ***********************************************
		 */
		public void Tra_0283_0290(TsmRTE.TsmHandler oHandler)
		{
			/* Execute action [<<ALL IN ONE>> Stopped()] */ 
			((Cla_0225_0227)oHandler.Owner).Function_1075(oHandler);		
			mCurrentState = oFin_0283_0285;
			mCurrentState.ExecuteHandler (oHandler);			
		}


		// Execute trigger based on prospective trigger
		public override TsmProspect GetProspect (int PortId, int Command)
		{
			switch (PortId) 
			{
				// This region's prospect is the union of what its leaves accept; a leaf can still
				// refuse a command, as Stopping refuses SetTarget.
				case  228: // Port pp_airco
	switch (Command) 
	{
							case  5: // Command SetTarget(int Target)
								return (TsmProspect.OK);				

}
	break;
				case  232: // Port rp_sensor
	switch (Command) 
	{
							case  10: // Command CbAbove(out int CurrentTemp)
								return (TsmProspect.OK);				

							case  12: // Command CbStopped()
								return (TsmProspect.OK);				

}
	break;
			}
			return (TsmProspect.NOK); /* Message not expected */
				}

		// Execute transition based on transition handler
		public override bool ExecuteTransition (TsmRTE.TsmHandler oHandler)
		{
			bool hr;
			hr = false;

			switch (oHandler.Index) 
			{
				case 288:
					Tra_0283_0288 (oHandler);
							break;
				case 289:
					Tra_0283_0289 (oHandler);
							break;
				case 292:
					// Transition 292 leaves the whole region for Cooling, so the current state is
					// cleared and true is passed up to Sensing.
					mCurrentState = null;	
					hr = true;			
					break;
				case 290:
					Tra_0283_0290 (oHandler);
							break;
						default:
					throw new TsmRTE.TsmException ("Unknown Index " + oHandler.Index);
			}

			return (hr);
		}
	}
}
