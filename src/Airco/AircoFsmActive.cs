/*
 * Builds the Active and Standby part of an air-conditioner state machine for the TsmRTE runtime.
 * Active is a compound state whose two regions, Cooler and Fan, sit side by side, and Standby is a
 * plain leaf. Each class maps integer transition indices and (port, command) trigger pairs to
 * behaviour. A move is usually split three ways: the source state writes the index onto the shared
 * TsmHandler, the enclosing region re-points mCurrentState, and the target state runs its entry
 * and Initial steps. Actions and guards go to the handler's Owner cast to Cla_0225_0227.
 * ExecuteTransition returns true only where the class is the source of the index, and an index it
 * does not know throws TsmException.
 */
using System;
using TsmRTE;

namespace Airco
{
/// <summary>
/// Cooler region. It owns four child states in fixed slots of mStates, and its transition methods
/// only re-point mCurrentState and forward the handler to the new state.
/// </summary>
public class Reg_0236_0237 : TsmRegion {
    private Ini_0237_0238 oIni_0237_0238;
    private Fin_0237_0239 oFin_0237_0239;
    private Sub_0237_0240 oSub_0237_0240;
    private Lea_0237_0243 oLea_0237_0243;
    
    public Reg_0236_0237(TsmBase oParent) {
        TsmName = "Cooler";
        TsmParent = oParent;
        oIni_0237_0238 = new Ini_0237_0238(this);
        oFin_0237_0239 = new Fin_0237_0239(this);
        oSub_0237_0240 = new Sub_0237_0240(this);
        oLea_0237_0243 = new Lea_0237_0243(this);
        // mNrStates sizes mStates, so adding a child means raising this count and filling the
        // extra slot.
        mNrStates = 4;
        mStates = new TsmState[mNrStates];
        mStates[0] = oIni_0237_0238;
        mStates[1] = oFin_0237_0239;
        mStates[2] = oSub_0237_0240;
        mStates[3] = oLea_0237_0243;
    }

    /// <summary>
    /// Re-entering the region clears mbFinal and drives the initial pseudo-state with an ENTER
    /// action on the shared handler.
    /// </summary>
    override public void Initial(TsmHandler oHandler) {
        mbFinal = false;
        oHandler.Action = TsmHandlerAction.ENTER;
        oIni_0237_0238.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Indices 245 and 248 lead to the same leaf, and 249 and 250 both lead to the final state. The
    /// target's own ExecuteHandler then does its entry work.
    /// </summary>
    public void Tra_0237_0245(TsmHandler oHandler) {
        mCurrentState = oLea_0237_0243;
        mCurrentState.ExecuteHandler(oHandler);
    }

    public void Tra_0237_0248(TsmHandler oHandler) {
        mCurrentState = oLea_0237_0243;
        mCurrentState.ExecuteHandler(oHandler);
    }

    public void Tra_0237_0249(TsmHandler oHandler) {
        mCurrentState = oFin_0237_0239;
        mCurrentState.ExecuteHandler(oHandler);
    }

    public void Tra_0237_0250(TsmHandler oHandler) {
        mCurrentState = oFin_0237_0239;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Runs the owner's Function_1072 before switching, so the action sees the region still
    /// pointing at the previous state.
    /// </summary>
    public void Tra_0237_0247(TsmHandler oHandler) {
        ((Cla_0225_0227)oHandler.Owner).Function_1072(oHandler);
        mCurrentState = oSub_0237_0240;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Answers whether a (port, command) pair can be handled in this region: port 228 with commands
    /// 2 and 4–7, or port 232 with commands 10–12. Anything else, including an unknown port, gives
    /// NOK.
    /// </summary>
    public override TsmProspect GetProspect(int PortId, int Command) {
        switch (PortId) {
        case 228:
            switch (Command) {
            case 2: return TsmProspect.OK;
            case 4: return TsmProspect.OK;
            case 5: return TsmProspect.OK;
            case 6: return TsmProspect.OK;
            case 7: return TsmProspect.OK;
            }
            break;
        case 232:
            switch (Command) {
            case 10: return TsmProspect.OK;
            case 11: return TsmProspect.OK;
            case 12: return TsmProspect.OK;
            }
            break;
        }
        return TsmProspect.NOK;
    }

    /// <summary>
    /// Index is the transition number a source state put on the handler. A region always returns
    /// false because it is never the source side.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 245: Tra_0237_0245(oHandler); break;
        case 248: Tra_0237_0248(oHandler); break;
        case 249: Tra_0237_0249(oHandler); break;
        case 250: Tra_0237_0250(oHandler); break;
        case 247: Tra_0237_0247(oHandler); break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// Initial pseudo-state of the Fan region. It has no behaviour of its own and at once selects
/// transition 262 to ReportLevel.
/// </summary>
public class Ini_0251_0252 : TsmPseudo {
    public Ini_0251_0252(TsmBase oParent) {
        TsmName = "InitialState";
        TsmParent = oParent;
        mNrTransitions = 1;
        mTransitions = new TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmTransition(262, 
            "( AircoFsm >> Active > Fan > InitialState ) => ( AircoFsm >> Active > Fan > ReportLevel )");
    }

    /// <summary>
    /// Initial enters nothing itself. It writes TRANSITION and 262 into the handler for dispatch
    /// and marks that transition as visited.
    /// </summary>
    override public void Initial(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.TRANSITION;
        oHandler.Index = 262;
        mTransitions[0].bVisit = true;
    }

    override public void AtEntry(TsmHandler oHandler) {
        bVisit = true;
    }

    /// <summary>
    /// Only 262 is known here, and returning true marks this pseudo-state as the source of that
    /// transition.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 262: retVal = true; break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// Final state of the Fan region. It has no outgoing transitions, so mNrTransitions is zero and no
/// array is allocated.
/// </summary>
public class Fin_0251_0253 : TsmFinal {
    public Fin_0251_0253(TsmBase oParent) {
        TsmName = "FinalState";
        TsmParent = oParent;
        mNrTransitions = 0;
    }

    /// <summary>
    /// Reached by 263 (Off from Fan's Active compound) and by 267 (Off from ReportLevel). Both
    /// paths only mark the state visited and run Initial.
    /// </summary>
    public void Tra_0251_0263(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    public void Tra_0251_0267(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    override public void AtEntry(TsmHandler oHandler) {
        bVisit = true;
    }

    /// <summary>
    /// Both known indices end here as targets, so the result stays false.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 263: Tra_0251_0263(oHandler); break;
        case 267: Tra_0251_0267(oHandler); break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// Choice pseudo-state. Each time it is entered, it picks Low or High from the owner's Guard_1019.
/// </summary>
public class Cho_0251_0254 : TsmPseudo {
    public Cho_0251_0254(TsmBase oParent) {
        TsmName = "ChoiceState";
        TsmParent = oParent;
        mNrTransitions = 2;
        mTransitions = new TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmTransition(266, 
            "( AircoFsm >> Active > Fan > ChoiceState ) => ( AircoFsm >> Active > Fan > Active >> Low )");
        mTransitions[1] = new TsmTransition(265, 
            "( AircoFsm >> Active > Fan > ChoiceState ) => ( AircoFsm >> Active > Fan > Active >> High )");
    }

    /// <summary>
    /// If Guard_1019 returns true, the handler gets index 266 and slot 0 is marked, leading to Low.
    /// Otherwise it gets 265 and slot 1, leading to High. One of the two is always selected.
    /// </summary>
    override public void Initial(TsmHandler oHandler) {
        if (((Cla_0225_0227)oHandler.Owner).Guard_1019()) {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 266;
            mTransitions[0].bVisit = true;
        } else {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 265;
            mTransitions[1].bVisit = true;
        }
    }

    /// <summary>
    /// Entered through 264 from ReportLevel. Calling Initial straight after AtEntry makes the
    /// choice fire at once instead of resting here.
    /// </summary>
    public void Tra_0251_0264(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    override public void AtEntry(TsmHandler oHandler) {
        bVisit = true;
    }

    /// <summary>
    /// Transitions 266 and 265 start here and return true; 264 arrives here and returns false.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 266: retVal = true; break;
        case 265: retVal = true; break;
        case 264: Tra_0251_0264(oHandler); break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// Low fan leaf. Its entry and exit call the owner's Function_1025 and Function_1026, and port 228
/// command 9 moves it to High via transition 259.
/// </summary>
public class Lea_0256_0257 : TsmLeaf {
    public Lea_0256_0257(TsmBase oParent) {
        TsmName = "Low";
        TsmParent = oParent;
        mNrTransitions = 1;
        mTransitions = new TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmTransition(259, 
            "( AircoFsm >> Active > Fan > Active >> Low ) => ( AircoFsm >> Active > Fan > Active >> High ) : pp_airco->FanHigh");
    }

    /// <summary>
    /// Entered from the choice via 266 or from High via 260. Both paths run the same entry action.
    /// </summary>
    public void Tra_0251_0266(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    /// <summary>
    /// A leaf has nothing further to enter, so Initial just reports OK on the handler.
    /// </summary>
    override public void Initial(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.OK;
    }

    public void Tra_0256_0260(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    /// <summary>
    /// Sets bTaken together with the index. The move itself happens through ExecuteTransition with
    /// 259: this leaf runs AtExit, the region runs Function_1074, and High runs its entry.
    /// </summary>
    public void pp_airco___FanHigh(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.TRANSITION;
        oHandler.Index = 259;
        oHandler.bTaken = true;
        mTransitions[0].bVisit = true;
    }

    override public void AtEntry(TsmHandler oHandler) {
        bVisit = true;
        ((Cla_0225_0227)oHandler.Owner).Function_1025(oHandler);
    }

    override public void AtExit(TsmHandler oHandler) {
        ((Cla_0225_0227)oHandler.Owner).Function_1026(oHandler);
    }

    override public TsmProspect GetProspect(int PortId, int Command) {
        switch (PortId) {
        case 228:
            switch (Command) {
            case 9: return TsmProspect.OK;
            }
            break;
        }
        return TsmProspect.NOK;
    }

    /// <summary>
    /// Only command 9 on port 228 is acted on. Any other command or port leaves Action as NOK.
    /// </summary>
    override public void ExecuteTrigger(TsmHandler oHandler) {
        switch (oHandler.Trigger.PortId) {
        case 228:
            switch (oHandler.Trigger.Command) {
            case 9: pp_airco___FanHigh(oHandler); return;
            default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
        default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
    }

    /// <summary>
    /// For 259 this leaf is the source, so only its exit action runs here. Entry into High is done
    /// by the region and by High.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 266: Tra_0251_0266(oHandler); break;
        case 260: Tra_0256_0260(oHandler); break;
        case 259: AtExit(oHandler); retVal = true; break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// High fan leaf, the mirror of Low. Its entry and exit call Function_1027 and Function_1028, and
/// command 8 on port 228 returns it to Low via transition 260.
/// </summary>
public class Lea_0256_0258 : TsmLeaf {
    public Lea_0256_0258(TsmBase oParent) {
        TsmName = "High";
        TsmParent = oParent;
        mNrTransitions = 1;
        mTransitions = new TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmTransition(260, 
            "( AircoFsm >> Active > Fan > Active >> High ) => ( AircoFsm >> Active > Fan > Active >> Low ) : pp_airco->FanLow");
    }

    public void Tra_0251_0265(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    override public void Initial(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.OK;
    }

    /// <summary>
    /// Same pattern as Low's FanHigh handler, with index 260 and slot 0.
    /// </summary>
    public void pp_airco___FanLow(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.TRANSITION;
        oHandler.Index = 260;
        oHandler.bTaken = true;
        mTransitions[0].bVisit = true;
    }

    public void Tra_0256_0259(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    override public void AtEntry(TsmHandler oHandler) {
        bVisit = true;
        ((Cla_0225_0227)oHandler.Owner).Function_1027(oHandler);
    }

    override public void AtExit(TsmHandler oHandler) {
        ((Cla_0225_0227)oHandler.Owner).Function_1028(oHandler);
    }

    /// <summary>
    /// Only command 8 is accepted here, so a repeated FanHigh (9) while already High gets NOK.
    /// </summary>
    override public TsmProspect GetProspect(int PortId, int Command) {
        switch (PortId) {
        case 228:
            switch (Command) {
            case 8: return TsmProspect.OK;
            }
            break;
        }
        return TsmProspect.NOK;
    }

    override public void ExecuteTrigger(TsmHandler oHandler) {
        switch (oHandler.Trigger.PortId) {
        case 228:
            switch (oHandler.Trigger.Command) {
            case 8: pp_airco___FanLow(oHandler); return;
            default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
        default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
    }

    /// <summary>
    /// Transition 260 leaves from here, running the exit action and returning true. Transitions 265
    /// (from the choice) and 259 (from Low) arrive here.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 265: Tra_0251_0265(oHandler); break;
        case 260: AtExit(oHandler); retVal = true; break;
        case 259: Tra_0256_0259(oHandler); break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// Unnamed region inside Fan's Active compound, holding Low and High. The transitions between the
/// two carry their own owner actions.
/// </summary>
public class Reg_0255_0256 : TsmRegion {
    private Lea_0256_0257 oLea_0256_0257;
    private Lea_0256_0258 oLea_0256_0258;
    
    public Reg_0255_0256(TsmBase oParent) {
        TsmName = "";
        TsmParent = oParent;
        oLea_0256_0257 = new Lea_0256_0257(this);
        oLea_0256_0258 = new Lea_0256_0258(this);
        mNrStates = 2;
        mStates = new TsmState[mNrStates];
        mStates[0] = oLea_0256_0257;
        mStates[1] = oLea_0256_0258;
    }

    /// <summary>
    /// Arrivals from the choice need no action here, because the compound's Tra_0251_0266 has
    /// already run AtEntry before forwarding.
    /// </summary>
    public void Tra_0251_0266(TsmHandler oHandler) {
        mCurrentState = oLea_0256_0257;
        mCurrentState.ExecuteHandler(oHandler);
    }

    public void Tra_0251_0265(TsmHandler oHandler) {
        mCurrentState = oLea_0256_0258;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Function_1073 runs before Low's ExecuteHandler, so on a High-to-Low switch it comes ahead of
    /// Low's entry action Function_1025.
    /// </summary>
    public void Tra_0256_0260(TsmHandler oHandler) {
        ((Cla_0225_0227)oHandler.Owner).Function_1073(oHandler);
        mCurrentState = oLea_0256_0257;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// For Low-to-High, Function_1074 runs before High's entry action Function_1027.
    /// </summary>
    public void Tra_0256_0259(TsmHandler oHandler) {
        ((Cla_0225_0227)oHandler.Owner).Function_1074(oHandler);
        mCurrentState = oLea_0256_0258;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Union of the two leaves' commands: 8 from High and 9 from Low.
    /// </summary>
    public override TsmProspect GetProspect(int PortId, int Command) {
        switch (PortId) {
        case 228:
            switch (Command) {
            case 8: return TsmProspect.OK;
            case 9: return TsmProspect.OK;
            }
            break;
        }
        return TsmProspect.NOK;
    }

    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 266: Tra_0251_0266(oHandler); break;
        case 265: Tra_0251_0265(oHandler); break;
        case 260: Tra_0256_0260(oHandler); break;
        case 259: Tra_0256_0259(oHandler); break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// Fan's Active compound. It wraps the Low/High region and can be left from either inner leaf by
/// Off (port 228 command 2) via transition 263 to the final state.
/// </summary>
public class Com_0251_0255 : TsmCompound {
    private Reg_0255_0256 oReg_0255_0256;
    
    public Com_0251_0255(TsmBase oParent) {
        TsmName = "Active";
        TsmParent = oParent;
        oReg_0255_0256 = new Reg_0255_0256(this);
        // The region goes into mRegions rather than mStates, and this compound holds a single
        // region.
        mRegions.Add(oReg_0255_0256);
        mNrTransitions = 1;
        mTransitions = new TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmTransition(263, 
            "( AircoFsm >> Active > Fan > Active ) => ( AircoFsm >> Active > Fan > FinalState ) : pp_airco->Off");
    }

    /// <summary>
    /// Both choice exits enter the compound first (AtEntry) and then pass the same handler to the
    /// inner region, which picks Low for 266 or High for 265.
    /// </summary>
    public void Tra_0251_0266(TsmHandler oHandler) {
        AtEntry(oHandler);
        oReg_0255_0256.ExecuteHandler(oHandler);
    }

    public void Tra_0251_0265(TsmHandler oHandler) {
        AtEntry(oHandler);
        oReg_0255_0256.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Off is handled at compound level through ExecuteTriggerCompound, so it applies whichever of
    /// Low or High is current.
    /// </summary>
    public void pp_airco___Off(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.TRANSITION;
        oHandler.Index = 263;
        oHandler.bTaken = true;
        mTransitions[0].bVisit = true;
    }

    override public void AtEntry(TsmHandler oHandler) {
        bVisit = true;
    }

    /// <summary>
    /// The owner's Function_1024 runs from AtMyExit, an override separate from the AtExit that
    /// ExecuteTransition calls for 263.
    /// </summary>
    override public void AtMyExit(TsmHandler oHandler) {
        ((Cla_0225_0227)oHandler.Owner).Function_1024(oHandler);
    }

    /// <summary>
    /// Only command 2 is answered at this level. FanLow and FanHigh are answered by the inner
    /// region and leaves.
    /// </summary>
    override public TsmProspect GetProspect(int PortId, int Command) {
        switch (PortId) {
        case 228:
            switch (Command) {
            case 2: return TsmProspect.OK;
            }
            break;
        }
        return TsmProspect.NOK;
    }

    override public void ExecuteTriggerCompound(TsmHandler oHandler) {
        switch (oHandler.Trigger.PortId) {
        case 228:
            switch (oHandler.Trigger.Command) {
            case 2: pp_airco___Off(oHandler); return;
            default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
        default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
    }

    /// <summary>
    /// Transition 263 leaves from the compound and returns true; 266 and 265 enter it.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 266: Tra_0251_0266(oHandler); break;
        case 265: Tra_0251_0265(oHandler); break;
        case 263: AtExit(oHandler); retVal = true; break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// ReportLevel leaf, where the Fan region starts. Command 2 (Off) goes to the final state by 267,
/// and command 3 (GetLevel) goes to the choice by 264.
/// </summary>
public class Lea_0251_0261 : TsmLeaf {
    public Lea_0251_0261(TsmBase oParent) {
        TsmName = "ReportLevel";
        TsmParent = oParent;
        mNrTransitions = 2;
        mTransitions = new TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmTransition(267, 
            "( AircoFsm >> Active > Fan > ReportLevel ) => ( AircoFsm >> Active > Fan > FinalState ) : pp_airco->Off");
        mTransitions[1] = new TsmTransition(264, 
            "( AircoFsm >> Active > Fan > ReportLevel ) => ( AircoFsm >> Active > Fan > ChoiceState ) : pp_airco->GetLevel");
    }

    /// <summary>
    /// Entered from the initial pseudo-state via 262.
    /// </summary>
    public void Tra_0251_0262(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    override public void Initial(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.OK;
    }

    public void pp_airco___Off(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.TRANSITION;
        oHandler.Index = 267;
        oHandler.bTaken = true;
        mTransitions[0].bVisit = true;
    }

    /// <summary>
    /// GetLevel marks slot 1, not slot 0. The slot must match the array order set in the
    /// constructor.
    /// </summary>
    public void pp_airco___GetLevel(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.TRANSITION;
        oHandler.Index = 264;
        oHandler.bTaken = true;
        mTransitions[1].bVisit = true;
    }

    override public void AtEntry(TsmHandler oHandler) {
        bVisit = true;
    }

    override public TsmProspect GetProspect(int PortId, int Command) {
        switch (PortId) {
        case 228:
            switch (Command) {
            case 2: return TsmProspect.OK;
            case 3: return TsmProspect.OK;
            }
            break;
        }
        return TsmProspect.NOK;
    }

    /// <summary>
    /// Commands other than 2 and 3 on port 228, and any other port, give NOK.
    /// </summary>
    override public void ExecuteTrigger(TsmHandler oHandler) {
        switch (oHandler.Trigger.PortId) {
        case 228:
            switch (oHandler.Trigger.Command) {
            case 2: pp_airco___Off(oHandler); return;
            case 3: pp_airco___GetLevel(oHandler); return;
            default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
        default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
    }

    /// <summary>
    /// Transition 262 arrives here. Transitions 267 and 264 both leave from here and return true,
    /// with no exit action because this leaf defines none.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 262: Tra_0251_0262(oHandler); break;
        case 267: retVal = true; break;
        case 264: retVal = true; break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// Fan region, with five children in fixed slots. Its transition methods carry the owner actions
/// tied to moves between ReportLevel, the choice, the Active compound and the final state.
/// </summary>
public class Reg_0236_0251 : TsmRegion {
    private Ini_0251_0252 oIni_0251_0252;
    private Fin_0251_0253 oFin_0251_0253;
    private Cho_0251_0254 oCho_0251_0254;
    private Com_0251_0255 oCom_0251_0255;
    private Lea_0251_0261 oLea_0251_0261;
    
    public Reg_0236_0251(TsmBase oParent) {
        TsmName = "Fan";
        TsmParent = oParent;
        oIni_0251_0252 = new Ini_0251_0252(this);
        oFin_0251_0253 = new Fin_0251_0253(this);
        oCho_0251_0254 = new Cho_0251_0254(this);
        oCom_0251_0255 = new Com_0251_0255(this);
        oLea_0251_0261 = new Lea_0251_0261(this);
        mNrStates = 5;
        mStates = new TsmState[mNrStates];
        mStates[0] = oIni_0251_0252;
        mStates[1] = oFin_0251_0253;
        mStates[2] = oCho_0251_0254;
        mStates[3] = oCom_0251_0255;
        mStates[4] = oLea_0251_0261;
    }

    /// <summary>
    /// Clears mbFinal and drives the initial pseudo-state, which selects 262 to ReportLevel.
    /// </summary>
    override public void Initial(TsmHandler oHandler) {
        mbFinal = false;
        oHandler.Action = TsmHandlerAction.ENTER;
        oIni_0251_0252.ExecuteHandler(oHandler);
    }

    public void Tra_0251_0262(TsmHandler oHandler) {
        mCurrentState = oLea_0251_0261;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Choice to Low. The trace for a true guard is: Function_1021, then the compound's AtEntry,
    /// then the inner region selects Low, then Low's AtEntry runs Function_1025.
    /// </summary>
    public void Tra_0251_0266(TsmHandler oHandler) {
        ((Cla_0225_0227)oHandler.Owner).Function_1021(oHandler);
        mCurrentState = oCom_0251_0255;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Choice to High: Function_1023 runs before the compound and then High are entered.
    /// </summary>
    public void Tra_0251_0265(TsmHandler oHandler) {
        ((Cla_0225_0227)oHandler.Owner).Function_1023(oHandler);
        mCurrentState = oCom_0251_0255;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Transitions 263 and 267 both end in the final state, and neither carries an action here.
    /// </summary>
    public void Tra_0251_0263(TsmHandler oHandler) {
        mCurrentState = oFin_0251_0253;
        mCurrentState.ExecuteHandler(oHandler);
    }

    public void Tra_0251_0267(TsmHandler oHandler) {
        mCurrentState = oFin_0251_0253;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// ReportLevel to choice: Function_1066 runs before the choice is entered, so it comes ahead of
    /// the choice's Initial reading Guard_1019.
    /// </summary>
    public void Tra_0251_0264(TsmHandler oHandler) {
        ((Cla_0225_0227)oHandler.Owner).Function_1066(oHandler);
        mCurrentState = oCho_0251_0254;
        mCurrentState.ExecuteHandler(oHandler);
    }

    /// <summary>
    /// Commands 2 and 3 come from ReportLevel and the compound; 8 and 9 come from the Low and High
    /// leaves.
    /// </summary>
    public override TsmProspect GetProspect(int PortId, int Command) {
        switch (PortId) {
        case 228:
            switch (Command) {
            case 2: return TsmProspect.OK;
            case 3: return TsmProspect.OK;
            case 8: return TsmProspect.OK;
            case 9: return TsmProspect.OK;
            }
            break;
        }
        return TsmProspect.NOK;
    }

    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 262: Tra_0251_0262(oHandler); break;
        case 266: Tra_0251_0266(oHandler); break;
        case 265: Tra_0251_0265(oHandler); break;
        case 263: Tra_0251_0263(oHandler); break;
        case 267: Tra_0251_0267(oHandler); break;
        case 264: Tra_0251_0264(oHandler); break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// Outer Active compound. It holds the Cooler and Fan regions side by side, registered in mRegions
/// in that order.
/// </summary>
public class Com_0234_0236 : TsmCompound {
    private Reg_0236_0237 oReg_0236_0237;
    private Reg_0236_0251 oReg_0236_0251;
    
    public Com_0234_0236(TsmBase oParent) {
        TsmName = "Active";
        TsmParent = oParent;
        oReg_0236_0237 = new Reg_0236_0237(this);
        oReg_0236_0251 = new Reg_0236_0251(this);
        mRegions.Add(oReg_0236_0237);
        mRegions.Add(oReg_0236_0251);
        mNrTransitions = 1;
        mTransitions = new TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmTransition(271, 
            "( AircoFsm >> Active ) => ( AircoFsm >> Standby )");
    }

    /// <summary>
    /// Sets transition 271 to Standby with no guard and no trigger check, so every call produces
    /// this request.
    /// </summary>
    override public void ExecuteTriggerless(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.TRANSITION;
        oHandler.Index = 271;
        mTransitions[0].bVisit = true;
    }

    /// <summary>
    /// Entered from Standby via 270. Initial follows AtEntry so both steps run as part of the same
    /// transition.
    /// </summary>
    public void Tra_0234_0270(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    override public void AtEntry(TsmHandler oHandler) {
        bVisit = true;
    }

    /// <summary>
    /// Transition 271 leaves from here, so AtExit runs and true is returned; 270 arrives here.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 271: AtExit(oHandler); retVal = true; break;
        case 270: Tra_0234_0270(oHandler); break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

/// <summary>
/// Standby leaf. Port 228 command 1 (On) moves it to Active via transition 270.
/// </summary>
public class Lea_0234_0268 : TsmLeaf {
    public Lea_0234_0268(TsmBase oParent) {
        TsmName = "Standby";
        TsmParent = oParent;
        mNrTransitions = 1;
        mTransitions = new TsmTransition[mNrTransitions];
        mTransitions[0] = new TsmTransition(270, 
            "( AircoFsm >> Standby ) => ( AircoFsm >> Active ) : pp_airco->On");
    }

    /// <summary>
    /// Entered through 269 or, from Active, through 271. Both paths only mark it visited and report
    /// OK.
    /// </summary>
    public void Tra_0234_0269(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    public void Tra_0234_0271(TsmHandler oHandler) {
        AtEntry(oHandler);
        Initial(oHandler);
    }

    override public void Initial(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.OK;
    }

    public void pp_airco___On(TsmHandler oHandler) {
        oHandler.Action = TsmHandlerAction.TRANSITION;
        oHandler.Index = 270;
        oHandler.bTaken = true;
        mTransitions[0].bVisit = true;
    }

    override public void AtEntry(TsmHandler oHandler) {
        bVisit = true;
    }

    /// <summary>
    /// Only command 1 is accepted in Standby, so any other airco command gives NOK here.
    /// </summary>
    override public TsmProspect GetProspect(int PortId, int Command) {
        switch (PortId) {
        case 228:
            switch (Command) {
            case 1: return TsmProspect.OK;
            }
            break;
        }
        return TsmProspect.NOK;
    }

    override public void ExecuteTrigger(TsmHandler oHandler) {
        switch (oHandler.Trigger.PortId) {
        case 228:
            switch (oHandler.Trigger.Command) {
            case 1: pp_airco___On(oHandler); return;
            default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
        default: oHandler.Action = TsmHandlerAction.NOK; return;
        }
    }

    /// <summary>
    /// Transitions 269 and 271 arrive here and return false; 270 leaves and returns true.
    /// </summary>
    override public bool ExecuteTransition(TsmHandler oHandler) {
        bool retVal = false;
        switch (oHandler.Index) {
        case 269: Tra_0234_0269(oHandler); break;
        case 271: Tra_0234_0271(oHandler); break;
        case 270: retVal = true; break;
        default: throw new TsmException("Unknown Index " + oHandler.Index);
        }
        return retVal;
    }
}

}
