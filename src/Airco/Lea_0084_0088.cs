/*
 * SenseBelow leaf, entered on index 92 from Idle. It waits only for port 76 command 11 (CbBelow),
 * which becomes transition 93 back to Idle, and ExecuteTransition returns true for 93 without
 * calling AtExit. GetProspect and ExecuteTrigger accept the same single pair, so command 10 or 12
 * arriving here yields NOK.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Lea_0084_0088 : TsmLeaf
    {
        public Lea_0084_0088 ( TsmBase oParent ) 
        {
            TsmName = "SenseBelow";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions [ 0 ] = new TsmTransition ( 93, "( SensorClientPsm >> Outer >> Inner >> SenseBelow ) => ( SensorClientPsm >> Outer >> Inner >> Idle ) : CbBelow" );
        }
        public override void Initial ( TsmHandler oHandler ) 
        {
            // A leaf with nothing to start, so entering it reports OK.
            oHandler.Action = TsmHandlerAction.OK;
        }
        /// <summary>
        /// Entry for index 92; in Reg_0083_0084 the same index first calls Function_1052 and then
        /// makes this state current.
        /// </summary>
        public void Tra_0084_0092 ( TsmHandler oHandler ) 
        {
            AtEntry ( oHandler );
            Initial ( oHandler );
        }
        /// <summary>
        /// Sets index 93 and marks transition 0 as visited. For index 93 the region makes Idle
        /// current, and Idle re-enters through Tra_0084_0093.
        /// </summary>
        public void Port___CbBelow ( TsmHandler oHandler ) 
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 93;
            oHandler.bTaken = true;
            mTransitions[0].bVisit = true;
        }
        public override void AtEntry ( TsmHandler oHandler ) 
        {
            bVisit = true;
        }
        public override TsmProspect GetProspect ( int PortId, int Command ) 
        {
            switch ( PortId ) 
            {
                case 76: 
                    switch ( Command ) 
                    {
                        case 11: 
                            return TsmProspect.OK;
                    }
                    break;
            }
            return TsmProspect.NOK;
        }
        public override void ExecuteTrigger ( TsmHandler oHandler ) 
        {
            switch ( oHandler.Trigger.PortId ) 
            {
                case 76: 
                    switch ( oHandler.Trigger.Command ) 
                    {
                        case 11: 
                            Port___CbBelow ( oHandler );
                            break;
                        // Other port 76 commands get NOK inside the switch; other ports reach the
                        // NOK after it.
                        default: 
                            oHandler.Action = TsmHandlerAction.NOK;
                            break;
                    }
                    return;
            }
            oHandler.Action = TsmHandlerAction.NOK;
        }
        public override bool ExecuteTransition ( TsmHandler oHandler ) 
        {
            bool bExit = false;
            switch ( oHandler.Index ) 
            {
                case 92: 
                    Tra_0084_0092 ( oHandler );
                    break;
                // Leaves for Idle by returning true; no exit work is run.
                case 93: 
                    bExit = true;
                    break;
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
