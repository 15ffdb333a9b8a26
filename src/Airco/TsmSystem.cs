/*
 * Top-level execution component that builds exactly one child component, with itself as parent,
 * and registers it in slot 0 of its component array.
 */
namespace Airco
{
    using TsmRTE;

    public class TsmSystem : TsmExecComponent
    {
        private Com_0208_0209 ExecEnv;

        public TsmSystem(TsmBase oParent)
        {
            TsmName = "Xmi";
            TsmParent = oParent;

            mNrComponents = 1;
            mComponents = new TsmComponent[mNrComponents];

            ExecEnv = new Com_0208_0209(this, "ExecEnv");

            mComponents[0] = ExecEnv;
        }
    }
}
