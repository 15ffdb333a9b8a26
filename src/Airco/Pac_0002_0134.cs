/*
 * Package node named CoolerProtocol; it only sets its name and parent.
 */
using TsmRTE;

namespace Airco
{
	public class Pac_0002_0134: TsmPackage
	{
		public Pac_0002_0134( TsmBase oParent): base()
		{
			TsmName = "CoolerProtocol";
			TsmParent = oParent;
		}
	}
}
