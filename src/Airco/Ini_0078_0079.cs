/*
 * Top-level initial pseudo-state. Initial requests transition 101 to Outer, and ExecuteTransition
 * leaves on that index by returning true; Com_0078_0080 then handles the same index by entering
 * itself. Any other index throws.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Ini_0078_0079 : TsmPseudo
    {
        public Ini_0078_0079 ( TsmBase oParent ) 
        {
            TsmName = "InitialState";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions [ 0 ] = new TsmTransition ( 101, "( SensorClientPsm >> InitialState ) => ( SensorClientPsm >> Outer )" );
        }
        public override void Initial ( TsmHandler oHandler ) 
        {
            // Unlike the port handlers, this leaves bTaken untouched.
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 101;
            mTransitions [ 0 ].bVisit = true;
        }
        public override void AtEntry ( TsmHandler oHandler ) 
        {
            bVisit = true;
        }
        /// <summary>
        /// Only index 101 is legal, because this pseudo-state has no incoming transitions.
        /// </summary>
        public override bool ExecuteTransition ( TsmHandler oHandler ) 
        {
            bool bExit = false;
            switch ( oHandler.Index ) 
            {
                case 101: 
                    bExit = true;
                    break;
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
