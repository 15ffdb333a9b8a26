/*
 * Named package "SensorProtocol"; it only sets its name and parent.
 */
using TsmRTE;
using Airco;
namespace Airco
{
    public class Pac_0002_0074 : TsmPackage {
        public Pac_0002_0074 ( TsmBase oParent ) {
			TsmName = "SensorProtocol";
			TsmParent = oParent;


		}
	} // Pac_0002_0074
}
