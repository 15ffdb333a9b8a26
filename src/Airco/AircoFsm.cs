/*
 * Holds the state objects of AircoFsm and its cooling and stopping sub-machines for the TsmRTE
 * runtime: initial pseudo states, connection exit points, final states and the Wait leaf. Objects
 * register their outgoing transitions under numeric indices in the constructor, report an index
 * through the handler from Initial or from a trigger method, and answer ExecuteTransition for the
 * indices they take part in. When two classes share an index, the source returns true from
 * ExecuteTransition and changes nothing, while the target runs AtEntry and Initial. Index 328
 * links Lea_0321_0324 to Fin_0321_0323 this way, and 249 links Con_0240_0242 to Fin_0237_0239.
 * Wait reacts to three commands on port 232.
 */
using System;
using TsmRTE;

namespace Airco
{
   // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm >> InitialState ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm >> Standby )
   public class Ini_0234_0235 : TsmPseudo
   {
      /// <summary>
      /// Registers the single outgoing transition. Initial writes 269 into the handler, and
      /// ExecuteTransition accepts only 269, so the constructor, Initial and ExecuteTransition must
      /// all use the same number.
      /// </summary>
      public Ini_0234_0235( TsmBase oParent )
      {
         TsmName = "InitialState";
         TsmParent = oParent;
         mNrTransitions = 1;
         // mNrTransitions sizes the array, so it must equal the number of entries assigned below;
         // assigning past it throws IndexOutOfRangeException.
         mTransitions = new TsmTransition[ mNrTransitions ];
         mTransitions[ 0 ] = new TsmTransition( 269, "( AircoFsm >> InitialState ) => ( AircoFsm >> Standby )" );
      }
  
      /// <summary>
      /// Requests transition 269 through the handler instead of moving to Standby here, and marks
      /// mTransitions[0] as visited.
      /// </summary>
      public override void Initial( TsmHandler oHandler )
      {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 269;
         mTransitions[ 0 ].bVisit = true;
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         // Entry only records the visit; this pseudo state has no entry action.
         this.bVisit = true;
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         // 269 is this object's own outgoing transition, so the method returns true without
         // touching the handler; any other index reaching this object throws TsmException.
         switch (oHandler.Index)
         {
         case 269:
            bDynamic = true;
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };

   // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess >> InitialState ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess >> Idle )
   public class Ini_0237_0238 : TsmPseudo
   {
      /// <summary>
      /// Same shape as Ini_0234_0235, with 245 as the one index used by the constructor, Initial
      /// and ExecuteTransition.
      /// </summary>
      public Ini_0237_0238( TsmBase oParent )
      {
         TsmName = "InitialState";
         TsmParent = oParent;
         mNrTransitions = 1;
         mTransitions = new TsmTransition[ mNrTransitions ];
         mTransitions[ 0 ] = new TsmTransition( 245, "( AircoFsm >> Active > Cooler > InitialState ) => ( AircoFsm >> Active > Cooler > Idle )" );
      }
  
      public override void Initial( TsmHandler oHandler )
      {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         // Reports 245, the transition from this initial state to Idle inside Cooler.
         oHandler.Index  = 245;
         mTransitions[ 0 ].bVisit = true;
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         switch (oHandler.Index)
         {
         // Returns true for 245, its own outgoing transition; no other index is valid here.
         case 245:
            bDynamic = true;
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };

   // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess >> InitialState ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess >> FinalState )
   public class Fin_0237_0239 : TsmFinal
   {
      /// <summary>
      /// A final state has no outgoing transitions, so the count is zero and no transition array is
      /// allocated. Initial is not overridden and comes from TsmFinal.
      /// </summary>
      public Fin_0237_0239( TsmBase oParent )
      {
         TsmName = "FinalState";
         TsmParent = oParent;
         mNrTransitions = 0;
      }

      // Initial transition from
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess >> Active > Cooler > Cooling > ConnExitRef ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess >> Active > Cooler > FinalState )
      // to
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess >> FinalState )
      public void Tra_0237_0249( TsmHandler oHandler )
      {
         // AtEntry runs first, so the visit flag is set before the inherited Initial is called on
         // the same handler.
         AtEntry( oHandler );
         Initial( oHandler );
      }

      public void Tra_0237_0250( TsmHandler oHandler )
      {
         // Index 250 enters the same final state with the same two steps as 249.
         AtEntry( oHandler );
         Initial( oHandler );
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         // 249 is the index Con_0240_0242 reports from its Initial, and here it leads into the
         // final state. bDynamic is never set, so the method returns false for both accepted
         // indices and throws for the rest.
         switch (oHandler.Index)
         {
         case 249:
            Tra_0237_0249( oHandler );
            break;
         case 250:
            Tra_0237_0250( oHandler );
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };

   // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Cooler/Cooling >> ConnExitRef ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Cooler/Idle )
   public class Con_0240_0241 : TsmState
   {
      /// <summary>
      /// Shares its name with Con_0240_0242. The two connection exit objects differ only in the
      /// index they report: 248 toward Idle here, 249 toward the final state there.
      /// </summary>
      public Con_0240_0241( TsmBase oParent )
      {
         TsmName = "ConnExitRef";
         TsmParent = oParent;
         mNrTransitions = 1;
         mTransitions = new TsmTransition[ mNrTransitions ];
         mTransitions[ 0 ] = new TsmTransition( 248, "( AircoFsm >> Active > Cooler > Cooling > ConnExitRef ) => ( AircoFsm >> Active > Cooler > Idle )" );
      }
  
      public override void Initial( TsmHandler oHandler )
      {
         // Reports the single transition 248 as soon as Initial is called, with no trigger
         // involved.
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 248;
         mTransitions[ 0 ].bVisit = true;
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         switch (oHandler.Index)
         {
         case 248:
            bDynamic = true;
            break;
         default:
            // Only 248 is valid for this object; any other index throws.
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };

   // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Cooler/Cooling >> ConnExitRef ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Cooler/FinalState )
   public class Con_0240_0242 : TsmState
   {
      public Con_0240_0242( TsmBase oParent )
      {
         TsmName = "ConnExitRef";
         TsmParent = oParent;
         mNrTransitions = 1;
         mTransitions = new TsmTransition[ mNrTransitions ];
         // This 249 must match the 249 case in Fin_0237_0239.ExecuteTransition, which performs the
         // entry into the final state.
         mTransitions[ 0 ] = new TsmTransition( 249, "( AircoFsm >> Active > Cooler > Cooling > ConnExitRef ) => ( AircoFsm >> Active > Cooler > FinalState )" );
      }
  
      public override void Initial( TsmHandler oHandler )
      {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 249;
         mTransitions[ 0 ].bVisit = true;
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         switch (oHandler.Index)
         {
         // Returns true because 249 is sourced here; the entry side of 249 is handled in
         // Fin_0237_0239.
         case 249:
            bDynamic = true;
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };

   // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Cooler/OuterRegion/CoolingSubFsm >> InitialState ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Cooler/OuterRegion/CoolingSubFsm >> Composite )
   public class Ini_0273_0274 : TsmPseudo
   {
      /// <summary>
      /// Initial state of the cooling sub-machine; 313 leads to Composite and is the only index
      /// handled.
      /// </summary>
      public Ini_0273_0274( TsmBase oParent )
      {
         TsmName = "InitialState";
         TsmParent = oParent;
         mNrTransitions = 1;
         mTransitions = new TsmTransition[ mNrTransitions ];
         mTransitions[ 0 ] = new TsmTransition( 313, "( AircoFsm > CoolingSubFsm >> InitialState ) => ( AircoFsm > CoolingSubFsm >> Composite )" );
      }
  
      public override void Initial( TsmHandler oHandler )
      {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         // Reports 313 and marks its transition as visited.
         oHandler.Index  = 313;
         mTransitions[ 0 ].bVisit = true;
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         switch (oHandler.Index)
         {
         case 313:
            bDynamic = true;
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };

   // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> InitialState ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait )
   public class Ini_0321_0322 : TsmPseudo
   {
      /// <summary>
      /// Initial state of the stopping sub-machine; its index 325 is the one Lea_0321_0324 handles
      /// by entering Wait.
      /// </summary>
      public Ini_0321_0322( TsmBase oParent )
      {
         TsmName = "InitialState";
         TsmParent = oParent;
         mNrTransitions = 1;
         mTransitions = new TsmTransition[ mNrTransitions ];
         mTransitions[ 0 ] = new TsmTransition( 325, "( AircoFsm > StoppingSubFsm >> InitialState ) => ( AircoFsm > StoppingSubFsm >> Wait )" );
      }
  
      public override void Initial( TsmHandler oHandler )
      {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 325;
         mTransitions[ 0 ].bVisit = true;
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         switch (oHandler.Index)
         {
         // 325 is sourced here, so the answer is true; Lea_0321_0324 runs the entry for the same
         // index.
         case 325:
            bDynamic = true;
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };

   // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> InitialState ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> FinalState )
   public class Fin_0321_0323 : TsmFinal
   {
      /// <summary>
      /// No outgoing transitions; ExecuteTransition accepts only 328, the CbStopped transition from
      /// Wait.
      /// </summary>
      public Fin_0321_0323( TsmBase oParent )
      {
         TsmName = "FinalState";
         TsmParent = oParent;
         mNrTransitions = 0;
      }

      // Initial transition from
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> FinalState ) : rp_sensor->CbStopped
      // to
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> FinalState )
      public void Tra_0321_0328( TsmHandler oHandler )
      {
         // Entry via CbStopped runs AtEntry, then the Initial inherited from TsmFinal.
         AtEntry( oHandler );
         Initial( oHandler );
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         switch (oHandler.Index)
         {
         case 328:
            Tra_0321_0328( oHandler );
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };

   // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) : rp_sensor->CbAbove
   public class Lea_0321_0324 : TsmLeaf
   {
      /// <summary>
      /// The array positions matter: the trigger methods flag mTransitions[0] for CbAbove (326),
      /// [1] for CbBelow (327) and [2] for CbStopped (328). Reordering these lines means changing
      /// those methods too.
      /// </summary>
      public Lea_0321_0324( TsmBase oParent )
      {
         TsmName   = "Wait";
         TsmParent = oParent;
         mNrTransitions = 3;
         mTransitions   = new TsmTransition[ mNrTransitions ];
         mTransitions[ 0 ] = new TsmTransition( 326, "( AircoFsm > StoppingSubFsm >> Wait ) => ( AircoFsm > StoppingSubFsm >> Wait ) : rp_sensor->CbAbove" );
         mTransitions[ 1 ] = new TsmTransition( 327, "( AircoFsm > StoppingSubFsm >> Wait ) => ( AircoFsm > StoppingSubFsm >> Wait ) : rp_sensor->CbBelow" );
         mTransitions[ 2 ] = new TsmTransition( 328, "( AircoFsm > StoppingSubFsm >> Wait ) => ( AircoFsm > StoppingSubFsm >> FinalState ) : rp_sensor->CbStopped" );
      }

      // Initial transition from
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> InitialState ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait )
      // to
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait )
      public void Tra_0321_0325( TsmHandler oHandler )
      {
         // Entry from Ini_0321_0322 by index 325: AtEntry sets the visit flag, then Initial sets
         // Action to OK and requests no further transition.
         AtEntry( oHandler );
         Initial( oHandler );
      }

      public override void Initial( TsmHandler oHandler )
      {
         // Unlike the pseudo states, this leaf's Initial reports no transition, only Action OK.
         oHandler.Action = TsmHandlerAction.OK;
      }

      public void Tra_0321_0326( TsmHandler oHandler )
      {
         // Completes the CbAbove self-transition without calling AtEntry, so the visit flag is not
         // set again. The handler is marked taken and left with Action OK.
         oHandler.bTaken = true;
         oHandler.Action = TsmHandlerAction.OK;
      }

      // Triggered transition
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) : rp_sensor->CbAbove
      public  void rp_sensor___CbAbove( TsmHandler oHandler )
      {
         // Reports 326 rather than performing it; Tra_0321_0326 completes it when the index comes
         // back through ExecuteTransition.
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 326;
         oHandler.bTaken = true;
         mTransitions[ 0 ].bVisit = true;
      }

      // Initial transition from
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) : rp_sensor->CbBelow
      // to
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait )
      public void Tra_0321_0327( TsmHandler oHandler )
      {
         // Completes the CbBelow self-transition 327 the same way Tra_0321_0326 completes 326: no
         // AtEntry, bTaken set, Action OK.
         oHandler.bTaken = true;
         oHandler.Action = TsmHandlerAction.OK;
      }

      // Triggered transition
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) : rp_sensor->CbBelow
      public  void rp_sensor___CbBelow( TsmHandler oHandler )
      {
         // Reports 327 and flags mTransitions[1]; only the index and array position differ from
         // rp_sensor___CbAbove.
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 327;
         oHandler.bTaken = true;
         mTransitions[ 1 ].bVisit = true;
      }

      // Triggered transition
      // ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> Wait ) => ( Xmi/Data/Protocols/RpSensorProtocol/RpSensor/Cooler/OuterRegion/AircoFsm/Cooler/CoolerProcess/Active/Busy/Stopping/OuterRegion/StoppingSubFsm >> FinalState ) : rp_sensor->CbStopped
      public  void rp_sensor___CbStopped( TsmHandler oHandler )
      {
         // 328 is the only trigger that leaves Wait. ExecuteTransition answers it with true, and
         // Fin_0321_0323 runs the entry into the final state.
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 328;
         oHandler.bTaken = true;
         mTransitions[ 2 ].bVisit = true;
      }

      /// <summary>
      /// Runs only on entry via 325; the self-transitions 326 and 327 skip it.
      /// </summary>
      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }

      public override TsmProspect GetProspect( int PortId, int Command )
      {
         // Answers whether Wait accepts a command without acting on it: on port 232, commands 10,
         // 11 and 12 give OK. For example, (232, 11) returns OK, (232, 13) breaks out of the inner
         // switch to the final NOK, and any other port returns NOK at once. The accepted pairs
         // must match those in ExecuteTrigger.
         switch( PortId )
         {
         case 232:
            switch( Command )
            {
               case 10:
                  return TsmProspect.OK;
               case 11:
                  return TsmProspect.OK;
               case 12:
                  return TsmProspect.OK;
               default:
                  break;
            }
            break;
         default:
            return TsmProspect.NOK;
         }
         return TsmProspect.NOK;
      }

      // Execute the triggered the transition table
      public override void ExecuteTrigger( TsmHandler oHandler )
      {
         // Dispatches port 232 commands 10, 11 and 12 to the CbAbove, CbBelow and CbStopped
         // methods. An unknown command or port sets Action to NOK and leaves Index and bTaken
         // unchanged.
         switch( oHandler.Trigger.PortId )
         {
         case 232:
            switch( oHandler.Trigger.Command )
            {
               case 10:
                  this.rp_sensor___CbAbove( oHandler );
                  break;
               case 11:
                  this.rp_sensor___CbBelow( oHandler );
                  break;
               case 12:
                  this.rp_sensor___CbStopped( oHandler );
                  break;
               default:
                  oHandler.Action = TsmHandlerAction.NOK;
                  break;
            }
            break;
         default:
            // Ports other than 232 are refused here as well, matching GetProspect.
            oHandler.Action = TsmHandlerAction.NOK;
            break;
         }
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         // 325, 326 and 327 are completed here and return false. 328 only returns true because its
         // target is Fin_0321_0323. Any other index throws TsmException.
         switch (oHandler.Index)
         {
         case 325:
            Tra_0321_0325( oHandler );
            break;
         case 326:
            Tra_0321_0326( oHandler );
            break;
         case 327:
            Tra_0321_0327( oHandler );
            break;
         case 328:
            bDynamic = true;
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };
}
