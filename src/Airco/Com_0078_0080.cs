/*
 * Defines the outer composite state of a sensor-client machine: it owns one region, reacts to one
 * native command by itself, and is entered through index 101. Native command 98 on the native port
 * is accepted by GetProspect and turned into transition index 98 by ExecuteTriggerCompound.
 * ExecuteTransition then runs that index as a self-transition that calls the owner's Function_1049
 * without leaving the state. AtEntry and AtMyExit pass aNatives to the supervisor.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Com_0078_0080 : TsmCompound
    {
        Reg_0080_0081 oReg_0080_0081;
        /// <summary>
        /// The same array goes to NativeEntry in AtEntry and to NativeExit in AtMyExit, so both
        /// calls see identical values.
        /// </summary>
        int[] aNatives = new int[]{-98};
        public Com_0078_0080 ( TsmBase oParent ) 
        {
            TsmName = "Outer";
            TsmParent = oParent;
            oReg_0080_0081 = new Reg_0080_0081 ( this );
            mRegions.Add ( oReg_0080_0081 );
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            // Id 98 is also the index that ExecuteTriggerCompound writes into the handler and that
            // ExecuteTransition dispatches on, so all three must stay equal.
            mTransitions [ 0 ] = new TsmTransition ( 98, "( SensorClientPsm >> Outer ) => ( SensorClientPsm >> Outer )" );
        }
        /// <summary>
        /// Entry path for index 101 from the top-level initial state. AtEntry runs first, so the
        /// visit flag and native entry are done before Initial is called.
        /// </summary>
        public void Tra_0078_0101 ( TsmHandler oHandler ) 
        {
            AtEntry ( oHandler );
            Initial ( oHandler );
        }
        /// <summary>
        /// Effect of self-transition 98: bExit stays false in ExecuteTransition, so the state is
        /// neither exited nor re-entered. The cast throws InvalidCastException if Owner is not a
        /// Cla_0074_0075.
        /// </summary>
        public void Tra_0081_0098 ( TsmHandler oHandler ) 
        {
            ((Cla_0074_0075)oHandler.Owner).Function_1049( oHandler );
            oHandler.bTaken = true;
            oHandler.Action = TsmHandlerAction.OK;
        }
        public override void AtEntry ( TsmHandler oHandler ) 
        {
            bVisit = true;
            TsmSupervisor.NativeEntry ( oHandler.Owner, aNatives );
        }
        public override void AtMyExit ( TsmHandler oHandler ) 
        {
            TsmSupervisor.NativeExit ( oHandler.Owner, aNatives );
        }
        public override TsmProspect GetProspect ( int PortId, int Command ) 
        {
            switch ( PortId ) 
            {
                case TsmClass.NativePortId: 
                    switch ( Command ) 
                    {
                        case 98: 
                            return TsmProspect.OK;
                    }
                    break;
            }
            return TsmProspect.NOK;
        }
        public override void ExecuteTriggerCompound ( TsmHandler oHandler ) 
        {
            switch ( oHandler.Trigger.PortId ) 
            {
                case TsmClass.NativePortId: 
                    switch ( oHandler.Trigger.Command ) 
                    {
                        case 98: 
                            TsmRecorder.AddNative ( "( SensorClientPsm >> Outer ) => ( SensorClientPsm >> Outer ) # GetTemperature();" );
                            oHandler.Action = TsmHandlerAction.TRANSITION;
                            oHandler.Index = 98;
                            oHandler.bTaken = true;
                            mTransitions[0].bVisit = true;
                            return;
                    }
                    break;
            }
            // Any trigger other than native command 98 falls through to NOK, including native
            // commands handled by nested states.
            oHandler.Action = TsmHandlerAction.NOK;
        }
        public override bool ExecuteTransition ( TsmHandler oHandler ) 
        {
            bool bExit = false;
            switch ( oHandler.Index ) 
            {
                case 101: 
                    Tra_0078_0101 ( oHandler );
                    break;
                case 98: 
                    Tra_0081_0098 ( oHandler );
                    break;
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
