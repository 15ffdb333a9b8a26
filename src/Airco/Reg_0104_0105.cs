/*
 * Top region of the sensor server machine, holding the initial pseudo-state and the Outer
 * composite. Initial clears the final flag and sends an ENTER handler to the initial pseudo-state.
 * Transition 133 then makes Outer current and hands it the handler, and Outer's case for 133
 * enters it. GetProspect answers for the whole region by listing the commands accepted across it.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
    public class Reg_0104_0105 : TsmRegion {
        private Ini_0105_0106 oIni_0105_0106;
        private Com_0105_0107 oCom_0105_0107;
        public Reg_0104_0105 ( TsmBase oParent ) {
        TsmName = "";
        TsmParent = oParent;

            oIni_0105_0106 = new Ini_0105_0106( this );
            oCom_0105_0107 = new Com_0105_0107( this );

        mNrStates = 2;
        mStates = new TsmState[mNrStates];
        mStates[0] = oIni_0105_0106;
        mStates[1] = oCom_0105_0107;

        }
    public override void Initial ( TsmHandler oHandler ) {
        mbFinal = false;
        oHandler.Action = TsmHandlerAction.ENTER;
        oIni_0105_0106.ExecuteHandler( oHandler );
    }
    public void Tra_0105_0133 ( TsmHandler oHandler ) {
        mCurrentState = oCom_0105_0107;
        mCurrentState.ExecuteHandler( oHandler );
    }
    /// <summary>
    /// Accepts commands 118, 120 and 124 on the native port, and 13 to 16 on port 103; every other
    /// pair is NOK. For example, port 103 with command 14 is OK here, while Get alone accepts only
    /// 13.
    /// </summary>
    public override TsmProspect GetProspect ( int PortId, int Command ) {  
    switch ( PortId ){ 
        case TsmClass.NativePortId:
        switch ( Command ){ 
            case 118:
                return TsmProspect.OK;


            break;
            case 120:
                return TsmProspect.OK;


            break;
            case 124:
                return TsmProspect.OK;


            break;
            default:


            break;
           } 

        break;
        case 103:
        switch ( Command ){ 
            case 13:
                return TsmProspect.OK;


            break;
            case 14:
                return TsmProspect.OK;


            break;
            case 15:
                return TsmProspect.OK;


            break;
            case 16:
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
    /// Index 133 is the only transition this region routes, and its Result stays false.
    /// </summary>
    public  override bool ExecuteTransition ( TsmHandler oHandler ) {  bool Result = false;
    switch ( oHandler.Index ) {
        case 133:
            Tra_0105_0133( oHandler );
            break;
        default:
            throw new TsmException("Unknown Index " + oHandler.Index);
            break;
       }

    return Result;
    }
    } // Reg_0104_0105
}
