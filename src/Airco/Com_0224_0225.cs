/*
 * Wraps the airco logic class in an active component with its own thread. Required ports are
 * forwarded directly to the inner instance. The two provided ports are separate objects whose
 * messagers carry the component's Thread and, after TsmConnect, the same port id and target as the
 * inner instance's ports.
 */
namespace Airco {
  public class Com_0224_0225 : TsmRTE.TsmAComponent {
    private Cla_0225_0227 AircoInstance;
    private Airco.TsmIPort_IAirco TsmPI__d_pp_airco;
    private TsmRTE.TsmASPort TsmMr__d_pp_airco;
    private Airco.TsmIPort_ICbSensor TsmPI__d_rp_sensor;
    private TsmRTE.TsmACPort TsmMr__d_rp_sensor;

    public Com_0224_0225( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
      AircoInstance = new Cla_0225_0227( this, "AircoInstance" );
      mNrClasses = 1;
      mClasses = new TsmRTE.TsmClass[] { AircoInstance };
      // DoAssembly hands these delegate ports, not the inner instance's own ports, to Ui and
      // Sensor.
      TsmPI__d_pp_airco = new Airco.TsmIPort_IAirco( this );
      TsmMr__d_pp_airco = new TsmRTE.TsmASPort();
      TsmPI__d_rp_sensor = new Airco.TsmIPort_ICbSensor( this );
      TsmMr__d_rp_sensor = new TsmRTE.TsmACPort();
    }

    public override TsmRTE.TsmInterfacePort GetProvidedInterface( string sPortName ) {
      switch ( sPortName ) {
        case "d_pp_airco" : return TsmPI__d_pp_airco;
        case "d_rp_sensor" : return TsmPI__d_rp_sensor;
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > AircoPackage > AircoComponent )" );
    }

    public override void SetRequiredInterface( string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface ) {
      switch ( sPortName ) {
        case "d_rp_cooler" : AircoInstance.SetRequiredInterface( "rp_cooler", oProvidedInterface ); return;
        case "d_rp_fan" : AircoInstance.SetRequiredInterface( "rp_fan", oProvidedInterface ); return;
        case "d_rp_nvm" : AircoInstance.SetRequiredInterface( "rp_nvm", oProvidedInterface ); return;
        case "d_rp_sensor" : AircoInstance.SetRequiredInterface( "rp_sensor", oProvidedInterface ); return;
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > AircoPackage > AircoComponent )" );
    }

    public override void TsmInitialise( object oObject ) {
      // TsmInitialiseAll has already run the inner instance's TsmInitialise before this point,
      // because classes go first.
      base.TsmInitialise( oObject );
      TsmMr__d_pp_airco.Thread = Thread;
      TsmPI__d_pp_airco.Messager = TsmMr__d_pp_airco;
      TsmMr__d_rp_sensor.Thread = Thread;
      TsmPI__d_rp_sensor.Messager = TsmMr__d_rp_sensor;
    }

    /// <summary>
    /// Relies on the inner instance's TsmInitialise having set PortId and Messager, and on its
    /// TsmConnect having set Messager.Target; TsmConnectAll calls the class's TsmConnect before
    /// this one. For example, d_pp_airco gets PortId 228 and targets AircoInstance.
    /// </summary>
    public override void TsmConnect( object oObject ) {
      TsmRTE.TsmInterfacePort oProvidedInterface = AircoInstance.GetProvidedInterface("pp_airco");
      TsmPI__d_pp_airco.PortId = oProvidedInterface.PortId;
      TsmMr__d_pp_airco.Target = oProvidedInterface.Messager.Target;
      oProvidedInterface = AircoInstance.GetProvidedInterface("rp_sensor");
      TsmPI__d_rp_sensor.PortId = oProvidedInterface.PortId;
      TsmMr__d_rp_sensor.Target = oProvidedInterface.Messager.Target;
    }
  }
}
