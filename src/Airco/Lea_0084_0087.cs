/*
 * SenseAbove leaf, entered on index 90 from Idle. It waits only for port 76 command 10 (CbAbove),
 * which becomes transition 91 back to Idle, and ExecuteTransition returns true for 91 without
 * calling AtExit. GetProspect and ExecuteTrigger accept the same single pair, so command 11 or 12
 * arriving here yields NOK.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Lea_0084_0087 : TsmLeaf
    {
        public Lea_0084_0087 ( TsmBase oParent ) 
        {
            TsmName = "SenseAbove";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions [ 0 ] = new TsmTransition ( 91, "( SensorClientPsm >> Outer >> Inner >> SenseAbove ) => ( SensorClientPsm >> Outer >> Inner >> Idle ) : CbAbove" );
        }
        public override void Initial ( TsmHandler oHandler ) 
        {
            // A leaf with nothing to start, so entering it reports OK.
            oHandler.Action = TsmHandlerAction.OK;
        }
        /// <summary>
        /// Entry for index 90; in Reg_0083_0084 the same index first calls Function_1051 and then
        /// makes this state current.
        /// </summary>
        public void Tra_0084_0090 ( TsmHandler oHandler ) 
        {
            AtEntry ( oHandler );
            Initial ( oHandler );
        }
        /// <summary>
        /// Sets index 91 and marks transition 0 as visited. For index 91 the region makes Idle
        /// current, and Idle re-enters through Tra_0084_0091.
        /// </summary>
        public void Port___CbAbove ( TsmHandler oHandler ) 
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 91;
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
                        case 10: 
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
                        case 10: 
                            Port___CbAbove ( oHandler );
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
                case 90: 
                    Tra_0084_0090 ( oHandler );
                    break;
                // Leaves for Idle by returning true; no exit work is run.
                case 91: 
                    bExit = true;
                    break;
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
