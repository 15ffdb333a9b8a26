/*
 * Builds a request-answering state machine on TsmRTE. Cla_0188_0191 owns a provided port, a
 * messager and one machine, Fsm_0191_0193, whose single region holds an initial state, two choice
 * states and the Idle leaf. A trigger passed to Cla_0188_0191.ExecuteTrigger is wrapped in a
 * TsmHandler and run through the machine. Idle maps four port commands to transition indices, and
 * the get commands pass through a choice state. Four of the region's transitions back to Idle call
 * a Function_ method that writes a fixed reply into the trigger's _RetVal. TsmInitialise,
 * TsmConnect and TsmPrepare set up the port, bind the messager and start the machine.
 */
using System;
using TsmRTE;

namespace Airco
{
   // Xmi/Data/Protocols/NvmProtocol/NvmServer
   public class Cla_0188_0191 : TsmProtocolClass
   {
      /// <summary>
      /// Created once in the constructor. The port receives its id 192 and the messager only in
      /// TsmInitialise, so it is incomplete until then.
      /// </summary>
      private Fsm_0191_0193 oFsm_0191_0193;
      private TsmIPort_INvm TsmPI__Port;
      private TsmPSPort     mPSMessager;
  
      public Cla_0188_0191( TsmBase oParent, String sInstanceName )
      {
         TsmName   = sInstanceName;
         TsmParent = oParent;

         // The machine and the port both get this object as parent; GetProvidedInterface hands out
         // this port.
         oFsm_0191_0193 = new Fsm_0191_0193( this );
         TsmPI__Port = new TsmIPort_INvm( this );
  
         mPSMessager = new TsmPSPort();
         
         // oFsms lists this class's one machine; ExecuteTrigger and TsmPrepare reach it directly
         // through oFsm_0191_0193.
         oFsms = new TsmFsm[1];
         oFsms[0] = oFsm_0191_0193;
      }
  
      public override TsmInterfacePort GetProvidedInterface( String sPortName )
      {
         String sMessage;
         switch( sPortName )
         {
            // Only the name "Port" is provided; any other name builds a message naming the
            // requested port and throws TsmException.
            case "Port":
               return TsmPI__Port;
         }
         sMessage = "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > NvmProtocol > NvmServer )";
         throw new TsmException( sMessage );
      }

      // Execute the transition table with Trigger  
      public override void ExecuteTrigger( TsmTrigger oTrigger )
      {
         // SnapCall holds a snapshot of the trigger while the machine handles it; SnapCall and
         // SnapState are both cleared once ExecuteTriggerFsm returns.
         this.SnapCall = oTrigger.Snap();
         

         // A new handler for each trigger carries this owner and the trigger through the machine.
         // The Function_ methods write replies into oTrigger rather than returning them.
         TsmHandler oHandler = new TsmHandler( this, oTrigger );
         oFsm_0191_0193.ExecuteTriggerFsm( oHandler );
         
         this.SnapCall = "";
         this.SnapState = null;
      }

      /// Operation $Xmi/Data/Protocols/NvmProtocol/NvmServer/GetFanLevel (ID 58)
      public FanLevel Function_1010()
      {
        // Fixed reply for one GetFanLevel branch; Function_1011 copies it into the trigger when
        // Reg_0193_0194 takes transition 201.
        return FanLevel.LOW;
      }

      /// Operation $Xmi/Data/Protocols/NvmProtocol/NvmServer/GetFanLevel (ID 58)
      public void Function_1011( TsmHandler oHandler )
      {
         // The cast needs the handler's trigger to be a TsmTrigger_INvm___GetFanLevel, or it
         // throws InvalidCastException. The value comes from the handler's owner cast to
         // Cla_0188_0191, not from this instance.
         TsmTrigger_INvm___GetFanLevel oTrigger = (TsmTrigger_INvm___GetFanLevel) oHandler.Trigger;

         oTrigger._RetVal = ((   Cla_0188_0191)     oHandler.Owner).Function_1010();
      }

      /// Operation $Xmi/Data/Protocols/NvmProtocol/NvmServer/GetFanLevel (ID 59)
      public FanLevel Function_1012()
      {
        // Reply for the other GetFanLevel branch, copied by Function_1013 on transition 202.
        return FanLevel.HIGH;
      }

      /// Operation $Xmi/Data/Protocols/NvmProtocol/NvmServer/GetFanLevel (ID 59)
      public void Function_1013( TsmHandler oHandler )
      {
         TsmTrigger_INvm___GetFanLevel oTrigger = (TsmTrigger_INvm___GetFanLevel) oHandler.Trigger;

         // Same cast and owner rules as Function_1011.
         oTrigger._RetVal = ((   Cla_0188_0191)     oHandler.Owner).Function_1012();
      }

      /// Operation $Xmi/Data/Protocols/NvmProtocol/NvmServer/GetTarget (ID 60)
      public int Function_1014()
      {
        // Reply for the "low target" branch of Cho_0194_0197: index 205 makes Reg_0193_0194 call
        // Function_1015, which stores 18 in _RetVal before Idle is re-entered.
        return 18;
      }


      /// Operation $Xmi/Data/Protocols/NvmProtocol/NvmServer/GetTarget (ID 60)
      public void Function_1015( TsmHandler oHandler )
      {
         // Requires a TsmTrigger_INvm___GetTarget trigger. It is called only on the GetTarget path
         // through Cho_0194_0197, so the types agree.
         TsmTrigger_INvm___GetTarget oTrigger = (TsmTrigger_INvm___GetTarget) oHandler.Trigger;

         oTrigger._RetVal = ((   Cla_0188_0191)     oHandler.Owner).Function_1014();
      }

      /// Operation $Xmi/Data/Protocols/NvmProtocol/NvmServer/GetTarget (ID 61)
      public int Function_1016()
      {
        // Reply for the "else" branch: index 206 leads to Function_1017, which stores 22.
        return 22;
      }


      /// Operation $Xmi/Data/Protocols/NvmProtocol/NvmServer/GetTarget (ID 61)
      public void Function_1017( TsmHandler oHandler )
      {
         TsmTrigger_INvm___GetTarget oTrigger = (TsmTrigger_INvm___GetTarget) oHandler.Trigger;

         oTrigger._RetVal = ((   Cla_0188_0191)     oHandler.Owner).Function_1016();
      }

      public override void TsmInitialise( Object oObject )
      {
         // 192 is the port id that GetProspect and ExecuteTrigger test in Lea_0194_0198 and
         // Reg_0193_0194; changing it here means changing those cases.
         TsmPI__Port.PortId = 192;
         TsmPI__Port.Messager = mPSMessager;
      }
  
      public override void TsmConnect( Object oObject  )
      {
         // Makes this object the messager's target; the port got the same messager in
         // TsmInitialise.
         mPSMessager.Target = this;
      }

      public override void TsmPrepare( Object oObject  )
      {
         // A handler with no trigger and Action ENTER is handed to the machine to start it.
         TsmHandler oHandler = new TsmHandler( this );

         oHandler.Action = TsmHandlerAction.ENTER;
         oFsm_0191_0193.ExecuteHandler( oHandler );
      }
   };

   // Xmi/Data/Protocols/NvmProtocol
   public class Pac_0002_0188 : TsmPackage
   {
      /// <summary>
      /// Package nodes only carry a name and a parent link; they hold no states or ports.
      /// </summary>
      public Pac_0002_0188( TsmBase oParent )
      {
         TsmName = "NvmProtocol";
         TsmParent = oParent;
      }
   };

   // Xmi/Data/Protocols
   public class Pac_0001_0002 : TsmPackage
   {
      public Pac_0001_0002( TsmBase oParent )
      {
         TsmName = "Protocols";
         TsmParent = oParent;
      }
   };

   // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle )
   public class Cho_0194_0197 : TsmPseudo
   {
      /// <summary>
      /// Branch count passed to both ChoiceOK calls, which ask about branch 1 and branch 2 in turn.
      /// </summary>
      private int MaxNrChoices = 2;

      public Cho_0194_0197( TsmBase oParent )
      {
         TsmName   = "ChoiceState";
         TsmParent = oParent;
         mNrTransitions = 2;
         mTransitions   = new TsmTransition[ mNrTransitions ];
         // Both branches lead to Idle. They differ in the reply the region writes on the way: 18
         // for 205 and 22 for 206.
         mTransitions[ 0 ] = new TsmTransition( 205, "( NvmServerFsm >> ChoiceState ) => ( NvmServerFsm >> Idle )" );
         mTransitions[ 1 ] = new TsmTransition( 206, "( NvmServerFsm >> ChoiceState ) => ( NvmServerFsm >> Idle )" );
      }
  
      public override void Initial( TsmHandler oHandler )
      {
         // Branches are tried in order. If ChoiceOK accepts branch 1 ("low target"), 205 is
         // reported; otherwise branch 2 ("else") is asked and gives 206. If neither call returns
         // true, Action and Index keep the values they had when Initial was called.
         if( TsmSupervisor.ChoiceOK( MaxNrChoices, 1, "low target" ))
         {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index  = 205;
            mTransitions[ 0 ].bVisit = true;
         }
         else
         if( TsmSupervisor.ChoiceOK( MaxNrChoices, MaxNrChoices, "else" ))
         {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index  = 206;
            mTransitions[ 1 ].bVisit = true;
         }
      }

      // Initial transition from
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState ) : GetTarget
      // to
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState )
      public void Tra_0194_0204( TsmHandler oHandler )
      {
         // Entry from Idle on GetTarget runs AtEntry and then Initial, which picks a branch at
         // once, so no trigger is needed to leave this choice state.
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

         // 204 is the entering transition and is completed here; 205 and 206 leave the choice
         // state, so they only return true.
         switch (oHandler.Index)
         {
         case 205:
            bDynamic = true;
            break;
         case 206:
            bDynamic = true;
            break;
         case 204:
            Tra_0194_0204( oHandler );
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }

   };

   // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState ) : GetFanLevel
   public class Lea_0194_0198 : TsmLeaf
   {
      public Lea_0194_0198( TsmBase oParent )
      {
         TsmName   = "Idle";
         TsmParent = oParent;
         // The Port___ methods flag these array positions: 0 GetTarget 204, 1 SetTarget 207, 2
         // GetFanLevel 200, 3 SetFanLevel 203.
         mNrTransitions = 4;
         mTransitions   = new TsmTransition[ mNrTransitions ];
         mTransitions[ 0 ] = new TsmTransition( 204, "( NvmServerFsm >> Idle ) => ( NvmServerFsm >> ChoiceState ) : GetTarget" );
         mTransitions[ 1 ] = new TsmTransition( 207, "( NvmServerFsm >> Idle ) => ( NvmServerFsm >> Idle ) : SetTarget" );
         mTransitions[ 2 ] = new TsmTransition( 200, "( NvmServerFsm >> Idle ) => ( NvmServerFsm >> ChoiceState ) : GetFanLevel" );
         mTransitions[ 3 ] = new TsmTransition( 203, "( NvmServerFsm >> Idle ) => ( NvmServerFsm >> Idle ) : SetFanLevel" );
      }

      public void Tra_0194_0199( TsmHandler oHandler )
      {
         // Entries by 199, 201, 202, 205 and 206 all run AtEntry and then Initial, which only sets
         // Action to OK. For 201, 202, 205 and 206, the region has already stored a reply.
         AtEntry( oHandler );
         Initial( oHandler );
      }

      // Initial transition from
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle )
      // to
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle )
      public void Tra_0194_0201( TsmHandler oHandler )
      {
         AtEntry( oHandler );
         Initial( oHandler );
      }

      // Initial transition from
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle )
      // to
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle )
      public void Tra_0194_0202( TsmHandler oHandler )
      {
         AtEntry( oHandler );
         Initial( oHandler );
      }

      public void Tra_0194_0205( TsmHandler oHandler )
      {
         AtEntry( oHandler );
         Initial( oHandler );
      }

      public void Tra_0194_0206( TsmHandler oHandler )
      {
         AtEntry( oHandler );
         Initial( oHandler );
      }

      public override void Initial( TsmHandler oHandler )
      {
         oHandler.Action = TsmHandlerAction.OK;
      }

      // Triggered transition
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState ) : GetTarget
      public  void Port___GetTarget( TsmHandler oHandler )
      {
         // GetTarget reports 204, which leaves Idle; Reg_0193_0194.Tra_0194_0204 enters
         // Cho_0194_0197 for it.
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 204;
         oHandler.bTaken = true;
         mTransitions[ 0 ].bVisit = true;
      }

      // Initial transition from
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) : SetTarget
      // to
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle )
      public void Tra_0194_0207( TsmHandler oHandler )
      {
         // Completes the SetTarget self-transition: Idle stays current, AtEntry runs again, and
         // Action becomes INITIAL rather than the OK of the entry paths.
         AtEntry( oHandler );
         oHandler.bTaken = true;
         oHandler.Action = TsmHandlerAction.INITIAL;
      }

      // Triggered transition
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) : SetTarget
      public  void Port___SetTarget( System.Int32 Target, TsmHandler oHandler )
      {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 207;
         oHandler.bTaken = true;
         mTransitions[ 1 ].bVisit = true;
      }

      // Triggered transition
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState ) : GetFanLevel
      public  void Port___GetFanLevel( TsmHandler oHandler )
      {
         // GetFanLevel reports 200, which the region routes to Cho_0194_0196 rather than to the
         // GetTarget choice.
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 200;
         oHandler.bTaken = true;
         mTransitions[ 2 ].bVisit = true;
      }

      // Initial transition from
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) : SetFanLevel
      // to
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle )
      public void Tra_0194_0203( TsmHandler oHandler )
      {
         // Same completion as Tra_0194_0207, for the SetFanLevel self-transition 203.
         AtEntry( oHandler );
         oHandler.bTaken = true;
         oHandler.Action = TsmHandlerAction.INITIAL;
      }

      // Triggered transition
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) : SetFanLevel
      public  void Port___SetFanLevel( FanLevel Level, TsmHandler oHandler )
      {
         oHandler.Action = TsmHandlerAction.TRANSITION;
         oHandler.Index  = 203;
         oHandler.bTaken = true;
         mTransitions[ 3 ].bVisit = true;
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }

      public override TsmProspect GetProspect( int PortId, int Command )
      {
         // Accepts commands 22 to 25 on port 192. For example, (192, 23) gives OK, (192, 26) falls
         // through to the final NOK, and any other port returns NOK at once.
         switch( PortId )
         {
         case 192:
            switch( Command )
            {
               case 22:
                  return TsmProspect.OK;
               case 23:
                  return TsmProspect.OK;
               case 24:
                  return TsmProspect.OK;
               case 25:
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
         // Maps commands 22 to 25 on port 192 to the four Port___ methods; the set commands cast
         // the trigger to their own type to pass Target or Level on. Anything else sets Action to
         // NOK.
         switch( oHandler.Trigger.PortId )
         {
         case 192:
            switch( oHandler.Trigger.Command )
            {
               case 22:
                  this.Port___GetTarget( oHandler );
                  break;
               // The braces give each oTrigger its own scope: all sections of a C# switch share
               // one declaration space, and the name is declared again under case 25.
               case 23:
               {
                  TsmTrigger_INvm___SetTarget oTrigger = (TsmTrigger_INvm___SetTarget) oHandler.Trigger;
                  this.Port___SetTarget( oTrigger.Target, oHandler );
                  break;
               }
               case 24:
                  this.Port___GetFanLevel( oHandler );
                  break;
               case 25:
               {
                  TsmTrigger_INvm___SetFanLevel oTrigger = (TsmTrigger_INvm___SetFanLevel) oHandler.Trigger;
                  this.Port___SetFanLevel( oTrigger.Level, oHandler );
                  break;
               }
               default:
                  oHandler.Action = TsmHandlerAction.NOK;
                  break;
            }
            break;
         default:
            oHandler.Action = TsmHandlerAction.NOK;
            break;
         }
      }

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         // Entries into Idle run AtEntry and Initial, and the self-transitions 207 and 203 run
         // their completion. 204 and 200, which leave Idle, only return true.
         switch (oHandler.Index)
         {
         case 199:
            Tra_0194_0199( oHandler );
            break;
         case 201:
            Tra_0194_0201( oHandler );
            break;
         case 202:
            Tra_0194_0202( oHandler );
            break;
         case 205:
            Tra_0194_0205( oHandler );
            break;
         case 206:
            Tra_0194_0206( oHandler );
            break;
         case 204:
            bDynamic = true;
            break;
         case 207:
            Tra_0194_0207( oHandler );
            break;
         case 200:
            bDynamic = true;
            break;
         case 203:
            Tra_0194_0203( oHandler );
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }
   };

   // Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm
   public class Reg_0193_0194 : TsmRegion
   {
      /// <summary>
      /// One field per state; the Tra_ methods switch mCurrentState through these fields, not
      /// through the mStates array.
      /// </summary>
      private Ini_0194_0195 oIni_0194_0195;
      private Cho_0194_0196 oCho_0194_0196;
      private Cho_0194_0197 oCho_0194_0197;
      private Lea_0194_0198 oLea_0194_0198;

      public Reg_0193_0194( TsmBase oParent )
      {
         TsmName   = "";
         TsmParent = oParent;
         oIni_0194_0195 = new Ini_0194_0195( this );
         oCho_0194_0196 = new Cho_0194_0196( this );
         oCho_0194_0197 = new Cho_0194_0197( this );
         oLea_0194_0198 = new Lea_0194_0198( this );

         // mNrStates sizes mStates and must equal the four entries assigned below.
         this.mNrStates = 4;
         this.mStates = new TsmState[ mNrStates ];
         this.mStates[ 0 ] = oIni_0194_0195;
         this.mStates[ 1 ] = oCho_0194_0196;
         this.mStates[ 2 ] = oCho_0194_0197;
         this.mStates[ 3 ] = oLea_0194_0198;
      }

      public override void Initial( TsmHandler oHandler )
      {
         // Clears mbFinal and hands an ENTER handler to the initial pseudo state Ini_0194_0195.
         mbFinal = false;
         oHandler.Action = TsmHandlerAction.ENTER;
         oIni_0194_0195.ExecuteHandler( oHandler );
      }

      public void Tra_0194_0199( TsmHandler oHandler )
      {
         // Makes Idle current and runs the handler on it; used for index 199.
         mCurrentState = oLea_0194_0198;
         mCurrentState.ExecuteHandler( oHandler );
      }

      /// <summary>
      /// The reply is stored before Idle becomes current and is entered, so it is already in the
      /// trigger when the Idle entry sets Action to OK.
      /// </summary>
      public void Tra_0194_0201( TsmHandler oHandler )
      {
         ((   Cla_0188_0191)     oHandler.Owner).Function_1011( oHandler );
         mCurrentState = oLea_0194_0198;
         mCurrentState.ExecuteHandler( oHandler );
      }

      public void Tra_0194_0202( TsmHandler oHandler )
      {
         ((   Cla_0188_0191)     oHandler.Owner).Function_1013( oHandler );
         mCurrentState = oLea_0194_0198;
         mCurrentState.ExecuteHandler( oHandler );
      }

      /// <summary>
      /// For 205, Function_1015 stores 18 in the GetTarget trigger, then Idle is entered.
      /// </summary>
      public void Tra_0194_0205( TsmHandler oHandler )
      {
         ((   Cla_0188_0191)     oHandler.Owner).Function_1015( oHandler );
         mCurrentState = oLea_0194_0198;
         mCurrentState.ExecuteHandler( oHandler );
      }

      /// <summary>
      /// For 206, Function_1017 stores 22, then Idle is entered.
      /// </summary>
      public void Tra_0194_0206( TsmHandler oHandler )
      {
         ((   Cla_0188_0191)     oHandler.Owner).Function_1017( oHandler );
         mCurrentState = oLea_0194_0198;
         mCurrentState.ExecuteHandler( oHandler );
      }

      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState ) : GetTarget
      // to
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState )
      public void Tra_0194_0204( TsmHandler oHandler )
      {
         // GetTarget leads to Cho_0194_0197, whose entry chooses between 205 and 206 on the spot.
         mCurrentState = oCho_0194_0197;
         mCurrentState.ExecuteHandler( oHandler );
      }

      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> Idle ) => ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState ) : GetFanLevel
      // to
      // ( Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server/NvmServerFsm >> ChoiceState )
      public void Tra_0194_0200( TsmHandler oHandler )
      {
         // GetFanLevel leads to Cho_0194_0196; transitions 201 and 202 back to Idle store LOW and
         // HIGH respectively.
         mCurrentState = oCho_0194_0196;
         mCurrentState.ExecuteHandler( oHandler );
      }

      /// <summary>
      /// Same accepted commands as Lea_0194_0198.GetProspect; the two tables must agree.
      /// </summary>
      public override TsmProspect GetProspect( int PortId, int Command )
      {
         switch( PortId )
         {
         case 192:
            switch( Command )
            {
               case 22:
                  return TsmProspect.OK;
               case 23:
                  return TsmProspect.OK;
               case 24:
                  return TsmProspect.OK;
               case 25:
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

      public override bool ExecuteTransition( TsmHandler oHandler )
      {
         bool bDynamic = false;

         // Accepts seven indices, each ending with a new current state; any other, including the
         // Idle self-transitions 207 and 203, throws. bDynamic is never set, so the result is
         // false.
         switch (oHandler.Index)
         {
         case 199:
            Tra_0194_0199( oHandler );
            break;
         case 201:
            Tra_0194_0201( oHandler );
            break;
         case 202:
            Tra_0194_0202( oHandler );
            break;
         case 205:
            Tra_0194_0205( oHandler );
            break;
         case 206:
            Tra_0194_0206( oHandler );
            break;
         case 204:
            Tra_0194_0204( oHandler );
            break;
         case 200:
            Tra_0194_0200( oHandler );
            break;
         default:
            throw( new TsmException( "Unknown Index " + oHandler.Index ) );
         }
         return bDynamic;
      }
   };

   // Xmi/Data/Protocols/NvmProtocol/NvmServer/Nvm_server
   public class Fsm_0191_0193 : TsmFsm
   {
      private Reg_0193_0194 oReg_0193_0194;

      public Fsm_0191_0193( TsmBase oParent )
      {
         TsmName = "NvmServerFsm";
         TsmParent = oParent;
         // The machine has one region, registered in mRegions, and no transitions of its own.
         oReg_0193_0194 = new Reg_0193_0194( this );
         this.mRegions.Add( oReg_0193_0194 );
         mNrTransitions = 0;
      }

      public override void AtEntry( TsmHandler oHandler )
      {
         this.bVisit = true;
      }
   };
}
