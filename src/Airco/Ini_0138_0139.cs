/*
 * Initial pseudo-state of the cooler server machine. Initial tells the handler to take transition
 * 144 to Idle with no guard and marks it visited. ExecuteTransition returns true for 144, the one
 * transition leaving it, and throws for any other index.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
     public class Ini_0138_0139 : TsmPseudo {
         public Ini_0138_0139 ( TsmBase oParent ) {
             TsmName = "InitialState";
             TsmParent = oParent;
        
             mNrTransitions = 1;
             mTransitions = new TsmTransition[mNrTransitions];
             mTransitions[0] = new TsmTransition(144, "( CoolerServerPsm >> InitialState ) => ( CoolerServerPsm >> Idle )");

        }
     public override void Initial ( TsmHandler oHandler ) {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index = 144;
         mTransitions[0].bVisit = true;
        
     }
     public override void AtEntry ( TsmHandler oHandler ) {
         bVisit = true;
     }
     public  override bool ExecuteTransition ( TsmHandler oHandler ) {  bool Result = false;
     switch ( oHandler.Index ) {
         case 144:
             Result = true;
             break;
         default:
             throw new TsmException("Unknown Index " + oHandler.Index);
             break;
        }

     return Result;
     }
     } // Ini_0138_0139
}
