/*
 * Stopping leaf, reached from Inner by native command 96, which waits for callbacks on port 76.
 * Commands 10 and 11 (CbAbove, CbBelow) become self-transitions 99 and 100 that only mark the
 * handler taken and OK, so they are absorbed without leaving. Command 12 (CbStopped) becomes
 * transition 97, for which ExecuteTransition returns true, and the region moves back to Inner.
 * GetProspect and ExecuteTrigger must list the same port and commands.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Lea_0081_0094 : TsmLeaf
    {
        public Lea_0081_0094 ( TsmBase oParent ) 
        {
            TsmName = "Stopping";
            TsmParent = oParent;
            // Three outgoing transitions; array positions 0 to 2 are the ones the Port handlers
            // mark as visited.
            mNrTransitions = 3;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions [ 0 ] = new TsmTransition ( 99, "( SensorClientPsm >> Outer >> Stopping ) => ( SensorClientPsm >> Outer >> Stopping ) : CbAbove" );
            mTransitions [ 1 ] = new TsmTransition ( 100, "( SensorClientPsm >> Outer >> Stopping ) => ( SensorClientPsm >> Outer >> Stopping ) : CbBelow" );
            mTransitions [ 2 ] = new TsmTransition ( 97, "( SensorClientPsm >> Outer >> Stopping ) => ( SensorClientPsm >> Outer >> Inner ) : CbStopped" );
        }
        /// <summary>
        /// A leaf has nothing to start, so entering it just reports OK.
        /// </summary>
        public override void Initial ( TsmHandler oHandler ) 
        {
            oHandler.Action = TsmHandlerAction.OK;
        }
        /// <summary>
        /// Entry for index 96, the arrival from Inner.
        /// </summary>
        public void Tra_0081_0096 ( TsmHandler oHandler ) 
        {
            AtEntry ( oHandler );
            Initial ( oHandler );
        }
        /// <summary>
        /// Effect of self-transition 99: it does nothing but mark the handler taken and OK, so a
        /// CbAbove arriving here is consumed instead of refused.
        /// </summary>
        public void Tra_0081_0099 ( TsmHandler oHandler ) 
        {
            oHandler.bTaken = true;
            oHandler.Action = TsmHandlerAction.OK;
        }
        /// <summary>
        /// Maps CbAbove to index 99 and marks transition 0 as visited; ExecuteTransition then
        /// routes 99 to Tra_0081_0099.
        /// </summary>
        public void Port___CbAbove ( TsmHandler oHandler ) 
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 99;
            oHandler.bTaken = true;
            mTransitions[0].bVisit = true;
        }
        public void Tra_0081_0100 ( TsmHandler oHandler ) 
        {
            oHandler.bTaken = true;
            oHandler.Action = TsmHandlerAction.OK;
        }
        public void Port___CbBelow ( TsmHandler oHandler ) 
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 100;
            oHandler.bTaken = true;
            mTransitions[1].bVisit = true;
        }
        /// <summary>
        /// CbStopped is the only callback that leads out of Stopping.
        /// </summary>
        public void Port___CbStopped ( TsmHandler oHandler ) 
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 97;
            oHandler.bTaken = true;
            mTransitions[2].bVisit = true;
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
                        case 11: 
                            return TsmProspect.OK;
                        case 12: 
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
                        case 11: 
                            Port___CbBelow ( oHandler );
                            break;
                        case 12: 
                            Port___CbStopped ( oHandler );
                            break;
                        // An unlisted command on port 76 gets NOK inside this switch; any other
                        // port reaches the NOK after it.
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
                case 96: 
                    Tra_0081_0096 ( oHandler );
                    break;
                case 99: 
                    Tra_0081_0099 ( oHandler );
                    break;
                case 100: 
                    Tra_0081_0100 ( oHandler );
                    break;
                // Leaving for Inner returns true without calling AtExit, unlike Idle.
                case 97: 
                    bExit = true;
                    break;
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
