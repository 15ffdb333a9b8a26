/*
 * Builds the state tree of a client-side protocol state machine and the per-state logic that moves
 * through it. The root Fsm_0039_0041 owns one region, which holds the Active compound and the
 * Standby leaf. Active owns two regions; one of them, Fan, cycles through ReportLevel, a choice,
 * and the Low and High leaves. Each leaf or compound answers GetProspect with OK only for the
 * native command on its own outgoing transition, and its trigger method writes that transition's
 * index into the shared TsmHandler. The same index then appears in several ExecuteTransition
 * switches: the source's case exits and returns true, the enclosing region's case runs the action
 * on the owning Cla_0003_0039 and hands the handler to the target, and the target's case runs
 * AtEntry and then Initial.
 */
namespace Airco
{
    /// <summary>
    /// Initial pseudo-state of the Fan region, with a single outgoing transition, 66, to
    /// ReportLevel and no guard.
    /// </summary>
    public class Ini_0058_0059 : TsmRTE.TsmPseudo
    {
        public Ini_0058_0059(TsmRTE.TsmBase oParent)
        {
            TsmName = "InitialState";
            TsmParent = oParent;
            mNrTransitions = 1;
            // Each TsmTransition pairs the numeric index used in every ExecuteTransition switch
            // with a readable source => target path; mNrTransitions sizes the array and must match
            // the slots filled.
            mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmRTE.TsmTransition( 66, "( AircoClientPsm >> Active > Fan > InitialState ) => ( AircoClientPsm >> Active > Fan > ReportLevel )" );
        }

        public override void Initial(TsmRTE.TsmHandler oHandler)
        {
            // The transition is requested unconditionally, so the region's Initial call passes
            // straight on to ReportLevel; the transition's visited flag is set as it is chosen.
            oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
            oHandler.Index = 66;
            mTransitions[0].bVisit = true;
        }

        public override void AtEntry(TsmRTE.TsmHandler oHandler)
        {
            // A pseudo-state has no native entry work, so entering it only sets the visited flag.
            bVisit = true;
        }

        public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
        {
            bool bRetVal = false;

            // Only index 66 belongs here, and true marks this side of the transition finished
            // because there is nothing to exit; any other index throws TsmException.
            switch( oHandler.Index )
            {
            case 66:
                bRetVal = true; // Done!
                break;

            default:
                throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
            }

            return bRetVal;
        }

    }

}
namespace Airco
{
    /// <summary>
    /// Choice pseudo-state of the Fan region, reached from ReportLevel by transition 67 and left
    /// immediately to Low (64) or High (65) according to the level read on the way in.
    /// </summary>
    public class Cho_0058_0060 : TsmRTE.TsmPseudo
    {
        public Cho_0058_0060(TsmRTE.TsmBase oParent)
        {
            TsmName = "ChoiceState";
            TsmParent = oParent;
            mNrTransitions = 2;
            mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmRTE.TsmTransition( 64, "( AircoClientPsm >> Active > Fan > ChoiceState ) => ( AircoClientPsm >> Active > Fan > Low )" );
            mTransitions[1] = new TsmRTE.TsmTransition( 65, "( AircoClientPsm >> Active > Fan > ChoiceState ) => ( AircoClientPsm >> Active > Fan > High )" );
        }

        public override void Initial(TsmRTE.TsmHandler oHandler)
        {
            // Guard_1005 reads the Level field that Function_1047 wrote during transition 67,
            // before this state was made current. For example, GetLevel returning LOW gives true
            // and index 64 (Low); any other level falls through to index 65 (High). Both branches
            // set Action, so the choice always requests one of its two transitions.
            if( ((Airco.Cla_0003_0039)oHandler.Owner).Guard_1005() )
            {
                oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
                oHandler.Index = 64;
                mTransitions[0].bVisit = true;
            }
            else
            {
                oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
                oHandler.Index = 65;
                mTransitions[1].bVisit = true;
            }
        }

        /// <summary>
        /// Entry side of transition 67: AtEntry sets the visited flag, then Initial evaluates the
        /// guard and overwrites the handler's Action and Index with the chosen outgoing transition.
        /// </summary>
        public void Tra_0058_0067(TsmRTE.TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public override void AtEntry(TsmRTE.TsmHandler oHandler)
        {
            bVisit = true;
        }

        public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
        {
            bool bRetVal = false;

            // Cases 64 and 65 are this state's outgoing side and simply finish; case 67 is its
            // incoming side and chains straight into the branch decision.
            switch( oHandler.Index )
            {
            case 64:
                bRetVal = true; // Done!
                break;

            case 65:
                bRetVal = true; // Done!
                break;

            case 67:
                Tra_0058_0067( oHandler );
                break;

            default:
                throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
            }

            return bRetVal;
        }

    }

}
namespace Airco
{
    /// <summary>
    /// Leaf for the Low fan level; its only outgoing transition is 68 to High, whose action calls
    /// FanHigh on the port.
    /// </summary>
    public class Lea_0058_0061 : TsmRTE.TsmLeaf
    {
        /// <summary>
        /// Negated id of the one native command this leaf accepts (68), passed to the supervisor on
        /// both entry and exit.
        /// </summary>
        int[] aNatives = { -68 };

        public Lea_0058_0061(TsmRTE.TsmBase oParent)
        {
            TsmName = "Low";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmRTE.TsmTransition( 68, "( AircoClientPsm >> Active > Fan > Low ) => ( AircoClientPsm >> Active > Fan > High )" );
        }

        /// <summary>
        /// Entry side of transition 64 from the choice; AtEntry runs first, then Initial reports OK
        /// because a leaf has nothing further to enter.
        /// </summary>
        public void Tra_0058_0064(TsmRTE.TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public override void Initial(TsmRTE.TsmHandler oHandler)
        {
            oHandler.Action = TsmRTE.TsmHandlerAction.OK;
        }

        /// <summary>
        /// Entry side of transition 69 from High; it enters Low exactly as the 64 path does.
        /// </summary>
        public void Tra_0058_0069(TsmRTE.TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public override void AtEntry(TsmRTE.TsmHandler oHandler)
        {
            bVisit = true;
            TsmRTE.TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
        }

        public override void AtExit(TsmRTE.TsmHandler oHandler)
        {
            // Uses the same list as AtEntry, so the NativeExit call made when the state leaves
            // through case 68 carries the same arguments as its NativeEntry.
            TsmRTE.TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
        }

        public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
        {
            // Answers OK only for native command 68; any other port or command, including High's
            // 69, gets NOK.
            if( PortId == TsmRTE.TsmClass.NativePortId )
            {
                if( Command == 68 ) // this
                {
                    return TsmRTE.TsmProspect.OK;
                }
            }
            return TsmRTE.TsmProspect.NOK;
        }

        public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler)
        {
            // Command 68 records the transition text with its FanHigh action and stores index 68.
            // The FanHigh call is not made here; it happens in the region's case 68. Every other
            // trigger sets Action to NOK.
            if( oHandler.Trigger.PortId == TsmRTE.TsmClass.NativePortId )
            {
                if( oHandler.Trigger.Command == 68 ) // this
                {
                    TsmRTE.TsmRecorder.AddNative( "( AircoClientPsm >> Active > Fan > Low ) => ( AircoClientPsm >> Active > Fan > High ) # FanHigh();" );
                    oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
                    oHandler.Index = 68;
                    // bTaken is set only on this path; the NOK path leaves it untouched.
                    oHandler.bTaken = true;
                    mTransitions[0].bVisit = true;
                    return;
                }
            }
            oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
        }

        public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
        {
            bool bRetVal = false;

            // Case 68 is the exit side: AtExit makes the native exit call and true reports this
            // state finished. Cases 64 and 69 are entry sides and return false.
            switch( oHandler.Index )
            {
            case 64:
                Tra_0058_0064( oHandler );
                break;

            case 68:
                AtExit(oHandler);
                bRetVal = true; // Done!
                break;

            case 69:
                Tra_0058_0069( oHandler );
                break;

            default:
                throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
            }

            return bRetVal;
        }

    }

}
namespace Airco
{
    /// <summary>
    /// Leaf for the High fan level, mirroring Low. It is entered from the choice by 65 or from Low
    /// by 68, and its only outgoing transition, 69, goes back to Low and calls FanLow.
    /// </summary>
    public class Lea_0058_0062 : TsmRTE.TsmLeaf
    {
        /// <summary>
        /// Negated id of command 69, the one native command this leaf accepts.
        /// </summary>
        int[] aNatives = { -69 };

        public Lea_0058_0062(TsmRTE.TsmBase oParent)
        {
            TsmName = "High";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmRTE.TsmTransition( 69, "( AircoClientPsm >> Active > Fan > High ) => ( AircoClientPsm >> Active > Fan > Low )" );
        }

        public void Tra_0058_0065(TsmRTE.TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public override void Initial(TsmRTE.TsmHandler oHandler)
        {
            oHandler.Action = TsmRTE.TsmHandlerAction.OK;
        }

        public void Tra_0058_0068(TsmRTE.TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public override void AtEntry(TsmRTE.TsmHandler oHandler)
        {
            bVisit = true;
            TsmRTE.TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
        }

        public override void AtExit(TsmRTE.TsmHandler oHandler)
        {
            TsmRTE.TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
        }

        public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
        {
            // OK only for native command 69; anything else is NOK.
            if( PortId == TsmRTE.TsmClass.NativePortId )
            {
                if( Command == 69 ) // this
                {
                    return TsmRTE.TsmProspect.OK;
                }
            }
            return TsmRTE.TsmProspect.NOK;
        }

        public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler)
        {
            if( oHandler.Trigger.PortId == TsmRTE.TsmClass.NativePortId )
            {
                // Command 69 records the FanLow transition and requests index 69; the FanLow call
                // itself is made by the region's case 69, not here.
                if( oHandler.Trigger.Command == 69 ) // this
                {
                    TsmRTE.TsmRecorder.AddNative( "( AircoClientPsm >> Active > Fan > High ) => ( AircoClientPsm >> Active > Fan > Low ) # FanLow();" );
                    oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
                    oHandler.Index = 69;
                    oHandler.bTaken = true;
                    mTransitions[0].bVisit = true;
                    return;
                }
            }
            oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
        }

        public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
        {
            bool bRetVal = false;

            // Cases 65 and 68 enter this state and case 69 leaves it; only the leaving case
            // returns true.
            switch( oHandler.Index )
            {
            case 65:
                Tra_0058_0065( oHandler );
                break;

            case 68:
                Tra_0058_0068( oHandler );
                break;

            case 69:
                AtExit(oHandler);
                bRetVal = true; // Done!
                break;

            default:
                throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
            }

            return bRetVal;
        }

    }

}
namespace Airco
{
    /// <summary>
    /// Leaf where the Fan region rests after initialization until native command 67 asks for the
    /// level; that transition leads to the choice and reads the level with GetLevel on the way.
    /// </summary>
    public class Lea_0058_0063 : TsmRTE.TsmLeaf
    {
        /// <summary>
        /// Negated id of command 67, this leaf's one native command.
        /// </summary>
        int[] aNatives = { -67 };

        public Lea_0058_0063(TsmRTE.TsmBase oParent)
        {
            TsmName = "ReportLevel";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmRTE.TsmTransition( 67, "( AircoClientPsm >> Active > Fan > ReportLevel ) => ( AircoClientPsm >> Active > Fan > ChoiceState )" );
        }

        /// <summary>
        /// Entry side of the initial transition 66, the only transition in this region that leads
        /// into ReportLevel.
        /// </summary>
        public void Tra_0058_0066(TsmRTE.TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public override void Initial(TsmRTE.TsmHandler oHandler)
        {
            oHandler.Action = TsmRTE.TsmHandlerAction.OK;
        }

        public override void AtEntry(TsmRTE.TsmHandler oHandler)
        {
            bVisit = true;
            TsmRTE.TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
        }

        public override void AtExit(TsmRTE.TsmHandler oHandler)
        {
            TsmRTE.TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
        }

        public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
        {
            if( PortId == TsmRTE.TsmClass.NativePortId )
            {
                if( Command == 67 ) // this
                {
                    return TsmRTE.TsmProspect.OK;
                }
            }
            return TsmRTE.TsmProspect.NOK;
        }

        public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler)
        {
            if( oHandler.Trigger.PortId == TsmRTE.TsmClass.NativePortId )
            {
                if( oHandler.Trigger.Command == 67 ) // this
                {
                    // Records the transition with its Level=GetLevel() action and requests index
                    // 67. The read itself happens in the region's case 67, before the choice
                    // evaluates its guard.
                    TsmRTE.TsmRecorder.AddNative( "( AircoClientPsm >> Active > Fan > ReportLevel ) => ( AircoClientPsm >> Active > Fan > ChoiceState ) # Level=GetLevel();" );
                    oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
                    oHandler.Index = 67;
                    oHandler.bTaken = true;
                    mTransitions[0].bVisit = true;
                    return;
                }
            }
            oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
        }

        public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
        {
            bool bRetVal = false;

            // Case 66 is the entry side and case 67 the exit side; only 67 returns true.
            switch( oHandler.Index )
            {
            case 66:
                Tra_0058_0066( oHandler );
                break;

            case 67:
                AtExit(oHandler);
                bRetVal = true; // Done!
                break;

            default:
                throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
            }

            return bRetVal;
        }

    }

}
namespace Airco
{
    /// <summary>
    /// Fan region inside Active. It owns the five Fan states and performs the region side of each
    /// of their transitions: it runs the owner's action where there is one, makes the target
    /// current, and passes the handler to it.
    /// </summary>
    public class Reg_0044_0058 : TsmRTE.TsmRegion
    {
        Ini_0058_0059 oIni_0058_0059;
        Cho_0058_0060 oCho_0058_0060;
        Lea_0058_0061 oLea_0058_0061;
        Lea_0058_0062 oLea_0058_0062;
        Lea_0058_0063 oLea_0058_0063;

        public Reg_0044_0058(TsmRTE.TsmBase oParent)
        {
            TsmName = "Fan";
            TsmParent = oParent;
            oIni_0058_0059 = new Ini_0058_0059(this);
            oCho_0058_0060 = new Cho_0058_0060(this);
            oLea_0058_0061 = new Lea_0058_0061(this);
            oLea_0058_0062 = new Lea_0058_0062(this);
            oLea_0058_0063 = new Lea_0058_0063(this);
            // mStates holds all five children, and mNrStates must match; the typed fields are what
            // the transition methods switch between.
            mNrStates = 5;
            mStates = new TsmRTE.TsmState[mNrStates];
            mStates[0] = oIni_0058_0059;
            mStates[1] = oCho_0058_0060;
            mStates[2] = oLea_0058_0061;
            mStates[3] = oLea_0058_0062;
            mStates[4] = oLea_0058_0063;
        }

        /// <summary>
        /// Clears mbFinal and starts through the initial pseudo-state with Action ENTER. Initial
        /// itself does not set mCurrentState; it is first set when transition 66 lands on
        /// ReportLevel.
        /// </summary>
        public override void Initial(TsmRTE.TsmHandler oHandler)
        {
            mbFinal = false;
            oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
            oIni_0058_0059.ExecuteHandler(oHandler);
        }

        /// <summary>
        /// Transitions 66, 64 and 65 carry no action, so they only change the current state and
        /// pass the handler on.
        /// </summary>
        public void Tra_0058_0066(TsmRTE.TsmHandler oHandler)
        {
            mCurrentState = oLea_0058_0063;
            mCurrentState.ExecuteHandler(oHandler);
        }

        public void Tra_0058_0064(TsmRTE.TsmHandler oHandler)
        {
            mCurrentState = oLea_0058_0061;
            mCurrentState.ExecuteHandler(oHandler);
        }

        public void Tra_0058_0065(TsmRTE.TsmHandler oHandler)
        {
            mCurrentState = oLea_0058_0062;
            mCurrentState.ExecuteHandler(oHandler);
        }

        public void Tra_0058_0068(TsmRTE.TsmHandler oHandler)
        {
            ((Airco.Cla_0003_0039)oHandler.Owner).Function_1045(oHandler);
            // FanHigh is called before High becomes current and receives the handler.
            mCurrentState = oLea_0058_0062;
            mCurrentState.ExecuteHandler(oHandler);
        }

        public void Tra_0058_0069(TsmRTE.TsmHandler oHandler)
        {
            ((Airco.Cla_0003_0039)oHandler.Owner).Function_1046(oHandler);
            // Mirrors 68: FanLow is called first, then Low becomes current.
            mCurrentState = oLea_0058_0061;
            mCurrentState.ExecuteHandler(oHandler);
        }

        public void Tra_0058_0067(TsmRTE.TsmHandler oHandler)
        {
            ((Airco.Cla_0003_0039)oHandler.Owner).Function_1047(oHandler);
            // Function_1047 stores GetLevel's result in Level before ChoiceState is made current.
            // The choice's guard reads Level when the choice is entered, so reversing these steps
            // would make it branch on the previous level.
            mCurrentState = oCho_0058_0060;
            mCurrentState.ExecuteHandler(oHandler);
        }

        public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
        {
            // OK for exactly the three commands its leaves accept: 68 (Low), 69 (High) and 67
            // (ReportLevel).
            if( PortId == TsmRTE.TsmClass.NativePortId )
            {
                switch( Command )
                {
                case 68:
                    return TsmRTE.TsmProspect.OK;

                case 69:
                    return TsmRTE.TsmProspect.OK;

                case 67:
                    return TsmRTE.TsmProspect.OK;

                }
            }
            return TsmRTE.TsmProspect.NOK;
        }

        public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
        {
            bool bRetVal = false;

            // Returns false for every index, unlike the states' exit cases; an index not in this
            // list throws TsmException.
            switch( oHandler.Index )
            {
            case 66:
                Tra_0058_0066( oHandler );
                break;

            case 64:
                Tra_0058_0064( oHandler );
                break;

            case 65:
                Tra_0058_0065( oHandler );
                break;

            case 68:
                Tra_0058_0068( oHandler );
                break;

            case 69:
                Tra_0058_0069( oHandler );
                break;

            case 67:
                Tra_0058_0067( oHandler );
                break;

            default:
                throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
            }

            return bRetVal;
        }

    }

}
namespace Airco
{
    /// <summary>
    /// Compound state Active with two regions. It is entered from Standby by transition 72 and left
    /// to Standby by transition 73, whose action calls Off on the port.
    /// </summary>
    public class Com_0042_0044 : TsmRTE.TsmCompound
    {
        Reg_0044_0045 oReg_0044_0045;
        Reg_0044_0058 oReg_0044_0058;
        /// <summary>
        /// Negated id of command 73, this compound's one native command.
        /// </summary>
        int[] aNatives = { -73 };

        public Com_0042_0044(TsmRTE.TsmBase oParent)
        {
            TsmName = "Active";
            TsmParent = oParent;
            oReg_0044_0045 = new Reg_0044_0045(this);
            oReg_0044_0058 = new Reg_0044_0058(this);
            // Regions are added in this order: Reg_0044_0045 first, then Fan.
            mRegions.Add( oReg_0044_0045 );
            mRegions.Add( oReg_0044_0058 );
            mNrTransitions = 1;
            mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmRTE.TsmTransition( 73, "( AircoClientPsm >> Active ) => ( AircoClientPsm >> Standby )" );
        }

        /// <summary>
        /// Entry side of transition 72: AtEntry, then Initial, which is not overridden here and so
        /// comes from TsmCompound.
        /// </summary>
        public void Tra_0042_0072(TsmRTE.TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public override void AtEntry(TsmRTE.TsmHandler oHandler)
        {
            bVisit = true;
            TsmRTE.TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
        }

        /// <summary>
        /// The compound overrides AtMyExit rather than AtExit for its own native exit; the AtExit
        /// called from ExecuteTransition is inherited.
        /// </summary>
        public override void AtMyExit(TsmRTE.TsmHandler oHandler)
        {
            TsmRTE.TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
        }

        public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
        {
            if( PortId == TsmRTE.TsmClass.NativePortId )
            {
                if( Command == 73 ) // this
                {
                    return TsmRTE.TsmProspect.OK;
                }
            }
            return TsmRTE.TsmProspect.NOK;
        }

        /// <summary>
        /// Overrides ExecuteTriggerCompound rather than ExecuteTrigger. Command 73 requests index
        /// 73 and records the Off action, which the parent region performs; other triggers get NOK.
        /// </summary>
        public override void ExecuteTriggerCompound(TsmRTE.TsmHandler oHandler)
        {
            if( oHandler.Trigger.PortId == TsmRTE.TsmClass.NativePortId )
            {
                if( oHandler.Trigger.Command == 73 ) // this
                {
                    TsmRTE.TsmRecorder.AddNative( "( AircoClientPsm >> Active ) => ( AircoClientPsm >> Standby ) # Off();" );
                    oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
                    oHandler.Index = 73;
                    oHandler.bTaken = true;
                    mTransitions[0].bVisit = true;
                    return;
                }
            }
            oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
        }

        public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
        {
            bool bRetVal = false;

            // Case 73 is the exit side and returns true; case 72 is the entry side.
            switch( oHandler.Index )
            {
            case 73:
                AtExit(oHandler);
                bRetVal = true; // Done!
                break;

            case 72:
                Tra_0042_0072( oHandler );
                break;

            default:
                throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
            }

            return bRetVal;
        }

    }

}
namespace Airco
{
    /// <summary>
    /// Leaf Standby in the top region. It is entered by transition 71 or by 73 from Active, and
    /// left to Active by command 72, whose action calls On.
    /// </summary>
    public class Lea_0042_0070 : TsmRTE.TsmLeaf
    {
        /// <summary>
        /// Negated id of command 72.
        /// </summary>
        int[] aNatives = { -72 };

        public Lea_0042_0070(TsmRTE.TsmBase oParent)
        {
            TsmName = "Standby";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmRTE.TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmRTE.TsmTransition( 72, "( AircoClientPsm >> Standby ) => ( AircoClientPsm >> Active )" );
        }

        /// <summary>
        /// Entry side of transition 71, which the top region performs with no action.
        /// </summary>
        public void Tra_0042_0071(TsmRTE.TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public override void Initial(TsmRTE.TsmHandler oHandler)
        {
            oHandler.Action = TsmRTE.TsmHandlerAction.OK;
        }

        /// <summary>
        /// Entry side of transition 73 from Active, reached after the region has called Off.
        /// </summary>
        public void Tra_0042_0073(TsmRTE.TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public override void AtEntry(TsmRTE.TsmHandler oHandler)
        {
            bVisit = true;
            TsmRTE.TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
        }

        public override void AtExit(TsmRTE.TsmHandler oHandler)
        {
            TsmRTE.TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
        }

        public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
        {
            if( PortId == TsmRTE.TsmClass.NativePortId )
            {
                if( Command == 72 ) // this
                {
                    return TsmRTE.TsmProspect.OK;
                }
            }
            return TsmRTE.TsmProspect.NOK;
        }

        public override void ExecuteTrigger(TsmRTE.TsmHandler oHandler)
        {
            if( oHandler.Trigger.PortId == TsmRTE.TsmClass.NativePortId )
            {
                // Command 72 records the On action and requests index 72; the On call happens in
                // the top region's case 72.
                if( oHandler.Trigger.Command == 72 ) // this
                {
                    TsmRTE.TsmRecorder.AddNative( "( AircoClientPsm >> Standby ) => ( AircoClientPsm >> Active ) # On();" );
                    oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION;
                    oHandler.Index = 72;
                    oHandler.bTaken = true;
                    mTransitions[0].bVisit = true;
                    return;
                }
            }
            oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
        }

        public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
        {
            bool bRetVal = false;

            // Cases 71 and 73 enter Standby, and only case 72, which leaves it, returns true.
            switch( oHandler.Index )
            {
            case 71:
                Tra_0042_0071( oHandler );
                break;

            case 73:
                Tra_0042_0073( oHandler );
                break;

            case 72:
                AtExit(oHandler);
                bRetVal = true; // Done!
                break;

            default:
                throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
            }

            return bRetVal;
        }

    }

}
namespace Airco
{
    /// <summary>
    /// Unnamed top-level region that switches between Standby and Active, calling Off on transition
    /// 73 and On on transition 72.
    /// </summary>
    public class Reg_0041_0042 : TsmRTE.TsmRegion
    {
        Ini_0042_0043 oIni_0042_0043;
        Com_0042_0044 oCom_0042_0044;
        Lea_0042_0070 oLea_0042_0070;

        public Reg_0041_0042(TsmRTE.TsmBase oParent)
        {
            TsmName = "";
            TsmParent = oParent;
            oIni_0042_0043 = new Ini_0042_0043(this);
            oCom_0042_0044 = new Com_0042_0044(this);
            oLea_0042_0070 = new Lea_0042_0070(this);
            mNrStates = 3;
            mStates = new TsmRTE.TsmState[mNrStates];
            mStates[0] = oIni_0042_0043;
            mStates[1] = oCom_0042_0044;
            mStates[2] = oLea_0042_0070;
        }

        public override void Initial(TsmRTE.TsmHandler oHandler)
        {
            // Same start-up as the Fan region: mbFinal is cleared, Action is set to ENTER, and the
            // handler goes to the initial pseudo-state.
            mbFinal = false;
            oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
            oIni_0042_0043.ExecuteHandler(oHandler);
        }

        public void Tra_0042_0071(TsmRTE.TsmHandler oHandler)
        {
            // Transition 71 has no action and only makes Standby current.
            mCurrentState = oLea_0042_0070;
            mCurrentState.ExecuteHandler(oHandler);
        }

        public void Tra_0042_0073(TsmRTE.TsmHandler oHandler)
        {
            ((Airco.Cla_0003_0039)oHandler.Owner).Function_1040(oHandler);
            mCurrentState = oLea_0042_0070;
            mCurrentState.ExecuteHandler(oHandler);
        }

        public void Tra_0042_0072(TsmRTE.TsmHandler oHandler)
        {
            ((Airco.Cla_0003_0039)oHandler.Owner).Function_1048(oHandler);
            // On is called before Active becomes current and is given the handler.
            mCurrentState = oCom_0042_0044;
            mCurrentState.ExecuteHandler(oHandler);
        }

        public override TsmRTE.TsmProspect GetProspect(int PortId, int Command)
        {
            if( PortId == TsmRTE.TsmClass.NativePortId )
            {
                // Lists every native command it routes: 73 (Active), 72 (Standby), the Fan
                // commands 67, 68 and 69, and 52, 54, 55 and 56. Any other command, or any other
                // port, is NOK.
                switch( Command )
                {
                case 73:
                    return TsmRTE.TsmProspect.OK;

                case 52:
                    return TsmRTE.TsmProspect.OK;

                case 54:
                    return TsmRTE.TsmProspect.OK;

                case 56:
                    return TsmRTE.TsmProspect.OK;

                case 55:
                    return TsmRTE.TsmProspect.OK;

                case 68:
                    return TsmRTE.TsmProspect.OK;

                case 69:
                    return TsmRTE.TsmProspect.OK;

                case 67:
                    return TsmRTE.TsmProspect.OK;

                case 72:
                    return TsmRTE.TsmProspect.OK;

                }
            }
            return TsmRTE.TsmProspect.NOK;
        }

        public override bool ExecuteTransition(TsmRTE.TsmHandler oHandler)
        {
            bool bRetVal = false;

            // As in the Fan region, every index returns false, and any index other than 71, 72 or
            // 73 throws.
            switch( oHandler.Index )
            {
            case 71:
                Tra_0042_0071( oHandler );
                break;

            case 73:
                Tra_0042_0073( oHandler );
                break;

            case 72:
                Tra_0042_0072( oHandler );
                break;

            default:
                throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
            }

            return bRetVal;
        }

    }

}
namespace Airco
{
    /// <summary>
    /// Root of the machine, named AircoClientPsm, with one region and no transitions of its own.
    /// </summary>
    public class Fsm_0039_0041 : TsmRTE.TsmFsm
    {
        Reg_0041_0042 oReg_0041_0042;

        public Fsm_0039_0041(TsmRTE.TsmBase oParent)
        {
            TsmName = "AircoClientPsm";
            TsmParent = oParent;
            oReg_0041_0042 = new Reg_0041_0042(this);
            mRegions.Add( oReg_0041_0042 );
            mNrTransitions = 0;
        }

        public override void AtEntry(TsmRTE.TsmHandler oHandler)
        {
            // Root entry does no native work; it only sets the visited flag.
            bVisit = true;
        }

    }

} // Fsm_0039_0041
