/*
 * Declares model nodes that carry only a name and a parent: three packages with fixed names and
 * five components named by their instance name. The components add no classes or subcomponents, so
 * mNrClasses and mNrComponents stay 0, and every TsmComponent lifecycle walk on them calls only
 * their own hooks.
 */
namespace Airco {
  public class Pac_0208_0216 : TsmRTE.TsmPackage {
    public Pac_0208_0216( TsmRTE.TsmBase oParent ) {
      TsmName = "Sequence Diagrams";
      TsmParent = oParent;
    }
  }
  /// <summary>
  /// The five components below differ only in type, and none of them overrides a port method.
  /// </summary>
  public class Com_0218_0219 : TsmRTE.TsmPComponent {
    public Com_0218_0219( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
    }
  }
  public class Com_0218_0220 : TsmRTE.TsmPComponent {
    public Com_0218_0220( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
    }
  }
  public class Com_0218_0221 : TsmRTE.TsmPComponent {
    public Com_0218_0221( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
    }
  }
  public class Com_0218_0222 : TsmRTE.TsmPComponent {
    public Com_0218_0222( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
    }
  }
  public class Com_0218_0223 : TsmRTE.TsmPComponent {
    public Com_0218_0223( TsmRTE.TsmBase oParent, string sInstanceName ) {
      TsmName = sInstanceName;
      TsmParent = oParent;
    }
  }
  public class Pac_0217_0218 : TsmRTE.TsmPackage {
    public Pac_0217_0218( TsmRTE.TsmBase oParent ) {
      TsmName = "Terminators";
      TsmParent = oParent;
    }
  }
  public class Pac_0217_0224 : TsmRTE.TsmPackage {
    public Pac_0217_0224( TsmRTE.TsmBase oParent ) {
      TsmName = "AircoPackage";
      TsmParent = oParent;
    }
  }
}
