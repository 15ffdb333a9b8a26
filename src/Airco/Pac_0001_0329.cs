/*
 * Package node whose constructor only records its fixed name and the given parent.
 */
namespace Airco
{
    using TsmRTE;

    public class Pac_0001_0329 : TsmPackage
    {
        public Pac_0001_0329(TsmBase oParent)
        {
            TsmName = "TypeDefinitions";
            TsmParent = oParent;
        }
    }
}
