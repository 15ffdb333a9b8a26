/*
 * Pairs a trigger with the class it is meant for, so a port can queue it or hand it to a thread
 * and keep its destination; Snap just returns the trigger's snapshot.
 */
namespace TsmRTE
{
    public class TsmEnvelope
    {
        private TsmTrigger mTrigger;
        private TsmClass mTarget;

        public TsmEnvelope(TsmTrigger oTrigger, TsmClass oTarget)
        {
            mTrigger = oTrigger;
            mTarget = oTarget;
        }

        public TsmTrigger Trigger { get { return mTrigger; } }
        public TsmClass Target { get { return mTarget; } }

        public string Snap()
        {
            return Trigger.Snap();
        }
    }
}
