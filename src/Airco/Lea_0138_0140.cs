/*
 * Leaf state "Idle" of the cooler server machine. Transition 144 from the initial state and
 * transition 143 from Busy both enter it, marking it visited and reporting OK each time. It
 * accepts only Start, which arrives as command 17 on port 136, and answers by requesting
 * transition 142 to Busy. Any other trigger sets the handler action to NOK.
 */
using System;
using System.Linq;
using TsmRTE;
using Airco;
namespace Airco
{
     public class Lea_0138_0140 : TsmLeaf {
         public Lea_0138_0140 ( TsmBase oParent ) {
             TsmName = "Idle";
             TsmParent = oParent;
        
             mNrTransitions = 1;
             mTransitions = new TsmTransition[mNrTransitions];
             mTransitions[0] = new TsmTransition(142, "( CoolerServerPsm >> Idle ) => ( CoolerServerPsm >> Busy ) : Start");

        }
     public void Tra_0138_0144 ( TsmHandler oHandler ) {
         AtEntry( oHandler );
         Initial( oHandler );
     }
     public override void Initial ( TsmHandler oHandler ) {
         oHandler.Action = TsmHandlerAction.OK;
        
     }
     /// <summary>
     /// Index 142 leads to Busy; the region's case for 142 makes Busy current.
     /// </summary>
     public void Port___Start ( TsmHandler oHandler ) {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index = 142;
         oHandler.bTaken = true;
         mTransitions[0].bVisit = true;
        
     }
     public void Tra_0138_0143 ( TsmHandler oHandler ) {
         AtEntry( oHandler );
         Initial( oHandler );
     }
     public override void AtEntry ( TsmHandler oHandler ) {
         bVisit = true;
     }
     /// <summary>
     /// Command 18 (Stop) returns NOK here; only Busy accepts it.
     /// </summary>
     public  override TsmProspect GetProspect ( int PortId, int Command ) {  
     switch ( PortId ){ 
         case 136:

         if ( Command == 17 ) 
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
             case 17:
                 Port___Start(oHandler);
                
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
     /// Entering indexes 144 and 143 run the entry path. Index 142, which leaves Idle, returns
     /// true.
     /// </summary>
     public  override bool ExecuteTransition ( TsmHandler oHandler ) {  bool Result = false;
     switch ( oHandler.Index ) {
         case 144:
             Tra_0138_0144( oHandler );
             break;
         case 142:
             Result = true;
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
     } // Lea_0138_0140
}
