/*
 * Defines the airco state machine: Fsm_0227_0233 owns a single region, Reg_0233_0234, which holds
 * three states. Initial enters the first state. ExecuteTransition dispatches on the handler's
 * Index to one of three transition methods; each may run an action on the owning Cla_0225_0227,
 * then makes the target state current and runs the handler on it. GetProspect answers which port
 * and command pairs the machine accepts.
 */
namespace Airco {
  public class Reg_0233_0234 : TsmRTE.TsmRegion {
    private Airco.Ini_0234_0235 oIni_0234_0235;
    private Airco.Com_0234_0236 oCom_0234_0236;
    private Airco.Lea_0234_0268 oLea_0234_0268;
    public Reg_0233_0234( TsmRTE.TsmBase oParent ) {
      TsmName = "";
      TsmParent = oParent;
      oIni_0234_0235 = new Airco.Ini_0234_0235( this );
      oCom_0234_0236 = new Airco.Com_0234_0236( this );
      oLea_0234_0268 = new Airco.Lea_0234_0268( this );
      mNrStates = 3;
      mStates = new TsmRTE.TsmState[] { oIni_0234_0235,oCom_0234_0236,oLea_0234_0268 };
    }

    /// <summary>
    /// mCurrentState is not set here; the first state is entered directly through its own
    /// ExecuteHandler.
    /// </summary>
    public override void Initial( TsmRTE.TsmHandler oHandler ) {
      mbFinal = false;
      oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
      oIni_0234_0235.ExecuteHandler( oHandler );
    }

    public void Tra_0234_0269( TsmRTE.TsmHandler oHandler ) {
      mCurrentState = oLea_0234_0268;
      mCurrentState.ExecuteHandler( oHandler );
    }

    /// <summary>
    /// The owner's action runs before mCurrentState changes. oHandler.Owner must be a
    /// Cla_0225_0227, or the cast throws.
    /// </summary>
    public void Tra_0234_0271( TsmRTE.TsmHandler oHandler ) {
      ((Airco.Cla_0225_0227) oHandler.Owner).Function_1018( oHandler );
      mCurrentState = oLea_0234_0268;
      mCurrentState.ExecuteHandler( oHandler );
    }

    public void Tra_0234_0270( TsmRTE.TsmHandler oHandler ) {
      ((Airco.Cla_0225_0227) oHandler.Owner).Function_1065( oHandler );
      mCurrentState = oCom_0234_0236;
      mCurrentState.ExecuteHandler( oHandler );
    }

    /// <summary>
    /// Ports 228 and 232 are the ids that Cla_0225_0227.TsmInitialise gives its pp_airco and
    /// rp_sensor ports. Any other pair returns NOK; for example, port 232 with command 5 matches no
    /// inner case and breaks out to the final return.
    /// </summary>
    public override TsmRTE.TsmProspect GetProspect( int PortId, int Command ) {
      switch ( PortId ) {
        case 228 : switch ( Command ) {
            case 1 : return TsmRTE.TsmProspect.OK;
            case 2 : return TsmRTE.TsmProspect.OK;
            case 3 : return TsmRTE.TsmProspect.OK;
            case 4 : return TsmRTE.TsmProspect.OK;
            case 5 : return TsmRTE.TsmProspect.OK;
            case 6 : return TsmRTE.TsmProspect.OK;
            case 7 : return TsmRTE.TsmProspect.OK;
            case 8 : return TsmRTE.TsmProspect.OK;
            case 9 : return TsmRTE.TsmProspect.OK; } break;
        case 232 : switch ( Command ) {
            case 10 : return TsmRTE.TsmProspect.OK;
            case 11 : return TsmRTE.TsmProspect.OK;
            case 12 : return TsmRTE.TsmProspect.OK; } break;
      }
      return TsmRTE.TsmProspect.NOK;
    }

    /// <summary>
    /// Returns false on every path that returns. An Index other than 269, 270 or 271 throws
    /// instead.
    /// </summary>
    public override bool ExecuteTransition( TsmRTE.TsmHandler oHandler ) {
      bool bResult = false;
      switch ( oHandler.Index ) {
        case 269 : Tra_0234_0269( oHandler ); break;
        case 271 : Tra_0234_0271( oHandler ); break;
        case 270 : Tra_0234_0270( oHandler ); break;
        default : throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
      }
      return bResult;
    }
  }
  public class Fsm_0227_0233 : TsmRTE.TsmFsm {
    private Airco.Reg_0233_0234 oReg_0233_0234;
    public Fsm_0227_0233( TsmRTE.TsmBase oParent ) {
      TsmName = "AircoFsm";
      TsmParent = oParent;
      oReg_0233_0234 = new Airco.Reg_0233_0234( this );
      mRegions.Add( oReg_0233_0234 );
      mNrTransitions = 0;
    }

    public override void AtEntry( TsmRTE.TsmHandler oHandler ) {
      bVisit = true;
    }
  }
}
