namespace TsmRTE
{
    using System;
    using System.Threading;

    /// <summary>
    /// A real background thread that runs only when the supervisor releases it, and hands control
    /// back as soon as it waits again, blocks in a rendezvous or ends; so exactly one thread runs
    /// at a time. A THREAD handles one message per release; a CB_THREAD runs one native or one
    /// callback of a passive class and ends.
    /// </summary>
    public class TsmThread
    {
        [ThreadStatic]
        private static TsmThread mCurrent;

        public int mSequence;

        private string mName = "";
        private TsmThreadType mType;
        private TsmThreadState mState = TsmThreadState.WAITING_MSG;
        private TsmIntQueue mIntQueue;
        private TsmIntQueue mExtQueue;
        private Thread mThread;
        private SemaphoreSlim mGo = new SemaphoreSlim(0);
        private bool mbStop = false;

        private TsmTrigger mWaitTrigger;    // the rendezvous this thread waits for
        private TsmTrigger mPending;        // a rendezvous this thread has still to answer
        private TsmClass mOwner;            // CB_THREAD: the class whose native or callback runs
        private int mNative;
        private TsmEnvelope mEnvelope;

        public TsmThread()
        {
            mType = TsmThreadType.THREAD;
        }

        /// <summary>
        /// A callback thread: it runs the native iNative of oOwner, or the envelope when one is given.
        /// </summary>
        internal TsmThread(TsmClass oOwner, int iNative, TsmEnvelope oEnvelope)
        {
            mType = TsmThreadType.CB_THREAD;
            mOwner = oOwner;
            mNative = iNative;
            mEnvelope = oEnvelope;
            mName = "CB " + oOwner.TsmName;
            mState = TsmThreadState.RUNNING;
        }

        public TsmIntQueue IntQueue { get { return mIntQueue; } }
        public TsmIntQueue ExtQueue { get { return mExtQueue; } }
        internal TsmThreadType Type { get { return mType; } }
        internal TsmThreadState State { get { return mState; } set { mState = value; } }
        internal TsmTrigger WaitTrigger { get { return mWaitTrigger; } }
        internal TsmClass Owner { get { return mOwner; } }

        internal bool HasMessage
        {
            get { return mIntQueue.Count + mExtQueue.Count > 0; }
        }

        public void Prepare(string sName)
        {
            mName = sName;
            mIntQueue = new TsmIntQueue(sName + " IntQueue");
            mExtQueue = new TsmIntQueue(sName + " ExtQueue");
            mSequence = Tsm.SeqClass(sName);
            TsmSupervisor.Register(this);
        }

        public void Run()
        {
            mThread = new Thread(mType == TsmThreadType.THREAD ? (ThreadStart)Loop : Callback);
            mThread.IsBackground = true;
            mThread.Name = mName;
            mThread.Start();
        }

        /// <summary>
        /// Ends the message loop and waits until the thread has left it.
        /// </summary>
        public void Halt()
        {
            if (null != mThread && !mbStop)
            {
                mbStop = true;
                mState = TsmThreadState.INTERRUPTED;
                TsmSupervisor.Hand(this);
            }
        }

        public void Cease()
        {
            if (null != mThread)
            {
                mThread.Join();
            }
        }

        public void ASyncCall(TsmEnvelope oEnvelope)
        {
            mExtQueue.Put(oEnvelope);
        }

        /// <summary>
        /// Queues the call and blocks the calling thread until its rendezvous is ready and the
        /// supervisor releases it. Outside a TsmThread there is nothing to block, so the call is
        /// only queued.
        /// </summary>
        public void SyncCall(TsmEnvelope oEnvelope)
        {
            TsmThread oCaller = mCurrent;

            oEnvelope.Trigger.RvState = TsmRvState.WAIT;
            mExtQueue.Put(oEnvelope);
            if (null != oCaller)
            {
                oCaller.mWaitTrigger = oEnvelope.Trigger;
                oCaller.Wait(TsmThreadState.WAITING_RV);
                oCaller.mWaitTrigger = null;
            }
        }

        /// <summary>
        /// Empties the queues and forgets an unanswered rendezvous, for a new scenario.
        /// </summary>
        internal void Clear()
        {
            mIntQueue.Clear();
            mExtQueue.Clear();
            mPending = null;
        }

        internal string Snap()
        {
            string s = mName + ":" + mState;
            if (mType == TsmThreadType.THREAD)
            {
                s += " " + mIntQueue.Snap() + mExtQueue.Snap();
            }
            if (null != mPending)
            {
                s += " pending" + mPending.Snap();
            }
            if (null != mWaitTrigger)
            {
                s += " waits" + mWaitTrigger.Snap() + ":" + mWaitTrigger.RvState;
            }
            return s;
        }

        /// <summary>
        /// Hands control back to the supervisor and sleeps until released; a thread released as
        /// INTERRUPTED unwinds its call.
        /// </summary>
        private void Wait(TsmThreadState eState)
        {
            mState = eState;
            TsmSupervisor.Back();
            mGo.Wait();
            if (mState == TsmThreadState.INTERRUPTED)
            {
                throw new TsmInterrupt();
            }
        }

        internal void Go()
        {
            mGo.Release();
        }

        private void Loop()
        {
            mCurrent = this;
            mGo.Wait();
            while (!mbStop)
            {
                try
                {
                    if (mState != TsmThreadState.INTERRUPTED)
                    {
                        HandleMessage();
                    }
                    Wait(TsmThreadState.WAITING_MSG);
                }
                catch (TsmInterrupt)
                {
                    mWaitTrigger = null;
                    mPending = null;
                }
                catch (Exception e)
                {
                    TsmSupervisor.Fault(e);
                    mState = TsmThreadState.INTERRUPTED;
                }
            }
            TsmSupervisor.Back();
        }

        /// <summary>
        /// While a rendezvous is pending, a message runs with its trigger set to WAIT, and a
        /// Ready() in its handler makes the pending rendezvous ready. A sync message left
        /// unanswered becomes the pending rendezvous.
        /// </summary>
        private void HandleMessage()
        {
            TsmEnvelope oEnvelope = mIntQueue.Get() ?? mExtQueue.Get();
            TsmTrigger oPending = mPending;

            if (null == oEnvelope)
            {
                return;
            }
            if (null != oPending)
            {
                oEnvelope.Trigger.RvState = TsmRvState.WAIT;
            }
            oEnvelope.Target.ExecuteTrigger(oEnvelope.Trigger);
            if (null != oPending)
            {
                if (oEnvelope.Trigger.RvState == TsmRvState.READY)
                {
                    oPending.RvState = TsmRvState.READY;
                    mPending = null;
                }
                oEnvelope.Trigger.RvState = TsmRvState.IDLE;
            }
            else if (oEnvelope.Trigger.RvState == TsmRvState.WAIT)
            {
                mPending = oEnvelope.Trigger;
            }
        }

        private void Callback()
        {
            mCurrent = this;
            mGo.Wait();
            try
            {
                if (null != mEnvelope)
                {
                    mEnvelope.Target.ExecuteTrigger(mEnvelope.Trigger);
                }
                else
                {
                    mOwner.ExecuteNative(mNative);
                }
            }
            catch (TsmInterrupt)
            {
            }
            catch (Exception e)
            {
                TsmSupervisor.Fault(e);
            }
            mState = TsmThreadState.INTERRUPTED;
            TsmSupervisor.Remove(this);
            TsmSupervisor.Back();
        }

        /// <summary>
        /// Unwinds a call that was waiting when its thread was interrupted.
        /// </summary>
        private class TsmInterrupt : Exception
        {
        }
    }
}
