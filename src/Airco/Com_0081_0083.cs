/*
 * Defines the Inner composite state, which holds the idle/sense region. It is left by native
 * command 96 and entered from two directions. GetProspect accepts only native 96;
 * ExecuteTriggerCompound records it and sets transition index 96. ExecuteTransition answers that
 * index by calling AtExit and returning true, and the enclosing region then moves to Stopping.
 * Indices 95, from the initial pseudo-state, and 97, back from Stopping, both enter the state
 * through AtEntry and then Initial.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Com_0081_0083 : TsmCompound
    {
        Reg_0083_0084 oReg_0083_0084;
        /// <summary>
        /// Passed unchanged to the supervisor on entry and on exit.
        /// </summary>
        int[] aNatives = new int[]{-96};
        public Com_0081_0083 ( TsmBase oParent ) 
        {
            TsmName = "Inner";
            TsmParent = oParent;
            oReg_0083_0084 = new Reg_0083_0084 ( this );
            mRegions.Add ( oReg_0083_0084 );
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions [ 0 ] = new TsmTransition ( 96, "( SensorClientPsm >> Outer >> Inner ) => ( SensorClientPsm >> Outer >> Stopping )" );
        }
        /// <summary>
        /// Entry for index 95. Its body is identical to Tra_0081_0097, but each index is dispatched
        /// to its own method in ExecuteTransition.
        /// </summary>
        public void Tra_0081_0095 ( TsmHandler oHandler ) 
        {
            AtEntry ( oHandler );
            Initial ( oHandler );
        }
        public void Tra_0081_0097 ( TsmHandler oHandler ) 
        {
            AtEntry ( oHandler );
            Initial ( oHandler );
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
                        case 96: 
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
                        case 96: 
                            // The recorded text names Stopping as the target, but the switch to
                            // Stopping is done in Reg_0080_0081's handling of index 96, not here.
                            TsmRecorder.AddNative ( "( SensorClientPsm >> Outer >> Inner ) => ( SensorClientPsm >> Outer >> Stopping ) # Stop();" );
                            oHandler.Action = TsmHandlerAction.TRANSITION;
                            oHandler.Index = 96;
                            oHandler.bTaken = true;
                            mTransitions[0].bVisit = true;
                            return;
                    }
                    break;
            }
            oHandler.Action = TsmHandlerAction.NOK;
        }
        public override bool ExecuteTransition ( TsmHandler oHandler ) 
        {
            bool bExit = false;
            switch ( oHandler.Index ) 
            {
                case 95: 
                    Tra_0081_0095 ( oHandler );
                    break;
                case 96: 
                    // The exit runs here, in the source state, before bExit is reported; Idle does
                    // the same for its outgoing indices 90 and 92.
                    AtExit ( oHandler );
                    bExit = true;
                    break;
                case 97: 
                    Tra_0081_0097 ( oHandler );
                    break;
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
