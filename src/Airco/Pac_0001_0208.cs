/*
 * Declares the Architecture package node, holding only its name and parent.
 */
namespace Airco {
  public class Pac_0001_0208 : TsmRTE.TsmPackage {
    public Pac_0001_0208( TsmRTE.TsmBase oParent ) {
      TsmName = "Architecture";
      TsmParent = oParent;
    }
  }
}
