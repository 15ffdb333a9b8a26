/*
 * The composite state "Outer" of the sensor server machine, holding two regions side by side.
 * Transition 133 is its only entry. The case in ExecuteTransition runs AtEntry, which marks the
 * state visited, then the inherited Initial.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
    public class Com_0105_0107 : TsmCompound {


        private Reg_0107_0108 oReg_0107_0108;
        private Reg_0107_0125 oReg_0107_0125;
        public Com_0105_0107 ( TsmBase oParent ) {
			TsmName = "Outer";
			TsmParent = oParent;
	
			
            oReg_0107_0108 = new Reg_0107_0108( this );
            oReg_0107_0125 = new Reg_0107_0125( this );
            mRegions.Add( oReg_0107_0108 );
            mRegions.Add( oReg_0107_0125 );
			mNrTransitions = 0;
	
		}
	public void Tra_0105_0133 ( TsmHandler oHandler ) {
        AtEntry( oHandler );
        Initial( oHandler );
    }
	public override void AtEntry ( TsmHandler oHandler ) {
        bVisit = true;
    }
	/// <summary>
	/// Result stays false for 133, the only known index; any other index throws.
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
    } // Com_0105_0107
}
