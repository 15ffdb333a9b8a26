/*
 * Package node type that adds nothing to TsmBase beyond an empty constructor.
 */
namespace TsmRTE
{
    public class TsmPackage : TsmBase
    {
        public TsmPackage()
        {
        }
    }

}
