/*
 * Explores every interleaving of the model by replaying it from the start, depth first. Verify
 * resets the model with StartScenario, lists the possible next steps, picks one through the
 * scenario list and releases that thread with Hand. Hand blocks until the thread calls Back, so
 * model threads and the supervisor run strictly in turn. mScenario keeps the alternative chosen at
 * each step and at each ChoiceOK point, and NextScenario advances the deepest untried one. State
 * strings detect revisited states and cycles, and mFault carries an exception from a model thread
 * back to the supervisor's thread.
 */
namespace TsmRTE
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Runs the threads one at a time and verifies the model: every scenario is replayed from the
    /// start, depth first, until every alternative of every step and choice has been taken.
    /// </summary>
    public static class TsmSupervisor
    {
        /// <summary>
        /// Resets, snapshots and the state string go over this list in order; Initialise replaces
        /// it with a new list.
        /// </summary>
        public static List<TsmClass> Classes = new List<TsmClass>();

        /// <summary>
        /// Counts the calls of StartScenario.
        /// </summary>
        public static int NumberOfScenarios = 0;
        /// <summary>
        /// Set at the end of Verify to the number of distinct state strings seen over all
        /// scenarios.
        /// </summary>
        public static int NumberOfStates = 0;
        /// <summary>
        /// Counts the times a scenario returns to one of its own earlier states without any new
        /// external call in between.
        /// </summary>
        public static int NumberOfCycles = 0;

        /// <summary>
        /// Envelopes for passive classes; Take runs each one it dequeues on a new callback thread.
        /// </summary>
        private static TsmIntQueue mIntQueue;
        private static List<TsmThread> mThreads = new List<TsmThread>();
        /// <summary>
        /// Natives offered now, as (class, absolute native number), kept by NativeEntry and
        /// NativeExit; the list may hold duplicates.
        /// </summary>
        private static List<KeyValuePair<TsmClass, int>> mNatives = new List<KeyValuePair<TsmClass, int>>();
        /// <summary>
        /// Starts at zero, so a Wait on it blocks until the released thread calls Back.
        /// </summary>
        private static SemaphoreSlim mBack = new SemaphoreSlim(0);
        /// <summary>
        /// Written by Fault on a model thread before it calls Back, then read and cleared by Hand.
        /// </summary>
        private static Exception mFault;

        private static bool mbVerifying = false;
        /// <summary>
        /// The chosen path. It is kept across scenarios so that the next scenario replays its
        /// prefix.
        /// </summary>
        private static List<ScenItem> mScenario = new List<ScenItem>();
        /// <summary>
        /// Index of the next item to use or to create in the current scenario.
        /// </summary>
        private static int mPosition;
        private static ScenItem mChoice;

        /// <summary>
        /// One item of a scenario: which of its Count alternatives is taken, and what that was.
        /// </summary>
        private class ScenItem
        {
            public TsmScenItemKind Kind;
            /// <summary>
            /// Zero-based; GetCurrentScenario prints it one-based, so Chosen 1 of Count 3 shows as
            /// "2/3".
            /// </summary>
            public int Chosen = 0;
            public int Count;
            public string Text = "";
        }

        /// <summary>
        /// One thing that can happen next: a thread to release, or a native to run.
        /// </summary>
        private class Step
        {
            public TsmScenItemKind Kind;
            /// <summary>
            /// Null for NATIVE and RELEASE_CB_MSG steps, whose thread Take creates; Owner and
            /// Native are set only for NATIVE steps.
            /// </summary>
            public TsmThread Thread;
            public TsmClass Owner;
            public int Native;
            public string Text;
        }

        /// <summary>
        /// Threads registered before this call are dropped, because mThreads is replaced, and all
        /// counters start again at zero.
        /// </summary>
        public static void Initialise()
        {
            Tsm.Open();
            Classes = new List<TsmClass>();
            mThreads = new List<TsmThread>();
            mNatives.Clear();
            mScenario.Clear();
            mFault = null;
            NumberOfScenarios = NumberOfStates = NumberOfCycles = 0;
            TsmRecorder.NumberOfUnhandledFunctions = TsmRecorder.NumberOfSyncReturnErrors = 0;
            TsmRecorder.NumberOfQueueOverflows = 0;
            TsmRecorder.NumberOfUnvisitedStates = TsmRecorder.NumberOfUnvisitedTransitions = 0;
            mIntQueue = new TsmIntQueue("Supervisor");
        }

        public static void Terminate()
        {
            Tsm.Close();
        }

        public static TsmIntQueue GetIntQueue()
        {
            return mIntQueue;
        }

        /// <summary>
        /// Called by Prepare for message threads and by Take for new callback threads.
        /// </summary>
        internal static void Register(TsmThread oThread)
        {
            mThreads.Add(oThread);
        }

        /// <summary>
        /// Called by a callback thread as it ends.
        /// </summary>
        internal static void Remove(TsmThread oThread)
        {
            mThreads.Remove(oThread);
        }

        /// <summary>
        /// Lets the thread run and waits until it waits again, blocks or ends. A fault on that
        /// thread is thrown here, on the supervisor's thread.
        /// </summary>
        internal static void Hand(TsmThread oThread)
        {
            // Go releases the thread. mBack.Wait then blocks the supervisor until that thread
            // calls Back, so only one thread runs at a time.
            oThread.Go();
            mBack.Wait();
            if (null != mFault)
            {
                // The field is cleared before the throw so that the next Hand does not throw it
                // again.
                Exception e = mFault;
                mFault = null;
                // ExceptionDispatchInfo keeps the fault's original stack trace.
                ExceptionDispatchInfo.Capture(e).Throw();
            }
        }

        internal static void Back()
        {
            mBack.Release();
        }

        internal static void Fault(Exception e)
        {
            mFault = e;
        }

        public static void NativeEntry(TsmClass oOwner, int[] aNatives)
        {
            foreach (int iNative in aNatives)
            {
                // Math.Abs ignores the sign, so -3 and 3 offer the same native 3.
                mNatives.Add(new KeyValuePair<TsmClass, int>(oOwner, Math.Abs(iNative)));
            }
        }

        public static void NativeExit(TsmClass oOwner, int[] aNatives)
        {
            foreach (int iNative in aNatives)
            {
                // KeyValuePair compares by key and value, so a newly built pair matches a stored
                // one; List.Remove drops only the first match.
                mNatives.Remove(new KeyValuePair<TsmClass, int>(oOwner, Math.Abs(iNative)));
            }
        }

        /// <summary>
        /// A call with nr 1 opens a choice point of max alternatives; the later calls of the same
        /// choice ask whether theirs is the alternative taken. Outside Verify the first is taken.
        /// </summary>
        public static bool ChoiceOK(int iMax, int iNr, string sText)
        {
            if (!mbVerifying)
            {
                // Outside Verify only alternative 1 returns true.
                return iNr == 1;
            }
            if (iNr == 1)
            {
                // On replay this is the stored item with its Chosen; past the end it is a new item
                // choosing alternative 0.
                mChoice = NextItem(iMax);
                mChoice.Kind = TsmScenItemKind.CHOICE;
            }
            // With Chosen 1 of 3, the calls with nr 1 and 3 return false and nr 2 returns true. Nr
            // 1 must come first, or mChoice is stale.
            if (mChoice.Chosen != iNr - 1)
            {
                return false;
            }
            mChoice.Text = sText;
            return true;
        }

        public static void Verify()
        {
            // Shared by all scenarios, so a state that an earlier scenario has explored ends a
            // later one.
            HashSet<string> oVisited = new HashSet<string>();

            mbVerifying = true;
            mScenario.Clear();
            do
            {
                // Per scenario: each state reached, mapped to the record count and external-call
                // count at that moment.
                Dictionary<string, int[]> oReached = new Dictionary<string, int[]>();
                // After NextScenario the count includes the item just advanced. For example, if
                // item 2 of 5 advances, iReplayed is 3 and the checks start after that item's
                // step.
                int iReplayed = mScenario.Count;
                string sState;
                List<Step> aSteps;

                StartScenario();
                sState = State();
                oVisited.Add(sState);
                oReached[sState] = new int[] { TsmRecorder.NumberOfRecords, TsmRecorder.NumberOfExtCalls };
                while (true)
                {
                    aSteps = Steps();
                    if (aSteps.Count == 0)
                    {
                        // No step is left. A thread still in a rendezvous can then never be
                        // released, so it is reported.
                        foreach (TsmThread oThread in mThreads)
                        {
                            if (oThread.State == TsmThreadState.WAITING_RV)
                            {
                                TsmRecorder.SyncReturnError("**** RENDEZ-VOUS NOT ANSWERED @ " + oThread.Snap());
                            }
                        }
                        break;
                    }
                    // The steps must come in the same order on replay, because Chosen is an index
                    // into this list.
                    ScenItem oItem = NextItem(aSteps.Count);
                    Step oStep = aSteps[oItem.Chosen];
                    oItem.Kind = oStep.Kind;
                    oItem.Text = oStep.Text;
                    Take(oStep);
                    TsmRecorder.AddStates(SnappedClasses());

                    sState = State();
                    int[] aEarlier;
                    // The items before iReplayed replay what an earlier scenario explored.
                    if (mPosition >= iReplayed)
                    {
                        if (oReached.TryGetValue(sState, out aEarlier))
                        {
                            // Back to a state of this scenario with no external call since then
                            // counts as a cycle. The record count stored then is where Show
                            // starts.
                            if (aEarlier[1] == TsmRecorder.NumberOfExtCalls)
                            {
                                NumberOfCycles += 1;
                                TsmRecorder.Show("**** CYCLE", aEarlier[0]);
                            }
                            // Either way the scenario stops here, since going on would repeat the
                            // path from the earlier visit.
                            break;
                        }
                        // A state seen in an earlier scenario has had its future explored already.
                        if (!oVisited.Add(sState))
                        {
                            break;
                        }
                    }
                    // In the replayed prefix the entry may be overwritten with the newer counts.
                    oReached[sState] = new int[] { TsmRecorder.NumberOfRecords, TsmRecorder.NumberOfExtCalls };
                }
                // This line goes to the log only at level 2; the program test uses -l=2 to see
                // "Scenario 1:".
                Tsm.LogAtLevel(2, "Scenario " + NumberOfScenarios + ":" + Environment.NewLine + GetCurrentScenario());
            }
            while (NextScenario());
            // Unwinds the rendezvous left waiting by the last scenario.
            EndWaitingThreads();
            mbVerifying = false;
            NumberOfStates = oVisited.Count;
        }

        public static string SnappedClasses()
        {
            StringBuilder sB = new StringBuilder();
            foreach (TsmClass oClass in Classes)
            {
                sB.AppendLine(oClass.TsmSnap());
            }
            return sB.ToString();
        }

        public static string GetCurrentClasses()
        {
            return SnappedClasses();
        }

        public static string GetCurrentScenario()
        {
            StringBuilder sB = new StringBuilder();
            foreach (ScenItem oItem in mScenario)
            {
                // One line per item, such as "CHOICE 2/3 text".
                sB.AppendLine(oItem.Kind + " " + (oItem.Chosen + 1) + "/" + oItem.Count + " " + oItem.Text);
            }
            return sB.ToString();
        }

        public static void Summary()
        {
            // The program test matches this text with a regular expression, so changing the
            // wording breaks it.
            string s =
                "Scenarios: " + NumberOfScenarios
                + ", states: " + NumberOfStates
                + ", unhandled functions: " + TsmRecorder.NumberOfUnhandledFunctions
                + ", sync return errors: " + TsmRecorder.NumberOfSyncReturnErrors
                + ", queue overflows: " + TsmRecorder.NumberOfQueueOverflows
                + ", cycles: " + NumberOfCycles
                + ", unvisited states: " + TsmRecorder.NumberOfUnvisitedStates
                + ", unvisited transitions: " + TsmRecorder.NumberOfUnvisitedTransitions;
            Tsm.Log("Report: " + s);
            Tsm.ReportBox(s);
        }

        /// <summary>
        /// Brings every class, queue and thread back to the start of the model.
        /// </summary>
        private static void StartScenario()
        {
            // Threads from the last scenario unwind first, before the classes and queues they use
            // are reset.
            EndWaitingThreads();
            foreach (TsmClass oClass in Classes)
            {
                oClass.TsmReset1();
                oClass.SnapCall = "";
            }
            foreach (TsmThread oThread in mThreads)
            {
                oThread.Clear();
            }
            mIntQueue.Clear();
            mNatives.Clear();
            // TsmReset2 runs only after the recorder is reset and enabled and the Scenario line is
            // written, so what it records belongs to the new scenario.
            TsmRecorder.Reset();
            TsmRecorder.Enable();
            NumberOfScenarios += 1;
            // Replay starts again at the first item of mScenario.
            mPosition = 0;
            Tsm.Seq("Scenario," + NumberOfScenarios);
            foreach (TsmClass oClass in Classes)
            {
                oClass.TsmReset2();
            }
        }

        /// <summary>
        /// Threads that wait in a rendezvous are interrupted: their calls unwind, a callback thread
        /// ends and a thread goes back to waiting for a message.
        /// </summary>
        private static void EndWaitingThreads()
        {
            // ToArray gives a copy, because an interrupted callback thread removes itself from
            // mThreads during Hand.
            foreach (TsmThread oThread in mThreads.ToArray())
            {
                if (oThread.State == TsmThreadState.WAITING_RV)
                {
                    // A thread woken as INTERRUPTED throws out of its Wait, which unwinds the
                    // blocked call.
                    oThread.State = TsmThreadState.INTERRUPTED;
                    Hand(oThread);
                }
            }
        }

        /// <summary>
        /// The item at the current position of the scenario; past its end a new item that takes
        /// the first alternative.
        /// </summary>
        private static ScenItem NextItem(int iCount)
        {
            // Count is set only when the item is created; a replayed item keeps its stored Count.
            if (mPosition == mScenario.Count)
            {
                ScenItem oNew = new ScenItem();
                oNew.Count = iCount;
                mScenario.Add(oNew);
            }
            return mScenario[mPosition++];
        }

        /// <summary>
        /// The last item with an untried alternative takes the next one; the items after it go.
        /// </summary>
        private static bool NextScenario()
        {
            // For example, with Chosen/Count [0/2, 1/2, 0/1] the search stops at index 0. Items 1
            // and 2 are removed, and the list becomes [1/2].
            for (int i = mScenario.Count - 1; i >= 0; i--)
            {
                if (mScenario[i].Chosen + 1 < mScenario[i].Count)
                {
                    mScenario.RemoveRange(i + 1, mScenario.Count - i - 1);
                    mScenario[i].Chosen += 1;
                    return true;
                }
            }
            // Every item is on its last alternative, so exploration is complete.
            return false;
        }

        private static List<Step> Steps()
        {
            List<Step> aSteps = new List<Step>();
            foreach (TsmThread oThread in mThreads)
            {
                // A message thread can be released when it waits for a message and either of its
                // queues holds one.
                if (oThread.Type == TsmThreadType.THREAD && oThread.State == TsmThreadState.WAITING_MSG && oThread.HasMessage)
                {
                    aSteps.Add(NewStep(TsmScenItemKind.RELEASE_MSG, oThread, oThread.Snap()));
                }
                // A thread in a rendezvous can be released only once its trigger is READY; the
                // kind differs for callback threads.
                if (oThread.State == TsmThreadState.WAITING_RV && oThread.WaitTrigger.RvState == TsmRvState.READY)
                {
                    aSteps.Add(NewStep(
                        oThread.Type == TsmThreadType.CB_THREAD ? TsmScenItemKind.RELEASE_CB_RV2 : TsmScenItemKind.RELEASE_RV2,
                        oThread, oThread.Snap()));
                }
            }
            // One step covers the whole supervisor queue; Take dequeues the oldest envelope.
            if (mIntQueue.Count > 0)
            {
                aSteps.Add(NewStep(TsmScenItemKind.RELEASE_CB_MSG, null, "Supervisor " + mIntQueue.Snap()));
            }
            foreach (KeyValuePair<TsmClass, int> oNative in mNatives)
            {
                // A native is not offered while a thread owned by its class waits in a rendezvous.
                // Only callback threads have an Owner.
                if (!WaitsInRendezvous(oNative.Key))
                {
                    Step oStep = NewStep(TsmScenItemKind.NATIVE, null, oNative.Key.FullName() + " #" + oNative.Value);
                    oStep.Owner = oNative.Key;
                    oStep.Native = oNative.Value;
                    aSteps.Add(oStep);
                }
            }
            return aSteps;
        }

        private static Step NewStep(TsmScenItemKind eKind, TsmThread oThread, string sText)
        {
            Step oStep = new Step();
            oStep.Kind = eKind;
            oStep.Thread = oThread;
            oStep.Text = sText;
            return oStep;
        }

        private static bool WaitsInRendezvous(TsmClass oClass)
        {
            foreach (TsmThread oThread in mThreads)
            {
                if (oThread.Owner == oClass && oThread.State == TsmThreadState.WAITING_RV)
                {
                    return true;
                }
            }
            return false;
        }

        private static void Take(Step oStep)
        {
            TsmThread oThread = oStep.Thread;

            if (oStep.Kind == TsmScenItemKind.RELEASE_CB_MSG)
            {
                TsmEnvelope oEnvelope = mIntQueue.Get();
                oThread = new TsmThread(oEnvelope.Target, 0, oEnvelope);
            }
            else if (oStep.Kind == TsmScenItemKind.NATIVE)
            {
                oThread = new TsmThread(oStep.Owner, oStep.Native, null);
            }
            // A new thread is registered and started. It then blocks on its own semaphore until
            // Hand releases it.
            if (oThread != oStep.Thread)
            {
                Register(oThread);
                oThread.Run();
            }
            // The thread sets its next state itself when it calls Wait again or ends.
            oThread.State = TsmThreadState.RUNNING;
            Hand(oThread);
        }

        /// <summary>
        /// What decides the future of a scenario: the classes, the queues and the threads.
        /// </summary>
        private static string State()
        {
            // Classes, then threads, then the supervisor queue; two equal strings count as one
            // state.
            StringBuilder sB = new StringBuilder(SnappedClasses());
            foreach (TsmThread oThread in mThreads)
            {
                sB.AppendLine(oThread.Snap());
            }
            sB.Append(mIntQueue.Snap());
            return sB.ToString();
        }
    }
}
