/*
 * Names the AircoProtocol package node and attaches it to its parent.
 */
namespace Airco
{
    public class Pac_0002_0003 : TsmRTE.TsmPackage
    {
        public Pac_0002_0003(TsmRTE.TsmBase oParent)
        {
            TsmName = "AircoProtocol";
            TsmParent = oParent;
        }
    }

} // Pac_0002_0003
