/*
 * Package node whose constructor only records its fixed name and the given parent.
 */
namespace Airco
{
    using TsmRTE;

    public class Pac_0001_0217 : TsmPackage
    {
        public Pac_0001_0217(TsmBase oParent)
        {
            TsmName = "Repository";
            TsmParent = oParent;
        }
    }
}
