/*
 * Package node whose constructor only records its fixed name and the given parent.
 */
namespace Airco
{
    using TsmRTE;

    public class Pac_0001_0330 : TsmPackage
    {
        public Pac_0001_0330(TsmBase oParent)
        {
            TsmName = "TismStereotypes";
            TsmParent = oParent;
        }
    }
}
