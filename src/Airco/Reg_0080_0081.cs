/*
 * Region inside Outer that switches between Inner and Stopping. Initial clears mbFinal, sets
 * Action ENTER and runs the initial pseudo-state. After that, each transition index it dispatches
 * (95 and 97 to Inner, 96 to Stopping) sets mCurrentState to the target and hands the same handler
 * on to it. Its ExecuteTransition never reports an exit.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Reg_0080_0081 : TsmRegion
    {
        Ini_0081_0082 oIni_0081_0082;
        Com_0081_0083 oCom_0081_0083;
        Lea_0081_0094 oLea_0081_0094;
        public Reg_0080_0081 ( TsmBase oParent ) 
        {
            TsmName = "";
            TsmParent = oParent;
            oIni_0081_0082 = new Ini_0081_0082 ( this );
            oCom_0081_0083 = new Com_0081_0083 ( this );
            oLea_0081_0094 = new Lea_0081_0094 ( this );
            // mStates holds the initial pseudo-state, Inner and Stopping in that order, and
            // mNrStates must match the array length.
            mNrStates = 3;
            mStates = new TsmState[mNrStates];
            mStates[0] = oIni_0081_0082;
            mStates[1] = oCom_0081_0083;
            mStates[2] = oLea_0081_0094;
        }
        public override void Initial ( TsmHandler oHandler ) 
        {
            mbFinal = false;
            oHandler.Action = TsmHandlerAction.ENTER;
            oIni_0081_0082.ExecuteHandler ( oHandler );
        }
        public void Tra_0081_0095 ( TsmHandler oHandler ) 
        {
            mCurrentState = oCom_0081_0083;
            mCurrentState.ExecuteHandler ( oHandler );
        }
        /// <summary>
        /// The owner's Function_1050 runs before Stopping becomes current and before the handler is
        /// passed to it. The cast throws if Owner is another type.
        /// </summary>
        public void Tra_0081_0096 ( TsmHandler oHandler ) 
        {
            ((Cla_0074_0075)oHandler.Owner).Function_1050( oHandler );
            mCurrentState = oLea_0081_0094;
            mCurrentState.ExecuteHandler ( oHandler );
        }
        public void Tra_0081_0097 ( TsmHandler oHandler ) 
        {
            mCurrentState = oCom_0081_0083;
            mCurrentState.ExecuteHandler ( oHandler );
        }
        /// <summary>
        /// Accepts the union of what its states accept: native 96 from Inner, native 90 and 92 from
        /// Idle two levels down, and port 76 commands 10 to 12 from the sense states and Stopping.
        /// </summary>
        public override TsmProspect GetProspect ( int PortId, int Command ) 
        {
            switch ( PortId ) 
            {
                case TsmClass.NativePortId: 
                    switch ( Command ) 
                    {
                        case 96: 
                            return TsmProspect.OK;
                        case 90: 
                            return TsmProspect.OK;
                        case 92: 
                            return TsmProspect.OK;
                    }
                    break;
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
        public override bool ExecuteTransition ( TsmHandler oHandler ) 
        {
            bool bExit = false;
            switch ( oHandler.Index ) 
            {
                case 95: 
                    Tra_0081_0095 ( oHandler );
                    break;
                case 96: 
                    Tra_0081_0096 ( oHandler );
                    break;
                case 97: 
                    Tra_0081_0097 ( oHandler );
                    break;
                // Indices of the nested region (89 to 93) and of Outer (98, 101) are not
                // dispatched here and would throw.
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
