/*
 * Assembles an airco system from six subcomponents and wires their ports together. Com_0208_0209
 * builds the Airco component and five others, each of which wraps a single class instance flagged
 * IsMock and maps its component-level port name onto that instance's "Port". The wiring is done in
 * TsmConnect. TsmConnectAll calls it only after every subcomponent has run its own connect walk,
 * so the Airco component's delegate ports already carry their ids and targets. An unrecognised
 * port name throws TsmException with a model path in the message.
 */
namespace Airco {
  public class Com_0208_0209 : TsmRTE.TsmPComponent {
    private Airco.Com_0224_0225 Airco;
    private Airco.Com_0209_0001 Fan;
    private Airco.Com_0209_0003 Cooler;
    private Airco.Com_0209_0005 Nvm;
    private Airco.Com_0209_0007 Ui;
    private Airco.Com_0209_0009 Sensor;

    public Com_0208_0209( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
      Airco = new Airco.Com_0224_0225( this, "Airco" );
      Fan = new Airco.Com_0209_0001( this, "Fan" );
      Cooler = new Airco.Com_0209_0003( this, "Cooler" );
      Nvm = new Airco.Com_0209_0005( this, "Nvm" );
      Ui = new Airco.Com_0209_0007( this, "Ui" );
      Sensor = new Airco.Com_0209_0009( this, "Sensor" );
      // mNrComponents, not the array length, bounds the lifecycle loops in TsmComponent, so it
      // must equal the length of the array on the next line; a smaller value skips the trailing
      // components.
      mNrComponents = 6;
      mComponents = new TsmRTE.TsmComponent[] { Airco, Fan, Cooler, Nvm, Ui, Sensor };
    }

    public override void TsmConnect( object oObject ) {
      // DoAssembly asks the server for its provided port and hands it to the client's
      // SetRequiredInterface, so the first pair of each call names the requiring side. Here the
      // Airco component's d_rp_cooler ends up as its inner instance's rp_cooler.
      DoAssembly( Airco, "d_rp_cooler", Cooler, "pp_cooler" );
      DoAssembly( Airco, "d_rp_nvm", Nvm, "pp_nvm" );
      // Here Ui is the client. It requires the Airco component's d_pp_airco port, which by this
      // point carries port id 228, copied from the inner instance during that component's own
      // connect.
      DoAssembly( Ui, "rp_airco", Airco, "d_pp_airco" );
      DoAssembly( Airco, "d_rp_sensor", Sensor, "pp_sensor" );
      // Sensor is wired both ways. The line above gives Airco the sensor's port, while this line
      // hands the Airco component's d_rp_sensor port to Sensor under the name "pp_sensor".
      // Com_0209_0009.SetRequiredInterface then forwards that port to its server instance.
      DoAssembly( Sensor, "pp_sensor", Airco, "d_rp_sensor" );
      DoAssembly( Airco, "d_rp_fan", Fan, "pp_fan" );
    }
  }
  public class Com_0209_0001 : TsmRTE.TsmPComponent {
    private Cla_0155_0156 InsFanServer;

    public Com_0209_0001( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
      InsFanServer = new Cla_0155_0156( this, "InsFanServer" );
      InsFanServer.IsMock = true;
      mNrClasses = 1;
      mClasses = new TsmRTE.TsmClass[] { InsFanServer };
    }

    public override TsmRTE.TsmInterfacePort GetProvidedInterface( string sPortName ) {
      switch ( sPortName ) {
        // Only "pp_fan" resolves. Any other name falls through to the throw.
        case "pp_fan" : return InsFanServer.GetProvidedInterface("Port");
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv > Fan )" );
    }
  }
  public class Com_0209_0003 : TsmRTE.TsmPComponent {
    private Cla_0134_0135 InsCoolerServer;

    public Com_0209_0003( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
      InsCoolerServer = new Cla_0134_0135( this, "InsCoolerServer" );
      InsCoolerServer.IsMock = true;
      mNrClasses = 1;
      mClasses = new TsmRTE.TsmClass[] { InsCoolerServer };
    }

    public override TsmRTE.TsmInterfacePort GetProvidedInterface( string sPortName ) {
      switch ( sPortName ) {
        case "pp_cooler" : return InsCoolerServer.GetProvidedInterface("Port");
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv > Cooler )" );
    }
  }
  public class Com_0209_0005 : TsmRTE.TsmPComponent {
    private Cla_0188_0191 InsNvmServer;

    public Com_0209_0005( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
      InsNvmServer = new Cla_0188_0191( this, "InsNvmServer" );
      InsNvmServer.IsMock = true;
      mNrClasses = 1;
      mClasses = new TsmRTE.TsmClass[] { InsNvmServer };
    }

    public override TsmRTE.TsmInterfacePort GetProvidedInterface( string sPortName ) {
      switch ( sPortName ) {
        case "pp_nvm" : return InsNvmServer.GetProvidedInterface("Port");
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv > Nvm )" );
    }
  }
  public class Com_0209_0007 : TsmRTE.TsmPComponent {
    private Cla_0003_0039 InsAircoClient;

    public Com_0209_0007( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
      InsAircoClient = new Cla_0003_0039( this, "InsAircoClient" );
      InsAircoClient.IsMock = true;
      mNrClasses = 1;
      mClasses = new TsmRTE.TsmClass[] { InsAircoClient };
    }

    public override void SetRequiredInterface( string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface ) {
      switch ( sPortName ) {
        // Accepts only rp_airco and forwards the server's port object unchanged to the client
        // instance under the name "Port".
        case "rp_airco" : InsAircoClient.SetRequiredInterface( "Port", oProvidedInterface ); return;
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv > Ui )" );
    }
  }
  public class Com_0209_0009 : TsmRTE.TsmPComponent {
    private Cla_0074_0102 InsSensorServer;

    public Com_0209_0009( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
      InsSensorServer = new Cla_0074_0102( this, "InsSensorServer" );
      InsSensorServer.IsMock = true;
      mNrClasses = 1;
      mClasses = new TsmRTE.TsmClass[] { InsSensorServer };
    }

    public override TsmRTE.TsmInterfacePort GetProvidedInterface( string sPortName ) {
      switch ( sPortName ) {
        case "pp_sensor" : return InsSensorServer.GetProvidedInterface("Port");
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv > Sensor )" );
    }

    /// <summary>
    /// The same name "pp_sensor" is accepted as a required port too. Whatever Airco provides for it
    /// goes to the server instance's "Port", which gives the sensor instance a reference back to
    /// Airco's d_rp_sensor port.
    /// </summary>
    public override void SetRequiredInterface( string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface ) {
      switch ( sPortName ) {
        case "pp_sensor" : InsSensorServer.SetRequiredInterface( "Port", oProvidedInterface ); return;
      }
      throw new TsmRTE.TsmException( "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv > Sensor )" );
    }
  }
}
