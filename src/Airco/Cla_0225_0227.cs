/*
 * Holds the airco logic: it owns the state machine, provides an IAirco port and a sensor callback
 * port, and calls out through cooler, fan, nvm and sensor ports. The numbered Function and Guard
 * methods are action and guard bodies that receive the machine's handler, and they share Level,
 * MyTarget and MyTemp as state. TsmInitialise gives the provided ports ids and messagers,
 * TsmConnect points those messagers at this instance, and TsmPrepare enters the machine.
 * ExecuteTrigger runs one trigger through the machine.
 */
namespace Airco {
  public class Cla_0225_0227 : TsmRTE.TsmClass {
    private Airco.Fsm_0227_0233 oFsm_0227_0233;
    private Airco.TsmIPort_IAirco TsmPI__pp_airco;
    private Airco.TsmIPort_ICooler rp_cooler;
    private Airco.TsmIPort_IFan rp_fan;
    private Airco.TsmIPort_INvm rp_nvm;
    private Airco.TsmIPort_ISensor rp_sensor;
    private Airco.TsmIPort_ICbSensor TsmPI__rp_sensor;
    private TsmRTE.TsmPSPort mPSMessager;
    private TsmRTE.TsmPCPort mPCMessager;
    /// <summary>
    /// Level is written only by Function_1066, from nvm, and read only by Guard_1019.
    /// </summary>
    private Airco.FanLevel Level;
    /// <summary>
    /// MyTarget comes either from nvm (Function_1030) or from a SetTarget trigger (Function_1069,
    /// Function_1070).
    /// </summary>
    private int MyTarget;
    private double MyTemp;

    public Cla_0225_0227( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
      oFsm_0227_0233 = new Airco.Fsm_0227_0233( this );
      TsmPI__pp_airco = new Airco.TsmIPort_IAirco( this );
      TsmPI__rp_sensor = new Airco.TsmIPort_ICbSensor( this );
      mPSMessager = new TsmRTE.TsmPSPort();
      mPCMessager = new TsmRTE.TsmPCPort();
      oFsms = new TsmRTE.TsmFsm[] { oFsm_0227_0233 };
    }

    public override TsmRTE.TsmInterfacePort GetProvidedInterface( string sPortName ) {
      switch ( sPortName ) {
        case "pp_airco" : return TsmPI__pp_airco;
        case "rp_sensor" : return TsmPI__rp_sensor;
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > AircoPackage > AircoComponent > AircoClass )" );
    }

    /// <summary>
    /// Each port is cast to its typed interface, so a port of another type throws
    /// InvalidCastException. rp_sensor here is the outgoing ISensor port, which is separate from
    /// the ICbSensor port of the same name returned by GetProvidedInterface.
    /// </summary>
    public override void SetRequiredInterface( string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface ) {
      switch ( sPortName ) {
        case "rp_cooler" : rp_cooler = (Airco.TsmIPort_ICooler) oProvidedInterface; rp_cooler.Source = this; return;
        case "rp_fan" : rp_fan = (Airco.TsmIPort_IFan) oProvidedInterface; rp_fan.Source = this; return;
        case "rp_nvm" : rp_nvm = (Airco.TsmIPort_INvm) oProvidedInterface; rp_nvm.Source = this; return;
        case "rp_sensor" : rp_sensor = (Airco.TsmIPort_ISensor) oProvidedInterface; rp_sensor.Source = this; return;
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > AircoPackage > AircoComponent > AircoClass )" );
    }

    public override void ExecuteTrigger( TsmRTE.TsmTrigger oTrigger ) {
      SnapCall = oTrigger.Snap();
      TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler( this, oTrigger );
      oFsm_0227_0233.ExecuteTriggerFsm( oHandler );
      // Both snapshot fields are cleared once the machine returns, so they describe only the
      // trigger in progress.
      SnapCall = "";
      SnapState = null;
    }

    public void Function_1018( TsmRTE.TsmHandler oHandler ) {
      oHandler.Trigger.Ready();
    }

    public bool Guard_1019() {
      return( Level == Airco.FanLevel.LOW );
    }

    public Airco.FanLevel Function_1020() {
      return Airco.FanLevel.LOW;
    }

    /// <summary>
    /// Answers a GetLevel trigger with LOW. Function_1023 does the same with HIGH.
    /// </summary>
    public void Function_1021( TsmRTE.TsmHandler oHandler ) {
      ((Airco.TsmTrigger_IAirco___GetLevel) oHandler.Trigger)._RetVal = ((Airco.Cla_0225_0227) oHandler.Owner).Function_1020();
      oHandler.Trigger.Ready();
    }

    public Airco.FanLevel Function_1022() {
      return Airco.FanLevel.HIGH;
    }

    public void Function_1023( TsmRTE.TsmHandler oHandler ) {
      ((Airco.TsmTrigger_IAirco___GetLevel) oHandler.Trigger)._RetVal = ((Airco.Cla_0225_0227) oHandler.Owner).Function_1022();
      oHandler.Trigger.Ready();
    }

    public void Function_1024( TsmRTE.TsmHandler oHandler ) {
      rp_fan.Stop();
    }

    public void Function_1025( TsmRTE.TsmHandler oHandler ) {
      rp_fan.ToLow();
    }

    public void Function_1026( TsmRTE.TsmHandler oHandler ) {
      rp_nvm.SetFanLevel( Airco.FanLevel.LOW );
    }

    public void Function_1027( TsmRTE.TsmHandler oHandler ) {
      rp_fan.ToHigh();
    }

    public void Function_1028( TsmRTE.TsmHandler oHandler ) {
      rp_nvm.SetFanLevel( Airco.FanLevel.HIGH );
    }

    public void Function_1029( TsmRTE.TsmHandler oHandler ) {
      oHandler.Trigger.Ready();
    }

    public void Function_1030( TsmRTE.TsmHandler oHandler ) {
      MyTarget = rp_nvm.GetTarget();
    }

    public void Function_1031( TsmRTE.TsmHandler oHandler ) {
      rp_nvm.SetTarget( MyTarget );
    }

    public void Function_1032( TsmRTE.TsmHandler oHandler ) {
      MyTemp = rp_sensor.GetTemperature();
    }

    /// <summary>
    /// The int MyTarget is widened to double for the comparison. With MyTemp 21.5 and MyTarget 21
    /// the guard is false; with MyTemp 21.0 it is true. Guard_1038 is identical.
    /// </summary>
    public bool Guard_1033() {
      return( MyTemp <= MyTarget );
    }

    public void Function_1034( TsmRTE.TsmHandler oHandler ) {
      rp_sensor.SignalAbove( MyTarget );
    }

    public void Function_1035( TsmRTE.TsmHandler oHandler ) {
      rp_cooler.Start();
    }

    public void Function_1036( TsmRTE.TsmHandler oHandler ) {
      rp_cooler.Stop();
    }

    /// <summary>
    /// SignalBelow gets one below the target, while Function_1034 passes the target itself to
    /// SignalAbove; a target of 21 gives 20 and 21.
    /// </summary>
    public void Function_1037( TsmRTE.TsmHandler oHandler ) {
      rp_sensor.SignalBelow( MyTarget-1 );
    }

    public bool Guard_1038() {
      return( MyTemp <= MyTarget );
    }

    public void Function_1039( TsmRTE.TsmHandler oHandler ) {
      rp_sensor.Stop();
    }

    public void Function_1065( TsmRTE.TsmHandler oHandler ) {
      oHandler.Trigger.Ready();
    }

    public void Function_1066( TsmRTE.TsmHandler oHandler ) {
      Level = rp_nvm.GetFanLevel();
    }

    public int Function_1067() {
      return rp_nvm.GetTarget();
    }

    public void Function_1068( TsmRTE.TsmHandler oHandler ) {
      ((Airco.TsmTrigger_IAirco___GetTarget) oHandler.Trigger)._RetVal = ((Airco.Cla_0225_0227) oHandler.Owner).Function_1067();
      oHandler.Trigger.Ready();
    }

    /// <summary>
    /// Function_1069 and Function_1070 have the same body. Both take Target from the SetTarget
    /// trigger, keep it in MyTarget and stop the sensor; neither calls Ready nor writes to nvm.
    /// </summary>
    public void Function_1069( TsmRTE.TsmHandler oHandler ) {
      int Target;
      Target = ((Airco.TsmTrigger_IAirco___SetTarget) oHandler.Trigger).Target;
      MyTarget = Target;
      rp_sensor.Stop();
    }

    public void Function_1070( TsmRTE.TsmHandler oHandler ) {
      int Target;
      Target = ((Airco.TsmTrigger_IAirco___SetTarget) oHandler.Trigger).Target;
      MyTarget = Target;
      rp_sensor.Stop();
    }

    /// <summary>
    /// Unlike Function_1069, this persists the new target to nvm and completes the trigger, but it
    /// leaves MyTarget unchanged.
    /// </summary>
    public void Function_1071( TsmRTE.TsmHandler oHandler ) {
      int Target;
      Target = ((Airco.TsmTrigger_IAirco___SetTarget) oHandler.Trigger).Target;
      rp_nvm.SetTarget( Target );
      oHandler.Trigger.Ready();
    }

    public void Function_1072( TsmRTE.TsmHandler oHandler ) {
      oHandler.Trigger.Ready();
    }

    public void Function_1073( TsmRTE.TsmHandler oHandler ) {
      oHandler.Trigger.Ready();
    }

    public void Function_1074( TsmRTE.TsmHandler oHandler ) {
      oHandler.Trigger.Ready();
    }

    public void Function_1075( TsmRTE.TsmHandler oHandler ) {
      oHandler.Trigger.Ready();
    }

    /// <summary>
    /// MyTemp is refreshed before the trigger is completed, so later guards compare against the new
    /// reading.
    /// </summary>
    public void Function_1076( TsmRTE.TsmHandler oHandler ) {
      MyTemp = rp_sensor.GetTemperature();
      oHandler.Trigger.Ready();
    }

    /// <summary>
    /// The PS messager serves pp_airco, and the PC messager serves the rp_sensor callback. Both
    /// must be set before Com_0224_0225.TsmConnect reads them.
    /// </summary>
    public override void TsmInitialise( object oObject ) {
      TsmPI__pp_airco.PortId = 228;
      TsmPI__pp_airco.Messager = mPSMessager;
      TsmPI__rp_sensor.PortId = 232;
      TsmPI__rp_sensor.Messager = mPCMessager;
    }

    /// <summary>
    /// oObject must be a TsmIntQueue. TsmAComponent.TsmConnectAll passes its thread's IntQueue
    /// down; any other non-null object makes the cast throw.
    /// </summary>
    public override void TsmConnect( object oObject ) {
      mPSMessager.Target = this;
      mPCMessager.Target = this;
      mPCMessager.IntQueue = (TsmRTE.TsmIntQueue) oObject;
    }

    /// <summary>
    /// Enters the machine using a handler that carries no trigger. In TsmPrepareAll this runs
    /// before the owning active component's TsmPrepare calls Run on its thread.
    /// </summary>
    public override void TsmPrepare( object oObject ) {
      TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler( this );
      oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
      oFsm_0227_0233.ExecuteHandler( oHandler );
    }
  }
}
