/*
 * Region inside Inner that moves among Idle, SenseAbove and SenseBelow. Initial clears mbFinal,
 * sets Action ENTER and runs the initial pseudo-state. Each index dispatched after that sets
 * mCurrentState to the target leaf and passes the handler on: 89, 91 and 93 go to Idle, 90 to
 * SenseAbove and 92 to SenseBelow. The two moves away from Idle first call a function on the
 * owner. ExecuteTransition never reports an exit.
 */
using System;
using TsmRTE;

namespace Airco
{
    public class Reg_0083_0084 : TsmRegion
    {
        Ini_0084_0085 oIni_0084_0085;
        Lea_0084_0086 oLea_0084_0086;
        Lea_0084_0087 oLea_0084_0087;
        Lea_0084_0088 oLea_0084_0088;
        public Reg_0083_0084 ( TsmBase oParent ) 
        {
            TsmName = "";
            TsmParent = oParent;
            oIni_0084_0085 = new Ini_0084_0085 ( this );
            oLea_0084_0086 = new Lea_0084_0086 ( this );
            oLea_0084_0087 = new Lea_0084_0087 ( this );
            oLea_0084_0088 = new Lea_0084_0088 ( this );
            // mStates holds the initial pseudo-state, Idle, SenseAbove and SenseBelow in that
            // order.
            mNrStates = 4;
            mStates = new TsmState[mNrStates];
            mStates[0] = oIni_0084_0085;
            mStates[1] = oLea_0084_0086;
            mStates[2] = oLea_0084_0087;
            mStates[3] = oLea_0084_0088;
        }
        public override void Initial ( TsmHandler oHandler ) 
        {
            mbFinal = false;
            oHandler.Action = TsmHandlerAction.ENTER;
            oIni_0084_0085.ExecuteHandler ( oHandler );
        }
        public void Tra_0084_0089 ( TsmHandler oHandler ) 
        {
            mCurrentState = oLea_0084_0086;
            mCurrentState.ExecuteHandler ( oHandler );
        }
        /// <summary>
        /// The owner's Function_1051 runs before SenseAbove becomes current, and Function_1052
        /// plays the same part for 92. Both casts throw if Owner is not a Cla_0074_0075.
        /// </summary>
        public void Tra_0084_0090 ( TsmHandler oHandler ) 
        {
            ((Cla_0074_0075)oHandler.Owner).Function_1051( oHandler );
            mCurrentState = oLea_0084_0087;
            mCurrentState.ExecuteHandler ( oHandler );
        }
        public void Tra_0084_0092 ( TsmHandler oHandler ) 
        {
            ((Cla_0074_0075)oHandler.Owner).Function_1052( oHandler );
            mCurrentState = oLea_0084_0088;
            mCurrentState.ExecuteHandler ( oHandler );
        }
        /// <summary>
        /// The returns 91 and 93 land on Idle just like the initial 89, so Idle is re-entered each
        /// time and its native entry runs again.
        /// </summary>
        public void Tra_0084_0091 ( TsmHandler oHandler ) 
        {
            mCurrentState = oLea_0084_0086;
            mCurrentState.ExecuteHandler ( oHandler );
        }
        public void Tra_0084_0093 ( TsmHandler oHandler ) 
        {
            mCurrentState = oLea_0084_0086;
            mCurrentState.ExecuteHandler ( oHandler );
        }
        /// <summary>
        /// Union of its leaves: native 90 and 92 from Idle, port 76 command 10 from SenseAbove and
        /// command 11 from SenseBelow. Command 12 is absent here; Stopping in the outer region
        /// accepts it.
        /// </summary>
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
                case 76: 
                    switch ( Command ) 
                    {
                        case 10: 
                            return TsmProspect.OK;
                        case 11: 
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
                case 89: 
                    Tra_0084_0089 ( oHandler );
                    break;
                case 90: 
                    Tra_0084_0090 ( oHandler );
                    break;
                case 92: 
                    Tra_0084_0092 ( oHandler );
                    break;
                case 91: 
                    Tra_0084_0091 ( oHandler );
                    break;
                case 93: 
                    Tra_0084_0093 ( oHandler );
                    break;
                // Inner's exit index 96 is dispatched by the outer region, not here, and would
                // throw.
                default: 
                    throw new TsmException ( "Unknown Index "+oHandler.Index );
            }
            return bExit;
        }
    }
    
}
