/*
 * Idle leaf of the innermost region. It accepts native commands 90 and 92; ExecuteTrigger records
 * them and selects transition 90 to SenseAbove or 92 to SenseBelow. ExecuteTransition answers both
 * by calling AtExit and returning true. It is entered on three indices: 89 from the initial
 * pseudo-state, 91 from SenseAbove and 93 from SenseBelow. Entry and exit pass aNatives to the
 * supervisor.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Lea_0084_0086 : TsmLeaf
    {
        /// <summary>
        /// Two values, the same pair that is handed to NativeEntry and to NativeExit.
        /// </summary>
        int[] aNatives = new int[]{-90,-92};
        public Lea_0084_0086 ( TsmBase oParent ) 
        {
            TsmName = "Idle";
            TsmParent = oParent;
            mNrTransitions = 2;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions [ 0 ] = new TsmTransition ( 90, "( SensorClientPsm >> Outer >> Inner >> Idle ) => ( SensorClientPsm >> Outer >> Inner >> SenseAbove )" );
            mTransitions [ 1 ] = new TsmTransition ( 92, "( SensorClientPsm >> Outer >> Inner >> Idle ) => ( SensorClientPsm >> Outer >> Inner >> SenseBelow )" );
        }
        /// <summary>
        /// Tra_0084_0089, Tra_0084_0091 and Tra_0084_0093 share one body; each entry index keeps
        /// its own method for dispatch.
        /// </summary>
        public void Tra_0084_0089 ( TsmHandler oHandler ) 
        {
            AtEntry ( oHandler );
            Initial ( oHandler );
        }
        public override void Initial ( TsmHandler oHandler ) 
        {
            oHandler.Action = TsmHandlerAction.OK;
        }
        public void Tra_0084_0091 ( TsmHandler oHandler ) 
        {
            AtEntry ( oHandler );
            Initial ( oHandler );
        }
        public void Tra_0084_0093 ( TsmHandler oHandler ) 
        {
            AtEntry ( oHandler );
            Initial ( oHandler );
        }
        public override void AtEntry ( TsmHandler oHandler ) 
        {
            bVisit = true;
            TsmSupervisor.NativeEntry ( oHandler.Owner, aNatives );
        }
        /// <summary>
        /// Overrides AtExit itself rather than AtMyExit as the composite states do, and
        /// ExecuteTransition calls it directly for indices 90 and 92.
        /// </summary>
        public override void AtExit ( TsmHandler oHandler ) 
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
                        case 90: 
                            return TsmProspect.OK;
                        case 92: 
                            return TsmProspect.OK;
                    }
                    break;
            }
            return TsmProspect.NOK;
        }
        /// <summary>
        /// Port 76 is not listed here, so any callback that reaches Idle gets NOK.
        /// </summary>
        public override void ExecuteTrigger ( TsmHandler oHandler ) 
        {
            switch ( oHandler.Trigger.PortId ) 
            {
                case TsmClass.NativePortId: 
                    switch ( oHandler.Trigger.Command ) 
                    {
                        case 90: 
                            // The recorded text is the constructor's label for transition 90
                            // followed by the native action after #.
                            TsmRecorder.AddNative ( "( SensorClientPsm >> Outer >> Inner >> Idle ) => ( SensorClientPsm >> Outer >> Inner >> SenseAbove ) # SignalAbove( Target );" );
                            oHandler.Action = TsmHandlerAction.TRANSITION;
                            oHandler.Index = 90;
                            oHandler.bTaken = true;
                            mTransitions[0].bVisit = true;
                            return;
                        case 92: 
                            TsmRecorder.AddNative ( "( SensorClientPsm >> Outer >> Inner >> Idle ) => ( SensorClientPsm >> Outer >> Inner >> SenseBelow ) # SignalBelow( Target );" );
                            oHandler.Action = TsmHandlerAction.TRANSITION;
                            oHandler.Index = 92;
                            oHandler.bTaken = true;
                            mTransitions[1].bVisit = true;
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
                case 89: 
                    Tra_0084_0089 ( oHandler );
                    break;
                case 90: 
                    // The exit runs in the source before bExit is returned. The region's own case
                    // for the same index runs Function_1051 (for 90) or Function_1052 (for 92) and
                    // makes the sense state current.
                    AtExit ( oHandler );
                    bExit = true;
                    break;
                case 92: 
                    AtExit ( oHandler );
                    bExit = true;
                    break;
                case 91: 
                    Tra_0084_0091 ( oHandler );
                    break;
                case 93: 
                    Tra_0084_0093 ( oHandler );
                    break;
                // An index this leaf neither leaves nor enters on throws, which exposes a mismatch
                // between these cases and the region's.
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
