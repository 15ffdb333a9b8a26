/*
 * Models the fan protocol as TsmRTE objects: a server class that provides an IFan port, and a
 * client class whose FanClientPsm state machine calls ToLow, ToHigh or Stop on that port as it
 * moves between Idle, Busy >> Low and Busy >> High. Every transition has a numeric index carried
 * by a TsmHandler. The source state's trigger method picks the index and its ExecuteTransition
 * runs the exit action. The owning region's ExecuteTransition runs the effect and switches its
 * current state, and the target state's ExecuteTransition runs the entry. The file ends with NVM
 * pieces: call triggers, a port that turns INvm calls into triggers, a client class, and the
 * initial and choice pseudo states of NvmServerFsm.
 */
namespace Airco
{
  using System;
  using TsmRTE;
  /// <summary>
  /// Server side of the fan protocol, called FanServer in its error text. It owns one state
  /// machine, one provided IFan port and a TsmPSPort messager for that port. TsmInitialise gives
  /// the port its id and messager, and TsmConnect sets the messager's Target to this object.
  /// </summary>
  public class Cla_0155_0156 : TsmProtocolClass
  {
    /// <summary>
    /// The class's only state machine; it is also the single entry of the inherited oFsms array.
    /// </summary>
    private Fsm_0156_0158 oFsm_0156_0158;
    private TsmIPort_IFan TsmPI__Port;
    /// <summary>
    /// Handed to the provided port in TsmInitialise, then aimed back at this object in TsmConnect.
    /// </summary>
    private TsmPSPort mPSMessager;
    public Cla_0155_0156(TsmBase oParent, string sInstanceName)
    {
      TsmName = sInstanceName;
      TsmParent = oParent;
      oFsm_0156_0158 = new Fsm_0156_0158(this);
      TsmPI__Port = new TsmIPort_IFan(this);
      mPSMessager = new TsmPSPort();
      oFsms = new TsmFsm[1];
      oFsms[0] = oFsm_0156_0158;

    }


    public override TsmInterfacePort GetProvidedInterface(string sPortName)
    {
      // Only the name "Port" is provided; any other name throws TsmException with the protocol
      // path, so a wrong connection fails while wiring.
      switch (sPortName)
      {
        case "Port":
          return TsmPI__Port;
      }
      throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > FanProtocol > FanServer )");
    }

    public override void ExecuteTrigger(TsmTrigger oTrigger)
    {
      // SnapCall holds the trigger's snapshot only while the machine runs; it and SnapState are
      // reset afterwards, so no snapshot is left over between triggers.
      SnapCall = oTrigger.Snap();
      TsmHandler oHandler = new TsmHandler(this, oTrigger);
      oFsm_0156_0158.ExecuteTriggerFsm(oHandler);
      SnapCall = "";
      SnapState = null;
    }

    public override void TsmInitialise(object oObject)
    {
      // The port gets its fixed id 157 and its messager here, so this step has to run before the
      // port is used.
      TsmPI__Port.PortId = 157;
      TsmPI__Port.Messager = mPSMessager;
    }

    public override void TsmConnect(object oObject)
    {
      // Runs after TsmInitialise has given the port this messager, closing the loop from the port
      // back to this class.
      mPSMessager.Target = this;
    }

    public override void TsmPrepare(object oObject)
    {
      // This handler has no trigger and carries the ENTER action, so the machine is entered from
      // its initial state.
      TsmHandler oHandler = new TsmHandler(this);
      oHandler.Action = TsmHandlerAction.ENTER;
      oFsm_0156_0158.ExecuteHandler(oHandler);
    }

  }

  /// <summary>
  /// Initial pseudo state of FanClientPsm. Its only transition, 187, leads to Idle with no effect.
  /// </summary>
  public class Ini_0175_0176 : TsmPseudo
  {
    public Ini_0175_0176(TsmBase oParent)
    {
      TsmName = "InitialState";
      TsmParent = oParent;
      mNrTransitions = 1;
      mTransitions = new TsmTransition[mNrTransitions];
      mTransitions[0] = new TsmTransition(187,
                      "( FanClientPsm >> InitialState ) => ( FanClientPsm >> Idle )");
    }

    public override void Initial(TsmHandler oHandler)
    {
      // Asks for transition 187 and marks it visited; Idle's ExecuteTransition handles the same
      // index as its entry path.
      oHandler.Action = TsmHandlerAction.TRANSITION;
      oHandler.Index = 187;
      mTransitions[0].bVisit = true;
    }

    public override void AtEntry(TsmHandler oHandler)
    {
      bVisit = true;
    }

    public override bool ExecuteTransition(TsmHandler oHandler)
    {
      bool bExecuted = false;
      switch (oHandler.Index)
      {
        case 187:
          bExecuted = true;
          break;
        default: 
          // Any index other than 187 throws TsmException.
          throw new TsmException("Unknown Index " + oHandler.Index);
      };
      return bExecuted;
    }
  }

  /// <summary>
  /// Leaf state Low inside Busy. Its single outgoing transition, 181, goes to High; it is entered
  /// by 182 from High and by 184 from Idle.
  /// </summary>
  public class Lea_0178_0179 : TsmLeaf
  {
    /// <summary>
    /// Holds -181, the negated index of the transition leaving Low. It is passed to TsmSupervisor
    /// on every entry and exit.
    /// </summary>
    int[] aNatives = {-181};
    public Lea_0178_0179(TsmBase oParent)
    {
      TsmName = "Low";
      TsmParent = oParent;
      mNrTransitions = 1;
      mTransitions = new TsmTransition[mNrTransitions];
      mTransitions[0] = new TsmTransition(181,
                      "( FanClientPsm >> Busy >> Low ) => ( FanClientPsm >> Busy >> High )");
    }

    /// <summary>
    /// A leaf has no substates to start, so Initial only reports OK.
    /// </summary>
    public override void Initial(TsmHandler oHandler)
    {
      oHandler.Action = TsmHandlerAction.OK;
    }

    /// <summary>
    /// Entry path when Low is reached by 182 from High. AtEntry runs before Initial, which leaves
    /// the handler's Action at OK.
    /// </summary>
    public void Tra_0178_0182(TsmHandler oHandler)
    {
      this.AtEntry(oHandler);
      Initial(oHandler);
    }

    /// <summary>
    /// Entry path when Low is reached by 184 from Idle, after Busy has already run its own entry.
    /// </summary>
    public void Tra_0175_0184(TsmHandler oHandler)
    {
      this.AtEntry(oHandler);
      Initial(oHandler);
    }

    public override void AtEntry(TsmHandler oHandler)
    {
      bVisit = true;
      TsmSupervisor.NativeEntry(oHandler.Owner, aNatives);
    }

    public override void AtExit(TsmHandler oHandler)
    {
      TsmSupervisor.NativeExit(oHandler.Owner, aNatives);
    }

    /// <summary>
    /// Only native command 181 gets OK; any other command or port gives NOK.
    /// </summary>
    public override TsmProspect GetProspect(int PortId, int Command)
    {
      switch (PortId)
      {
        case TsmClass.NativePortId: switch (Command)
          {
            case 181: return TsmProspect.OK;
          }
          break;
      };
      return TsmProspect.NOK;
    }

    public override void ExecuteTrigger(TsmHandler oHandler)
    {
      switch (oHandler.Trigger.PortId)
      {
        case TsmClass.NativePortId: 
          switch (oHandler.Trigger.Command)
          {
            // Accepting 181 records the transition text with its ToHigh() effect, then sets
            // TRANSITION, index 181 and bTaken, and marks the transition visited.
            case 181: TsmRecorder.AddNative("( FanClientPsm >> Busy >> Low ) => ( FanClientPsm >> Busy >> High ) # ToHigh();");
              oHandler.Action = TsmHandlerAction.TRANSITION;
              oHandler.Index = 181;
              oHandler.bTaken = true;
              mTransitions[0].bVisit = true;
              break;
            // Unknown commands, and any non-native port below, leave the handler at NOK with no
            // transition chosen.
            default: oHandler.Action = TsmHandlerAction.NOK;
              break;
          };
          break;
        default: oHandler.Action = TsmHandlerAction.NOK;
          break;
      };
    }

    /// <summary>
    /// Index 181 leaves Low, so it runs the exit action and returns true. Indices 182 and 184
    /// arrive at Low and run entry paths, returning false.
    /// </summary>
    public override bool ExecuteTransition(TsmHandler oHandler)
    {
      bool bExecuted = false;

      switch (oHandler.Index)
      {
        case 181:
          this.AtExit(oHandler);
          bExecuted = true;
          break;
        case 182:
          this.Tra_0178_0182(oHandler);
          break;
        case 184:
          this.Tra_0175_0184(oHandler);
          break;
        default: 
          throw new TsmException("Unknown Index " + oHandler.Index);
      };
      return bExecuted;
    }
  }

  /// <summary>
  /// Leaf state High inside Busy, the mirror of Low. Its outgoing transition 182 goes to Low; it is
  /// entered by 181 from Low and by 185 from Idle.
  /// </summary>
  public class Lea_0178_0180 : TsmLeaf
  {
    /// <summary>
    /// Holds -182, the negated index of the transition leaving High.
    /// </summary>
    int[] aNatives = {-182};
    public Lea_0178_0180(TsmBase oParent)
    {
      TsmName = "High";
      TsmParent = oParent;
      mNrTransitions = 1;
      mTransitions = new TsmTransition[mNrTransitions];
      mTransitions[0] = new TsmTransition(182,
                      "( FanClientPsm >> Busy >> High ) => ( FanClientPsm >> Busy >> Low )");
    }

    public override void Initial(TsmHandler oHandler)
    {
      oHandler.Action = TsmHandlerAction.OK;
    }

    public void Tra_0178_0181(TsmHandler oHandler)
    {
      this.AtEntry(oHandler);
      Initial(oHandler);
    }

    public void Tra_0175_0185(TsmHandler oHandler)
    {
      this.AtEntry(oHandler);
      Initial(oHandler);
    }

    public override void AtEntry(TsmHandler oHandler)
    {
      bVisit = true;
      TsmSupervisor.NativeEntry(oHandler.Owner, aNatives);
    }

    public override void AtExit(TsmHandler oHandler)
    {
      TsmSupervisor.NativeExit(oHandler.Owner, aNatives);
    }

    public override TsmProspect GetProspect(int PortId, int Command)
    {
      switch (PortId)
      {
        case TsmClass.NativePortId: switch (Command)
          {
            case 182: return TsmProspect.OK;
          }
          break;
      };
      return TsmProspect.NOK;
    }

    public override void ExecuteTrigger(TsmHandler oHandler)
    {
      switch (oHandler.Trigger.PortId)
      {
        case TsmClass.NativePortId: switch (oHandler.Trigger.Command)
          {
            // Accepting 182 records the ToLow() effect text and selects transition 182.
            case 182: TsmRecorder.AddNative("( FanClientPsm >> Busy >> High ) => ( FanClientPsm >> Busy >> Low ) # ToLow();");
              oHandler.Action = TsmHandlerAction.TRANSITION;
              oHandler.Index = 182;
              oHandler.bTaken = true;
              mTransitions[0].bVisit = true;
              break;
            default: oHandler.Action = TsmHandlerAction.NOK;
              break;
          };
          break;
        default: oHandler.Action = TsmHandlerAction.NOK;
          break;
      };
    }

    /// <summary>
    /// Index 182 departs and returns true after the exit action; 181 and 185 arrive and run entry.
    /// </summary>
    public override bool ExecuteTransition(TsmHandler oHandler)
    {
      bool bExecuted = false;

      switch (oHandler.Index)
      {
        case 181:
          this.Tra_0178_0181(oHandler);
          break;
        case 182:
          this.AtExit(oHandler);
          bExecuted = true;
          break;
        case 185:
          this.Tra_0175_0185(oHandler);
          break;
        default: 
          throw new TsmException("Unknown Index " + oHandler.Index);
      };
      return bExecuted;
    }
  }

  /// <summary>
  /// Region inside Busy that holds Low in mStates[0] and High in mStates[1]. It switches
  /// mCurrentState between them.
  /// </summary>
  public class Reg_0177_0178 : TsmRegion
  {
    private Lea_0178_0179 oLea_0178_0179;
    private Lea_0178_0180 oLea_0178_0180;
    public Reg_0177_0178(TsmBase oParent)
    {
      TsmName = "";
      TsmParent = oParent;
      oLea_0178_0179 = new Lea_0178_0179(this);
      oLea_0178_0180 = new Lea_0178_0180(this);

      mNrStates = 2;
      mStates = new TsmState[mNrStates];
      mStates[0] = oLea_0178_0179;
      mStates[1] = oLea_0178_0180;
    }

    /// <summary>
    /// Low to High: runs the owner's Function_1059, which calls Port.ToHigh. High then becomes
    /// current and gets the same handler, still on index 181, so High's entry path runs. The cast
    /// needs the owner to be a Cla_0155_0172; any other owner raises InvalidCastException.
    /// </summary>
    public void Tra_0178_0181(TsmHandler oHandler)
    {
      ((Cla_0155_0172) oHandler.Owner).Function_1059(oHandler);
      mCurrentState = oLea_0178_0180;
      mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// High to Low: Function_1060 calls Port.ToLow before Low is made current and entered with
    /// index 182.
    /// </summary>
    public void Tra_0178_0182(TsmHandler oHandler)
    {
      ((Cla_0155_0172) oHandler.Owner).Function_1060(oHandler);
      mCurrentState = oLea_0178_0179;
      mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Arrival from Idle by 184. No effect is called here because the outer region already called
    /// Function_1061, so this step only selects and enters Low.
    /// </summary>
    public void Tra_0175_0184(TsmHandler oHandler)
    {
      mCurrentState = oLea_0178_0179;
      mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Arrival from Idle by 185, which enters High. The outer region has already called
    /// Function_1062.
    /// </summary>
    public void Tra_0175_0185(TsmHandler oHandler)
    {
      mCurrentState = oLea_0178_0180;
      mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Reports OK for the commands of both inner leaves, 181 and 182.
    /// </summary>
    public override TsmProspect GetProspect(int PortId, int Command)
    {
      switch (PortId)
      {
        case TsmClass.NativePortId: switch (Command)
          {
            case 181: return TsmProspect.OK;
            case 182: return TsmProspect.OK;
          }
          break;
      };
      return TsmProspect.NOK;
    }

    /// <summary>
    /// bExecuted is never set in this method, so it returns false for all four indices it handles.
    /// </summary>
    public override bool ExecuteTransition(TsmHandler oHandler)
    {
      bool bExecuted = false;
      switch (oHandler.Index)
      {
        case 181:
          Tra_0178_0181(oHandler);
          break;
        case 182:
          Tra_0178_0182(oHandler);
          break;
        case 184:
          Tra_0175_0184(oHandler);
          break;
        case 185:
          Tra_0175_0185(oHandler);
          break;
        default: 
          throw new TsmException("Unknown Index " + oHandler.Index);
      };
      return bExecuted;
    }
  }

  /// <summary>
  /// Compound state Busy. Its one region holds Low and High, and its own outgoing transition, 186
  /// (Stop), returns to Idle.
  /// </summary>
  public class Com_0175_0177 : TsmCompound
  {
    private Reg_0177_0178 oReg_0177_0178;
    /// <summary>
    /// Holds -186, the negated index of Busy's outgoing transition.
    /// </summary>
    int[] aNatives = {-186};
    public Com_0175_0177(TsmBase oParent)
    {
      TsmName = "Busy";
      TsmParent = oParent;
      oReg_0177_0178 = new Reg_0177_0178(this);

      mRegions.Add(oReg_0177_0178);
      mNrTransitions = 1;
      mTransitions = new TsmTransition[mNrTransitions];
      mTransitions[0] = new TsmTransition(186,
                      "( FanClientPsm >> Busy ) => ( FanClientPsm >> Idle )");
    }

    /// <summary>
    /// Entering Busy towards Low: Busy's AtEntry runs first. The inner region then gets the same
    /// handler, still on index 184, and picks Low, so outer entry actions come before inner ones.
    /// </summary>
    public void Tra_0175_0184(TsmHandler oHandler)
    {
      this.AtEntry(oHandler);
      oReg_0177_0178.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Same order for 185, where the inner region picks High.
    /// </summary>
    public void Tra_0175_0185(TsmHandler oHandler)
    {
      this.AtEntry(oHandler);
      oReg_0177_0178.ExecuteHandler(oHandler);
    }

    public override void AtEntry(TsmHandler oHandler)
    {
      bVisit = true;
      TsmSupervisor.NativeEntry(oHandler.Owner, aNatives);
    }

    /// <summary>
    /// Busy releases its natives in AtMyExit rather than AtExit. Index 186 in ExecuteTransition
    /// calls the inherited AtExit.
    /// </summary>
    public override void AtMyExit(TsmHandler oHandler)
    {
      TsmSupervisor.NativeExit(oHandler.Owner, aNatives);
    }

    public override TsmProspect GetProspect(int PortId, int Command)
    {
      switch (PortId)
      {
        case TsmClass.NativePortId: switch (Command)
          {
            case 186: return TsmProspect.OK;
          }
          break;
      };
      return TsmProspect.NOK;
    }

    /// <summary>
    /// Handles only Stop (186) at Busy's level; 181 and 182 are not matched here and end as NOK.
    /// </summary>
    public override void ExecuteTriggerCompound(TsmHandler oHandler)
    {
      switch (oHandler.Trigger.PortId)
      {
        case TsmClass.NativePortId: switch (oHandler.Trigger.Command)
          {
            case 186: TsmRecorder.AddNative(
              "( FanClientPsm >> Busy ) => ( FanClientPsm >> Idle ) # Stop();");
              oHandler.Action = TsmHandlerAction.TRANSITION;
              oHandler.Index = 186;
              oHandler.bTaken = true;
              mTransitions[0].bVisit = true;
              break;
            default: oHandler.Action = TsmHandlerAction.NOK;
              break;
          };
          break;
        default: oHandler.Action = TsmHandlerAction.NOK;
          break;
      };
    }

    /// <summary>
    /// Index 186 leaves Busy and returns true; 184 and 185 enter it through the inner region.
    /// </summary>
    public override bool ExecuteTransition(TsmHandler oHandler)
    {
      bool bExecuted = false;

      switch (oHandler.Index)
      {
        case 186:
          this.AtExit(oHandler);
          bExecuted = true;
          break;
        case 184:
          this.Tra_0175_0184(oHandler);
          break;
        case 185:
          this.Tra_0175_0185(oHandler);
          break;
        default: 
          throw new TsmException("Unknown Index " + oHandler.Index);
      };
      return bExecuted;
    }
  }

  /// <summary>
  /// Leaf state Idle. It leaves by 184 (to Low) or 185 (to High) and is entered by 187 from the
  /// initial state or 186 from Busy.
  /// </summary>
  public class Lea_0175_0183 : TsmLeaf
  {
    /// <summary>
    /// Holds the negated indices of both transitions leaving Idle.
    /// </summary>
    int[] aNatives = {-184, -185};
    public Lea_0175_0183(TsmBase oParent)
    {
      TsmName = "Idle";
      TsmParent = oParent;
      mNrTransitions = 2;
      mTransitions = new TsmTransition[mNrTransitions];
      mTransitions[0] = new TsmTransition(184,
                      "( FanClientPsm >> Idle ) => ( FanClientPsm >> Busy >> Low )");
      mTransitions[1] = new TsmTransition(185,
                      "( FanClientPsm >> Idle ) => ( FanClientPsm >> Busy >> High )");
    }

    /// <summary>
    /// Entry path for the first arrival after start, through 187.
    /// </summary>
    public void Tra_0175_0187(TsmHandler oHandler)
    {
      this.AtEntry(oHandler);
      Initial(oHandler);
    }

    public override void Initial(TsmHandler oHandler)
    {
      oHandler.Action = TsmHandlerAction.OK;
    }

    /// <summary>
    /// Entry path for the return from Busy through 186.
    /// </summary>
    public void Tra_0175_0186(TsmHandler oHandler)
    {
      this.AtEntry(oHandler);
      Initial(oHandler);
    }

    public override void AtEntry(TsmHandler oHandler)
    {
      bVisit = true;
      TsmSupervisor.NativeEntry(oHandler.Owner, aNatives);
    }

    public override void AtExit(TsmHandler oHandler)
    {
      TsmSupervisor.NativeExit(oHandler.Owner, aNatives);
    }

    public override TsmProspect GetProspect(int PortId, int Command)
    {
      switch (PortId)
      {
        case TsmClass.NativePortId: switch (Command)
          {
            case 184: return TsmProspect.OK;
            case 185: return TsmProspect.OK;
          }
          break;
      };
      return TsmProspect.NOK;
    }

    public override void ExecuteTrigger(TsmHandler oHandler)
    {
      switch (oHandler.Trigger.PortId)
      {
        case TsmClass.NativePortId: 
          switch (oHandler.Trigger.Command)
          {
            case 184: 
              // Command 184 selects the transition to Low and marks slot 0. Command 185 below
              // selects the transition to High and marks slot 1.
              TsmRecorder.AddNative("( FanClientPsm >> Idle ) => ( FanClientPsm >> Busy >> Low ) # ToLow();");
              oHandler.Action = TsmHandlerAction.TRANSITION;
              oHandler.Index = 184;
              oHandler.bTaken = true;
              mTransitions[0].bVisit = true;
              break;
            case 185: 
              TsmRecorder.AddNative("( FanClientPsm >> Idle ) => ( FanClientPsm >> Busy >> High ) # ToHigh();");
              oHandler.Action = TsmHandlerAction.TRANSITION;
              oHandler.Index = 185;
              oHandler.bTaken = true;
              mTransitions[1].bVisit = true;
              break;
            default: oHandler.Action = TsmHandlerAction.NOK;
              break;
          };
          break;
        default: oHandler.Action = TsmHandlerAction.NOK;
          break;
      };
    }

    /// <summary>
    /// Arrivals 187 and 186 run entry and return false. Departures 184 and 185 run the exit action
    /// and return true.
    /// </summary>
    public override bool ExecuteTransition(TsmHandler oHandler)
    {
      bool bExecuted = false;

      switch (oHandler.Index)
      {
        case 187:
          this.Tra_0175_0187(oHandler);
          break;
        case 186:
          this.Tra_0175_0186(oHandler);
          break;
        case 184:
          this.AtExit(oHandler);
          bExecuted = true;
          break;
        case 185:
          this.AtExit(oHandler);
          bExecuted = true;
          break;
        default: 
          throw new TsmException("Unknown Index " + oHandler.Index);
      };
      return bExecuted;
    }
  }

  /// <summary>
  /// Top region of FanClientPsm, with InitialState, Busy and Idle in mStates in that order. It
  /// applies the effects of 184, 185 and 186 and sets which state is current.
  /// </summary>
  public class Reg_0174_0175 : TsmRegion
  {
    private Ini_0175_0176 oIni_0175_0176;
    private Com_0175_0177 oCom_0175_0177;
    private Lea_0175_0183 oLea_0175_0183;
    public Reg_0174_0175(TsmBase oParent)
    {
      TsmName = "";
      TsmParent = oParent;
      oIni_0175_0176 = new Ini_0175_0176(this);
      oCom_0175_0177 = new Com_0175_0177(this);
      oLea_0175_0183 = new Lea_0175_0183(this);

      mNrStates = 3;
      mStates = new TsmState[mNrStates];
      mStates[0] = oIni_0175_0176;
      mStates[1] = oCom_0175_0177;
      mStates[2] = oLea_0175_0183;
    }

    /// <summary>
    /// Clears mbFinal and hands an ENTER handler to the initial pseudo state, whose Initial then
    /// asks for transition 187.
    /// </summary>
    public override void Initial(TsmHandler oHandler)
    {
      mbFinal = false;
      oHandler.Action = TsmHandlerAction.ENTER;
      oIni_0175_0176.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Initial state to Idle: there is no effect, so no port call is made while the machine starts.
    /// </summary>
    public void Tra_0175_0187(TsmHandler oHandler)
    {
      mCurrentState = oLea_0175_0183;
      mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Busy to Idle: Function_1058 calls Port.Stop, then Idle becomes current and runs its entry
    /// for 186.
    /// </summary>
    public void Tra_0175_0186(TsmHandler oHandler)
    {
      ((Cla_0155_0172) oHandler.Owner).Function_1058(oHandler);
      mCurrentState = oLea_0175_0183;
      mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Idle to Low, traced for native command 184. Idle selects 184 and exits, then this calls
    /// Function_1061 (Port.ToLow) and makes Busy current. Busy enters and passes 184 to its region,
    /// which makes Low current, and Low's entry leaves Action at OK.
    /// </summary>
    public void Tra_0175_0184(TsmHandler oHandler)
    {
      ((Cla_0155_0172) oHandler.Owner).Function_1061(oHandler);
      mCurrentState = oCom_0175_0177;
      mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Idle to High by 185: Function_1062 calls Port.ToHigh, then Busy is entered and its region
    /// picks High.
    /// </summary>
    public void Tra_0175_0185(TsmHandler oHandler)
    {
      ((Cla_0155_0172) oHandler.Owner).Function_1062(oHandler);
      mCurrentState = oCom_0175_0177;
      mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Reports OK for every native command its states report: 186, 181, 182, 184 and 185.
    /// </summary>
    public override TsmProspect GetProspect(int PortId, int Command)
    {
      switch (PortId)
      {
        case TsmClass.NativePortId: switch (Command)
          {
            case 186: return TsmProspect.OK;
            case 181: return TsmProspect.OK;
            case 182: return TsmProspect.OK;
            case 184: return TsmProspect.OK;
            case 185: return TsmProspect.OK;
          }
          break;
      };
      return TsmProspect.NOK;
    }

    /// <summary>
    /// As in the inner region, bExecuted stays false on every handled path.
    /// </summary>
    public override bool ExecuteTransition(TsmHandler oHandler)
    {
      bool bExecuted = false;
      switch (oHandler.Index)
      {
        case 187:
          Tra_0175_0187(oHandler);
          break;
        case 186:
          Tra_0175_0186(oHandler);
          break;
        case 184:
          Tra_0175_0184(oHandler);
          break;
        case 185:
          Tra_0175_0185(oHandler);
          break;
        default: 
          throw new TsmException("Unknown Index " + oHandler.Index);
      };
      return bExecuted;
    }
  }

  /// <summary>
  /// The FanClientPsm machine: one top region and no transitions of its own.
  /// </summary>
  public class Fsm_0172_0174 : TsmFsm
  {
    private Reg_0174_0175 oReg_0174_0175;
    public Fsm_0172_0174(TsmBase oParent)
    {
      TsmName = "FanClientPsm";
      TsmParent = oParent;
      oReg_0174_0175 = new Reg_0174_0175(this);

      mRegions.Add(oReg_0174_0175);
      mNrTransitions = 0;
    }
    public override void AtEntry(TsmHandler oHandler)
    {
      bVisit = true;
    }
  }

  /// <summary>
  /// Client side of the fan protocol, called FanClient in its error text. It requires an IFan port
  /// and owns FanClientPsm, whose regions call the Function_ methods below as transition effects.
  /// </summary>
  public class Cla_0155_0172 : TsmProtocolClass
  {
    private Fsm_0172_0174 oFsm_0172_0174;
    /// <summary>
    /// Set only by SetRequiredInterface. The effect methods call it, so it must be wired before the
    /// machine takes any transition that has an effect.
    /// </summary>
    private TsmIPort_IFan Port;
    public Cla_0155_0172(TsmBase oParent, string sInstanceName)
    {
      TsmName = sInstanceName;
      TsmParent = oParent;
      oFsm_0172_0174 = new Fsm_0172_0174(this);

      oFsms = new TsmFsm[1];
      oFsms[0] = oFsm_0172_0174;
    }

    public override void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
    {
      switch (sPortName)
      {
        case "Port":
          // The cast requires a TsmIPort_IFan. Setting Source to this object marks calls on the
          // port as made by this class; in this file's INvm port, a null Source makes a call
          // foreign.
          Port = (TsmIPort_IFan) oProvidedInterface;
          Port.Source = this;
          return;
      }
      // Any port name other than "Port" throws TsmException.
      throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > FanProtocol > FanClient )");
    }

    public override void ExecuteTrigger(TsmTrigger oTrigger)
    {
      SnapCall = oTrigger.Snap();
      TsmHandler oHandler = new TsmHandler(this, oTrigger);
      oFsm_0172_0174.ExecuteTriggerFsm(oHandler);
      SnapCall = "";
      SnapState = null;
    }

    /// <summary>
    /// Effect of 186 (Busy to Idle). The next four cover 181 (ToHigh), 182 (ToLow), 184 (ToLow) and
    /// 185 (ToHigh); each ignores its handler and makes one port call.
    /// </summary>
    public void Function_1058(TsmHandler oHandler)
    {
      Port.Stop();
    }

    public void Function_1059(TsmHandler oHandler)
    {
      Port.ToHigh();
    }

    public void Function_1060(TsmHandler oHandler)
    {
      Port.ToLow();
    }

    public void Function_1061(TsmHandler oHandler)
    {
      Port.ToLow();
    }

    public void Function_1062(TsmHandler oHandler)
    {
      Port.ToHigh();
    }
    
    /// <summary>
    /// Enters the machine with an ENTER handler; the initial pseudo state then moves it to Idle
    /// through 187.
    /// </summary>
    public override void TsmPrepare(object oObject)
    {
      TsmHandler oHandler = new TsmHandler(this);
      oHandler.Action = TsmHandlerAction.ENTER;
      oFsm_0172_0174.ExecuteHandler(oHandler);
    }

  }
  /// <summary>
  /// Package node named FanProtocol; it sets only its name and parent.
  /// </summary>
  public class Pac_0002_0155 : TsmPackage
  {
    public Pac_0002_0155(TsmBase oParent)
    {
      TsmName = "FanProtocol";
      TsmParent = oParent;
    }
  }

  /// <summary>
  /// Triggers for the four INvm calls. The base constructor argument is the command id: 22
  /// GetTarget, 23 SetTarget, 24 GetFanLevel, 25 SetFanLevel.
  /// </summary>
  public class TsmTrigger_INvm___GetTarget : TsmTrigger
  {
    /// <summary>
    /// Read back by the port after Handle returns. If the receiver leaves it untouched, the caller
    /// gets 0.
    /// </summary>
    public int _RetVal;
    public TsmTrigger_INvm___GetTarget() : base(22)
    {
    }
  }
  public class TsmTrigger_INvm___SetTarget : TsmTrigger
  {
    public int Target;

    public TsmTrigger_INvm___SetTarget(int Target) : base(23)
    {
      this.Target = Target;
    }
  }
  public class TsmTrigger_INvm___GetFanLevel : TsmTrigger
  {
    /// <summary>
    /// If nothing sets it during Handle, the caller gets default(FanLevel).
    /// </summary>
    public FanLevel _RetVal;
    public TsmTrigger_INvm___GetFanLevel() : base(24)
    {
    }
  }
  public class TsmTrigger_INvm___SetFanLevel : TsmTrigger
  {
    public FanLevel Level;

    public TsmTrigger_INvm___SetFanLevel(FanLevel Level) : base(25)
    {
      this.Level = Level;
    }
  }

  /// <summary>
  /// INvm port that turns each interface call into a trigger and passes it to its Messager.
  /// </summary>
  public class TsmIPort_INvm : TsmInterfacePort, INvm
  {
    public TsmIPort_INvm(TsmBase oParent)
    {
      TsmName = "INvm";
      TsmParent = oParent;
    }
    /// <summary>
    /// Builds the trigger, records the call, stamps this port's PortId and the foreign flag, hands
    /// the trigger to Messager.Handle, then returns whatever _RetVal holds afterwards.
    /// </summary>
    public virtual int GetTarget() 
    {
      TsmTrigger_INvm___GetTarget oT = new TsmTrigger_INvm___GetTarget();
      TsmRecorder.AddCall("GetTarget", Source, Messager);
      oT.PortId = PortId;
      // A call is foreign when no class has been bound as Source through SetRequiredInterface.
      oT.IsForeign = Source==null;
      Messager.Handle(oT);
      return oT._RetVal;
    }

    /// <summary>
    /// Same steps as GetTarget, carrying the new value in the trigger and returning nothing.
    /// </summary>
    public virtual void SetTarget(int Target) 
    {
      TsmTrigger_INvm___SetTarget oT = new TsmTrigger_INvm___SetTarget(Target);
      TsmRecorder.AddCall("SetTarget", Source, Messager);
      oT.PortId = PortId;
      oT.IsForeign = Source==null;
      Messager.Handle(oT);
    }

    public virtual FanLevel GetFanLevel() 
    {
      TsmTrigger_INvm___GetFanLevel oT = new TsmTrigger_INvm___GetFanLevel();
      TsmRecorder.AddCall("GetFanLevel", Source, Messager);
      oT.PortId = PortId;
      oT.IsForeign = Source==null;
      Messager.Handle(oT);
      return oT._RetVal;
    }

    /// <summary>
    /// Same steps, carrying the requested level in the trigger.
    /// </summary>
    public virtual void SetFanLevel(FanLevel Level) 
    {
      TsmTrigger_INvm___SetFanLevel oT = new TsmTrigger_INvm___SetFanLevel(Level);
      TsmRecorder.AddCall("SetFanLevel", Source, Messager);
      oT.PortId = PortId;
      oT.IsForeign = Source==null;
      Messager.Handle(oT);
    }
  }
  /// <summary>
  /// NVM client, called NvmClient in its error text. It requires an INvm port, and its constructor
  /// creates no state machine and leaves oFsms unset.
  /// </summary>
  public class Cla_0188_0189 : TsmProtocolClass
  {
    private TsmIPort_INvm Port;
    public Cla_0188_0189(TsmBase oParent, string sInstanceName)
    {
      TsmName = sInstanceName;
      TsmParent = oParent;
    }

    public override void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
    {
      switch (sPortName)
      {
        case "Port":
          // The cast requires a TsmIPort_INvm. Binding Source here makes later calls on that port
          // non-foreign.
          Port = (TsmIPort_INvm) oProvidedInterface;
          Port.Source = this;
          return;
      }
      throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > NvmProtocol > NvmClient )");
    }

    /// <summary>
    /// Only stores the trigger snapshot and clears it again; no state machine runs here.
    /// </summary>
    public override void ExecuteTrigger(TsmTrigger oTrigger)
    {
      SnapCall = oTrigger.Snap();
      SnapCall = "";
      SnapState = null;
    }

  }

  /// <summary>
  /// Initial pseudo state of NvmServerFsm. Its single transition, 199, leads to Idle.
  /// </summary>
  public class Ini_0194_0195 : TsmPseudo
  {
    public Ini_0194_0195(TsmBase oParent)
    {
      TsmName = "InitialState";
      TsmParent = oParent;
      mNrTransitions = 1;
      mTransitions = new TsmTransition[mNrTransitions];
      mTransitions[0] = new TsmTransition(199,
                      "( NvmServerFsm >> InitialState ) => ( NvmServerFsm >> Idle )");
    }

    public override void Initial(TsmHandler oHandler)
    {
      oHandler.Action = TsmHandlerAction.TRANSITION;
      oHandler.Index = 199;
      mTransitions[0].bVisit = true;
    }

    public override void AtEntry(TsmHandler oHandler)
    {
      bVisit = true;
    }

    public override bool ExecuteTransition(TsmHandler oHandler)
    {
      bool bExecuted = false;
      switch (oHandler.Index)
      {
        case 199:
          bExecuted = true;
          break;
        default: 
          throw new TsmException("Unknown Index " + oHandler.Index);
      };
      return bExecuted;
    }
  }

  /// <summary>
  /// Choice pseudo state of NvmServerFsm. Both branches lead to Idle: 201 with the label "low
  /// level" and 202 with the label "else".
  /// </summary>
  public class Cho_0194_0196 : TsmPseudo
  {
    /// <summary>
    /// Branch count passed to every ChoiceOK call.
    /// </summary>
    private int MaxNrChoices = 2;
    public Cho_0194_0196(TsmBase oParent)
    {
      TsmName = "ChoiceState";
      TsmParent = oParent;
      mNrTransitions = 2;
      mTransitions = new TsmTransition[mNrTransitions];
      mTransitions[0] = new TsmTransition(201,
                      "( NvmServerFsm >> ChoiceState ) => ( NvmServerFsm >> Idle )");
      mTransitions[1] = new TsmTransition(202,
                      "( NvmServerFsm >> ChoiceState ) => ( NvmServerFsm >> Idle )");
    }

    public override void Initial(TsmHandler oHandler)
    {
      // Asks TsmSupervisor.ChoiceOK for branch 1 of 2, labelled "low level". If that is refused it
      // asks for branch 2, labelled "else". If both are refused, the handler's Action and Index
      // stay unchanged.
      bool bOK = TsmSupervisor.ChoiceOK(MaxNrChoices, 1, "low level");
      if (bOK)
      {
        oHandler.Action = TsmHandlerAction.TRANSITION;
        oHandler.Index = 201;
        mTransitions[0].bVisit = true;
      }
      else
        {
        bOK = TsmSupervisor.ChoiceOK(MaxNrChoices,MaxNrChoices, "else");
        if (bOK)
        {
          oHandler.Action = TsmHandlerAction.TRANSITION;
          oHandler.Index = 202;
          mTransitions[1].bVisit = true;
        }
        }
    }

    /// <summary>
    /// Entry path through 200: AtEntry runs, then Initial picks a branch.
    /// </summary>
    public void Tra_0194_0200(TsmHandler oHandler)
    {
      this.AtEntry(oHandler);
      Initial(oHandler);
    }

    public override void AtEntry(TsmHandler oHandler)
    {
      bVisit = true;
    }

    /// <summary>
    /// Indices 201 and 202 leave the choice and return true; 200 arrives and runs the entry and the
    /// choice.
    /// </summary>
    public override bool ExecuteTransition(TsmHandler oHandler)
    {
      bool bExecuted = false;

      switch (oHandler.Index)
      {
        case 201:
          bExecuted = true;
          break;
        case 202:
          bExecuted = true;
          break;
        case 200:
          this.Tra_0194_0200(oHandler);
          break;
        default: 
          throw new TsmException("Unknown Index " + oHandler.Index);
      };
      return bExecuted;
    }
  }

}
