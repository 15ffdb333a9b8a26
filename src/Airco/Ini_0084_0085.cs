/*
 * Initial pseudo-state of the region inside Inner, started by Reg_0083_0084.Initial. It requests
 * transition 89, after which the region makes Idle current and Idle enters itself on the same
 * index. It has no incoming transitions, so any index other than 89 throws.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Ini_0084_0085 : TsmPseudo
    {
        public Ini_0084_0085 ( TsmBase oParent ) 
        {
            TsmName = "InitialState";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions [ 0 ] = new TsmTransition ( 89, "( SensorClientPsm >> Outer >> Inner >> InitialState ) => ( SensorClientPsm >> Outer >> Inner >> Idle )" );
        }
        public override void Initial ( TsmHandler oHandler ) 
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            // Index 89 is the value that Reg_0083_0084 and Lea_0084_0086 both dispatch to enter
            // Idle.
            oHandler.Index = 89;
            mTransitions [ 0 ].bVisit = true;
        }
        public override void AtEntry ( TsmHandler oHandler ) 
        {
            bVisit = true;
        }
        public override bool ExecuteTransition ( TsmHandler oHandler ) 
        {
            bool bExit = false;
            switch ( oHandler.Index ) 
            {
                case 89: 
                    bExit = true;
                    break;
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
