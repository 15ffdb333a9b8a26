/*
 * Initial pseudo-state of the region inside Outer. Reg_0080_0081.Initial hands it the handler with
 * Action ENTER, and Initial then asks for transition 95. ExecuteTransition returns true on 95, and
 * the region makes Inner current.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Ini_0081_0082 : TsmPseudo
    {
        public Ini_0081_0082 ( TsmBase oParent ) 
        {
            TsmName = "InitialState";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions [ 0 ] = new TsmTransition ( 95, "( SensorClientPsm >> Outer >> InitialState ) => ( SensorClientPsm >> Outer >> Inner )" );
        }
        public override void Initial ( TsmHandler oHandler ) 
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            // Index 95 must match the id in the constructor and the case 95 in both Reg_0080_0081
            // and Com_0081_0083.
            oHandler.Index = 95;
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
                case 95: 
                    bExit = true;
                    break;
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
