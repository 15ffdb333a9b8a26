/*
 * Leaf state "Busy" of the cooler server machine, reached from Idle by transition 142 on Start. It
 * accepts only Stop, command 18 on port 136, and answers by requesting transition 143 back to
 * Idle. Any other trigger, including another Start, sets the handler action to NOK.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
     public class Lea_0138_0141 : TsmLeaf {
         public Lea_0138_0141 ( TsmBase oParent ) {
             TsmName = "Busy";
             TsmParent = oParent;
        
             mNrTransitions = 1;
             mTransitions = new TsmTransition[mNrTransitions];
             mTransitions[0] = new TsmTransition(143, "( CoolerServerPsm >> Busy ) => ( CoolerServerPsm >> Idle ) : Stop");

        }
     public override void Initial ( TsmHandler oHandler ) {
         oHandler.Action = TsmHandlerAction.OK;
        
     }
     public void Tra_0138_0142 ( TsmHandler oHandler ) {
         AtEntry( oHandler );
         Initial( oHandler );
     }
     /// <summary>
     /// Index 143 leads back to Idle; the region's case for 143 makes Idle current again.
     /// </summary>
     public void Port___Stop ( TsmHandler oHandler ) {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index = 143;
         oHandler.bTaken = true;
         mTransitions[0].bVisit = true;
        
     }
     public override void AtEntry ( TsmHandler oHandler ) {
         bVisit = true;
     }
     /// <summary>
     /// Only command 18 on port 136 is OK; command 17 on the same port is NOK while Busy.
     /// </summary>
     public  override TsmProspect GetProspect ( int PortId, int Command ) {  
     switch ( PortId ){ 
         case 136:

         if ( Command == 18 ) 
         {
             return TsmProspect.OK;
         }
        
         break;
        }

     return TsmProspect.NOK;
     }
     public override void ExecuteTrigger ( TsmHandler oHandler ) {
     switch ( oHandler.Trigger.PortId ){ 
         case 136:

         switch ( oHandler.Trigger.Command ){ 
             case 18:
                 Port___Stop(oHandler);
                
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
     /// Index 142 enters this state, and 143 leaves it and returns true; any other index throws.
     /// </summary>
     public  override bool ExecuteTransition ( TsmHandler oHandler ) {  bool Result = false;
     switch ( oHandler.Index ) {
         case 142:
             Tra_0138_0142( oHandler );
             break;
         case 143:
             Result = true;
             break;
         default:
             throw new TsmException("Unknown Index " + oHandler.Index);
             break;
        }

     return Result;
     }
     } // Lea_0138_0141
}
