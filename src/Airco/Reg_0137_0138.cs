/*
 * Region of the cooler server machine, cycling between Idle and Busy. Initial clears the final
 * flag and enters the initial pseudo-state, which requests transition 144 to Idle. Transition 142
 * (Start) makes Busy current and 143 (Stop) makes Idle current again, each by setting
 * mCurrentState and passing the handler to that state. None of these transitions runs an action.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
    public class Reg_0137_0138 : TsmRegion {
        private Ini_0138_0139 oIni_0138_0139;
        private Lea_0138_0140 oLea_0138_0140;
        private Lea_0138_0141 oLea_0138_0141;
        public Reg_0137_0138 ( TsmBase oParent ) {
        TsmName = "";
        TsmParent = oParent;

            oIni_0138_0139 = new Ini_0138_0139( this );
            oLea_0138_0140 = new Lea_0138_0140( this );
            oLea_0138_0141 = new Lea_0138_0141( this );

        mNrStates = 3;
        mStates = new TsmState[mNrStates];
        mStates[0] = oIni_0138_0139;
        mStates[1] = oLea_0138_0140;
        mStates[2] = oLea_0138_0141;

        }
    public override void Initial ( TsmHandler oHandler ) {
        mbFinal = false;
        oHandler.Action = TsmHandlerAction.ENTER;
        oIni_0138_0139.ExecuteHandler( oHandler );
    }
    public void Tra_0138_0144 ( TsmHandler oHandler ) {
        mCurrentState = oLea_0138_0140;
        mCurrentState.ExecuteHandler( oHandler );
    }

    public void Tra_0138_0142 ( TsmHandler oHandler ) {
        mCurrentState = oLea_0138_0141;
        mCurrentState.ExecuteHandler( oHandler );
    }

    public void Tra_0138_0143 ( TsmHandler oHandler ) {
        mCurrentState = oLea_0138_0140;
        mCurrentState.ExecuteHandler( oHandler );
    }
    /// <summary>
    /// Accepts commands 17 and 18 on port 136 at region level, though each leaf accepts only one of
    /// them: 17 in Idle, 18 in Busy.
    /// </summary>
    public override TsmProspect GetProspect ( int PortId, int Command ) {  
    switch ( PortId ){ 
        case 136:
        switch ( Command ){ 
            case 17:
                return TsmProspect.OK;


            break;
            case 18:
                return TsmProspect.OK;


            break;
            default:


            break;
           } 

        break;
       }
    return TsmProspect.NOK;
    }
    /// <summary>
    /// Result stays false for the three known indexes; any other index throws.
    /// </summary>
    public  override bool ExecuteTransition ( TsmHandler oHandler ) {  bool Result = false;
    switch ( oHandler.Index ) {
        case 144:
            Tra_0138_0144( oHandler );
            break;
        case 142:
            Tra_0138_0142( oHandler );
            break;
        case 143:
            Tra_0138_0143( oHandler );
            break;
        default:
            throw new TsmException("Unknown Index " + oHandler.Index);
            break;
       }

    return Result;
    }
       } // Reg_0137_0138
}
