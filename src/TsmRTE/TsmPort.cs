/*
 * Ports deliver a trigger to their target class in several ways: directly in the caller's thread,
 * wrapped in an envelope on an internal queue, or wrapped and passed to a thread's sync or async
 * call. ToSeq gives a code for the sequence trace, made of a letter plus, where one exists, the id
 * of the queue used. The target, queue or thread has to be assigned before Handle or ToSeq runs.
 */
namespace TsmRTE
{
    public class TsmPort : TsmBase
    {
        private TsmClass mTarget;

        public TsmClass Target
        {
            get { return mTarget; }
            set { mTarget = value; }
        }

        /// <summary>
        /// Forwards to the target, so Target has to be set first.
        /// </summary>
        public void SetProxyUser(TsmProxyUser oProxyUser)
        {
            mTarget.SetProxyUser(oProxyUser);
        }

        /// <summary>
        /// The base port ignores the trigger; only the subclasses deliver it.
        /// </summary>
        public virtual void Handle(TsmTrigger oTrigger)
        {
        }

        public virtual string ToSeq()
        {
            return "";
        }
    }

    // Passive Sync Port

    public class TsmPSPort : TsmPort
    {
        public override void Handle(TsmTrigger oTrigger)
        {
            // Runs the trigger on the caller's thread, with no envelope or queue.
            Target.ExecuteTrigger(oTrigger);
        }
        public override string ToSeq()
        {
            return "C";
        }
    }

    // Passive ASync Port

    public class TsmPCPort : TsmPort
    {
        private TsmIntQueue mIntQueue;

        public TsmIntQueue IntQueue
        {
            set { mIntQueue = value; }
        }

        public override void Handle(TsmTrigger oTrigger)
        {
            TsmEnvelope oEnvelope = new TsmEnvelope(oTrigger, Target);

            // The target is captured in the envelope now, so changing Target later does not
            // redirect this queued trigger.
            mIntQueue.Put(oEnvelope);
        }

        public override string ToSeq()
        {
            return "I," + mIntQueue.SeqId;
        }
    }

    // Active Port

    public class TsmActivePort : TsmPort
    {
        /// <summary>
        /// Set through the write-only Thread property; subclasses use it in Handle and read its
        /// external queue id in ToSeq.
        /// </summary>
        protected TsmThread mThread;

        public TsmThread Thread
        {
            set { mThread = value; }
        }
    }

    // Active Sync Port

    public class TsmASPort : TsmActivePort
    {
        public override void Handle(TsmTrigger oTrigger)
        {
            TsmEnvelope oEnvelope = new TsmEnvelope(oTrigger, Target);

            mThread.SyncCall(oEnvelope);
        }
        public override string ToSeq()
        {
            return "R," + mThread.ExtQueue.SeqId;
        }
    }

    // Active ASync Port

    public class TsmACPort : TsmActivePort
    {
        public override void Handle(TsmTrigger oTrigger)
        {
            TsmEnvelope oEnvelope = new TsmEnvelope(oTrigger, Target);

            mThread.ASyncCall(oEnvelope);
        }
        public override string ToSeq()
        {
            return "E," + mThread.ExtQueue.SeqId;
        }
    }
}
