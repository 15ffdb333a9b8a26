namespace TsmRTE
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// FIFO of envelopes with a fixed capacity. Put on a full queue reports the overflow and drops
    /// the envelope. SeqId names the queue in the sequence file.
    /// </summary>
    public class TsmIntQueue
    {
        public const int Capacity = 8;

        private Queue<TsmEnvelope> mEnvelopes = new Queue<TsmEnvelope>();
        private int mSeqId;

        public TsmIntQueue(string sName)
        {
            mSeqId = Tsm.SeqClass(sName);
        }

        public int SeqId
        {
            get { return mSeqId; }
        }

        public int Count
        {
            get { return mEnvelopes.Count; }
        }

        public void Put(TsmEnvelope oEnvelope)
        {
            if (mEnvelopes.Count >= Capacity)
            {
                TsmRecorder.QueueOverflow();
                return;
            }
            mEnvelopes.Enqueue(oEnvelope);
        }

        /// <summary>
        /// Takes the oldest envelope, or returns null when the queue is empty.
        /// </summary>
        public TsmEnvelope Get()
        {
            return (mEnvelopes.Count == 0) ? null : mEnvelopes.Dequeue();
        }

        public void Clear()
        {
            mEnvelopes.Clear();
        }

        /// <summary>
        /// The queued triggers with their targets and rendezvous states, for the state of a scenario.
        /// </summary>
        public string Snap()
        {
            StringBuilder sB = new StringBuilder("[");
            foreach (TsmEnvelope oEnvelope in mEnvelopes)
            {
                sB.Append(oEnvelope.Target.SeqId + oEnvelope.Snap() + ":" + oEnvelope.Trigger.RvState + ";");
            }
            return sB.ToString() + "]";
        }
    }
}
