/*
 * Initial pseudo-state of the sensor server's Outer region. Initial tells the handler to take
 * transition 129 to Get with no guard and marks that transition visited. ExecuteTransition returns
 * true for 129, the one transition leaving it, and throws for any other index.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
     public class Ini_0125_0126 : TsmPseudo {
         public Ini_0125_0126 ( TsmBase oParent ) {
             TsmName = "InitialState";
             TsmParent = oParent;
        
             mNrTransitions = 1;
             mTransitions = new TsmTransition[mNrTransitions];
             mTransitions[0] = new TsmTransition(129, "( SensorServerPsm >> Outer >> InitialState ) => ( SensorServerPsm >> Outer >> Get )");

        }
     public override void Initial ( TsmHandler oHandler ) {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index = 129;
         mTransitions[0].bVisit = true;
        
     }
     public override void AtEntry ( TsmHandler oHandler ) {
         bVisit = true;
     }
     public  override bool ExecuteTransition ( TsmHandler oHandler ) {  bool Result = false;
     switch ( oHandler.Index ) {
         case 129:
             Result = true;
             break;
         default:
             throw new TsmException("Unknown Index " + oHandler.Index);
             break;
        }

     return Result;
     }
     } // Ini_0125_0126
}
