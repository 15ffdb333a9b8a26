/*
 * Leaf state "Get" of the sensor server's Outer region, which waits for GetTemperature calls.
 * Transition 129 from the initial state and transitions 131 or 132 from the choice all enter it;
 * each entry marks it visited and reports OK. A trigger on port 103 with command 13 makes it
 * request transition 130 to the choice state. The choice then picks the temperature answer and
 * brings control back here.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
     public class Lea_0125_0128 : TsmLeaf {
         public Lea_0125_0128 ( TsmBase oParent ) {
             TsmName = "Get";
             TsmParent = oParent;
        
             mNrTransitions = 1;
             mTransitions = new TsmTransition[mNrTransitions];
             mTransitions[0] = new TsmTransition(130, "( SensorServerPsm >> Outer >> Get ) => ( SensorServerPsm >> Outer >> ChoiceState ) : GetTemperature");

        }
     public void Tra_0125_0129 ( TsmHandler oHandler ) {
         AtEntry( oHandler );
         Initial( oHandler );
     }

     public void Tra_0125_0131 ( TsmHandler oHandler ) {
         AtEntry( oHandler );
         Initial( oHandler );
     }

     public void Tra_0125_0132 ( TsmHandler oHandler ) {
         AtEntry( oHandler );
         Initial( oHandler );
     }
     public override void Initial ( TsmHandler oHandler ) {
         oHandler.Action = TsmHandlerAction.OK;
        
     }
     /// <summary>
     /// Sets index 130, the one transition leaving Get, and records that transition as visited.
     /// </summary>
     public void Port___GetTemperature ( TsmHandler oHandler ) {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index = 130;
         oHandler.bTaken = true;
         mTransitions[0].bVisit = true;
        
     }
     public override void AtEntry ( TsmHandler oHandler ) {
         bVisit = true;
     }
     /// <summary>
     /// Accepts only port 103 with command 13; every other pair is NOK.
     /// </summary>
     public  override TsmProspect GetProspect ( int PortId, int Command ) {  
     switch ( PortId ){ 
         case 103:

         if ( Command == 13 ) 
         {
             return TsmProspect.OK;
         }
        
         // Other commands on port 103 fall through to NOK.
         break;
        }

     return TsmProspect.NOK;
     }
     public override void ExecuteTrigger ( TsmHandler oHandler ) {
     // Mirrors GetProspect: port 103 with command 13 requests transition 130, and anything else
     // sets the action to NOK without requesting a transition.
     switch ( oHandler.Trigger.PortId ){ 
         case 103:

         switch ( oHandler.Trigger.Command ){ 
             case 13:
                 Port___GetTemperature(oHandler);
                
             break;
             default:
                 oHandler.Action = TsmHandlerAction.NOK;
                
             break;
            } 
        
         break;
         default:
             oHandler.Action = TsmHandlerAction.NOK;

         return ;
         break;
        }

     return ;
     }
     /// <summary>
     /// The three entering indexes share the same entry path. Index 130, which leaves Get, returns
     /// true.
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
             Result = true;
             break;
         default:
             throw new TsmException("Unknown Index " + oHandler.Index);
             break;
        }

     return Result;
     }
     } // Lea_0125_0128
}
