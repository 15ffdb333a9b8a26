/*
 * Region of Outer that serves temperature requests, holding an initial pseudo-state, a choice and
 * the Get leaf. Each transition method sets mCurrentState to the target and passes the handler on;
 * 131 and 132 first run an owner action that writes the return value. Trace: a GetTemperature call
 * in Get yields index 130, and the choice becomes current. It picks 131 (result 16) or 132 (result
 * 24), and Get becomes current again.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
    public class Reg_0107_0125 : TsmRegion {
        private Ini_0125_0126 oIni_0125_0126;
        private Cho_0125_0127 oCho_0125_0127;
        private Lea_0125_0128 oLea_0125_0128;
        public Reg_0107_0125 ( TsmBase oParent ) {
        TsmName = "";
        TsmParent = oParent;

            oIni_0125_0126 = new Ini_0125_0126( this );
            oCho_0125_0127 = new Cho_0125_0127( this );
            oLea_0125_0128 = new Lea_0125_0128( this );

        mNrStates = 3;
        mStates = new TsmState[mNrStates];
        mStates[0] = oIni_0125_0126;
        mStates[1] = oCho_0125_0127;
        mStates[2] = oLea_0125_0128;

        }
    public override void Initial ( TsmHandler oHandler ) {
        mbFinal = false;
        oHandler.Action = TsmHandlerAction.ENTER;
        oIni_0125_0126.ExecuteHandler( oHandler );
    }
    public void Tra_0125_0129 ( TsmHandler oHandler ) {
        mCurrentState = oLea_0125_0128;
        mCurrentState.ExecuteHandler( oHandler );
    }

    /// <summary>
    /// The owner must be a Cla_0074_0102. The action runs before Get becomes current, so the result
    /// is written while leaving the choice.
    /// </summary>
    public void Tra_0125_0131 ( TsmHandler oHandler ) {
        ((Cla_0074_0102) oHandler.Owner ). Function_1007( oHandler );
        mCurrentState = oLea_0125_0128;
        mCurrentState.ExecuteHandler( oHandler );
    }

    public void Tra_0125_0132 ( TsmHandler oHandler ) {
        ((Cla_0074_0102) oHandler.Owner ). Function_1009( oHandler );
        mCurrentState = oLea_0125_0128;
        mCurrentState.ExecuteHandler( oHandler );
    }

    public void Tra_0125_0130 ( TsmHandler oHandler ) {
        mCurrentState = oCho_0125_0127;
        mCurrentState.ExecuteHandler( oHandler );
    }
    /// <summary>
    /// Only port 103 with command 13 is accepted, matching Get, the one leaf here that handles a
    /// trigger.
    /// </summary>
    public override TsmProspect GetProspect ( int PortId, int Command ) {  
    switch ( PortId ){ 
        case 103:

        if ( Command == 13 ) 
        {
            return TsmProspect.OK;
        }
        
        break;
       }

    return TsmProspect.NOK;
    }
    /// <summary>
    /// Index 130 makes the choice current. The choice's Initial then sets 131 or 132 on the same
    /// handler.
    /// </summary>
    public  override bool ExecuteTransition ( TsmHandler oHandler ) {  bool Result = false;
    switch ( oHandler.Index ) {
        case 129:
            Tra_0125_0129( oHandler );
            break;
        case 131:
            Tra_0125_0131( oHandler );
            break;
        case 132:
            Tra_0125_0132( oHandler );
            break;
        case 130:
            Tra_0125_0130( oHandler );
            break;
        default:
            throw new TsmException("Unknown Index " + oHandler.Index);
            break;
       }

    return Result;
    }
       } // Reg_0107_0125
}
