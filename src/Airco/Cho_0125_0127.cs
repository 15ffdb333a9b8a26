/*
 * Implements the choice pseudo-state of the sensor server's Outer region. Transition 130 from Get
 * enters it by running AtEntry and then Initial. Initial asks TsmSupervisor.ChoiceOK to pick guard
 * 1 ("cold", transition 131) or guard 2 ("else", transition 132) and writes the chosen index into
 * the handler. The region then runs that index, which stores a temperature result and returns
 * control to Get.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
     public class Cho_0125_0127 : TsmPseudo {
         /// <summary>
         /// Count of guarded branches passed to each ChoiceOK call; it equals mNrTransitions set in
         /// the constructor.
         /// </summary>
         int MaxNrChoices = 2;
         public Cho_0125_0127 ( TsmBase oParent ) {
             TsmName = "ChoiceState";
             TsmParent = oParent;
        
             mNrTransitions = 2;
             mTransitions = new TsmTransition[mNrTransitions];
             mTransitions[0] = new TsmTransition(131, "( SensorServerPsm >> Outer >> ChoiceState ) => ( SensorServerPsm >> Outer >> Get )");
             mTransitions[1] = new TsmTransition(132, "( SensorServerPsm >> Outer >> ChoiceState ) => ( SensorServerPsm >> Outer >> Get )");

        }
     public override void Initial ( TsmHandler oHandler ) {
         // Guards are tried in order, so "cold" wins whenever ChoiceOK accepts it. If neither call
         // returns true, the handler's Action and Index are left as they were.
         if ( TsmSupervisor.ChoiceOK( MaxNrChoices, 1, "cold" ) ) {
             oHandler.Action = TsmHandlerAction.TRANSITION;
             oHandler.Index = 131;
             mTransitions[0].bVisit = true;
         }
        else 
        if ( TsmSupervisor.ChoiceOK( MaxNrChoices, 2, "else" ) ) {
             oHandler.Action = TsmHandlerAction.TRANSITION;
             oHandler.Index = 132;
             mTransitions[1].bVisit = true;
         }
        
     }
     public void Tra_0125_0130 ( TsmHandler oHandler ) {
         AtEntry( oHandler );
         Initial( oHandler );
     }
     public override void AtEntry ( TsmHandler oHandler ) {
         bVisit = true;
     }
     /// <summary>
     /// Returns true only for 131 and 132, the two transitions leaving this state. Index 130
     /// arrives here and enters the state, and any other index throws.
     /// </summary>
     public  override bool ExecuteTransition ( TsmHandler oHandler ) {  bool Result = false;
     switch ( oHandler.Index ) {
         case 131:
             Result = true;
             break;
         case 132:
             Result = true;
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
     } // Cho_0125_0127
}
