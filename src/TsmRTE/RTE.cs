/*
 * A runtime for hierarchical state machines. TsmHandler carries a trigger down the tree and brings
 * the result back up: Action, Index, bTaken and the accumulated prospect. TsmState.ExecuteHandler
 * runs Action as a small loop; a region forwards triggers to its current state, a compound runs
 * all of its regions and merges their results, TsmFsm is the top-level compound that reports
 * unhandled triggers, and TsmSubFsm nests a whole FSM inside a state. TsmRecorder is shared static
 * state that collects call and state records and error counters, and dumps them through Tsm.Log
 * and Tsm.Seq.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TsmRTE
{
	[System.Runtime.Remoting.Contexts.Synchronization]
	public class TsmRecorder
	{
        /// <summary>
        /// Counts records added since the last Reset.
        /// </summary>
        public static int NumberOfRecords { get { return Records.Count; } }

        /// <summary>
        /// Counts only the calls whose source or target is a mock.
        /// </summary>
        public static int NumberOfExtCalls { get { return NrCalls; } }

        /// <summary>
        /// These five counters are raised by the matching report methods below and are not cleared
        /// by Reset.
        /// </summary>
        public static int NumberOfUnhandledFunctions = 0;

        public static int NumberOfUnvisitedStates = 0;

        public static int NumberOfUnvisitedTransitions = 0;

        public static int NumberOfSyncReturnErrors = 0;

        public static int NumberOfQueueOverflows = 0;

        private static List<string> Records;
        private static int NrCalls;
        private static bool bEnable;

        private static string Separator = "============================================================";
        static TsmRecorder()
        {
            // Records must exist before the first Add, so the static constructor resets once.
            Reset();
        }

        public static void Reset()
        {
            Records = new List<string>();
            NrCalls = 0;
            // Reset also turns full dumps off, so Enable must be called again after each Reset.
            bEnable = false;
        }

        public static void Enable()
        {
            bEnable = true;
        }

        public static void AddNative(string sNative)
        {
            Records.Add("NaTr: " + sNative);
        }

        /// <summary>
        /// Requires a non-null oPort, since its Target is read first. A source that is null or has
        /// SeqId 0 or less is named 'foreign' and writes no sequence line, because iSourceSeqId
        /// stays -1. E.g. a source with SeqId 3 calling On on a target with SeqId 5 records "Call:
        /// On @ ( ... ) -&gt; ( ... )" and emits "C,On,3,5," followed by the port's ToSeq text.
        /// </summary>
        public static void AddCall(string sCall, TsmClass oSource, TsmPort oPort)
        {
            string sSource;
            bool bSourceIsMock = false;
            int iSourceSeqId = -1;
            TsmClass oTarget = oPort.Target;
            string sCallRecord;

            sSource = "'foreign'";
            if (oSource != null && oSource.SeqId > 0)
            {
                sSource = oSource.FullName();
                bSourceIsMock = oSource.IsMock;
                iSourceSeqId = oSource.SeqId;
            }
            sCallRecord =
                "Call: "
                + sCall
                + " @ " + sSource
                + " -> " + oTarget.FullName()
            ;
            Records.Add(sCallRecord);

            if (bSourceIsMock || oTarget.IsMock)
            {
                NrCalls++;
            }

            if (iSourceSeqId >= 0)
            {
                Tsm.Seq
                (
                    "C,"
                    + sCall + ","
                    + iSourceSeqId + ","
                    + oTarget.SeqId + ","
                    + oPort.ToSeq()
                );
            }
        }

        public static void AddStates(string sStates)
        {
            Records.Add("States: " + sStates);
        }

        public static void UnhandledFunction(string sEvent)
        {
            NumberOfUnhandledFunctions += 1;
            // Unhandled functions, sync return errors and queue overflows all go through Show, so
            // they dump full detail only when enabled.
            Show("**** UNHANDLED FUNCTION : " + sEvent);
        }

        public static void UnvisitedState(string sEvent)
        {
            StringBuilder sbHelp = new StringBuilder();
            NumberOfUnvisitedStates += 1;
            sbHelp.AppendLine(Separator);
            sbHelp.AppendLine("Unvisited state: " + sEvent);
            // Unvisited states and transitions are logged directly, whether or not logging is
            // enabled, and write no sequence line.
            Tsm.Log(sbHelp.ToString());
        }

        public static void UnvisitedTransition(string sState, string sEvent)
        {
            StringBuilder sbHelp = new StringBuilder();
            NumberOfUnvisitedTransitions += 1;
            sbHelp.AppendLine(Separator);
            sbHelp.AppendLine("@ state: " + sState);
            sbHelp.AppendLine("Unvisited transition: " + sEvent);
            Tsm.Log(sbHelp.ToString());
        }

        public static void SyncReturnError(string sEvent)
        {
            NumberOfSyncReturnErrors += 1;
            Show(sEvent);
        }

        public static void QueueOverflow()
        {
            NumberOfQueueOverflows += 1;
            Show("**** QUEUE OVERFLOW ");
        }

        public static void Show(string sEvent)
        {
            StringBuilder sbHelp;
            // The full dump of every record plus the class snapshot happens only after Enable; the
            // "X," sequence line below is written either way.
            if (bEnable)		// true -> start logging
            {
                sbHelp = new StringBuilder();
                sbHelp.AppendLine(Separator);
                sbHelp.AppendLine(sEvent);
                foreach (string r in Records)
                {
                    sbHelp.AppendLine(r);
                }
                sbHelp.Append(TsmSupervisor.SnappedClasses());
                Tsm.Log(sbHelp.ToString());
            }
            Tsm.Seq("X," + sEvent);
        }

        /// <summary>
        /// iNrRecords must lie between 0 and Records.Count, or indexing Records throws; records
        /// from that index onward are printed after the cycle marker.
        /// </summary>
        public static void Show(string sEvent, int iNrRecords)
        {
            StringBuilder sbHelp;
            if (bEnable)		// true -> start logging
            {
                sbHelp = new StringBuilder();
                sbHelp.AppendLine(Separator);
                sbHelp.AppendLine(sEvent);
                for (int i = 0; i < iNrRecords; i++)
                {
                    sbHelp.AppendLine(Records[i]);
                }
                sbHelp.AppendLine("=== start of cycle ===");
                for (int i = iNrRecords; i < Records.Count; i++)
                {
                    sbHelp.AppendLine(Records[i]);
                }
                sbHelp.AppendLine("Classes:");
                sbHelp.Append(TsmSupervisor.GetCurrentClasses());
                sbHelp.AppendLine("Scenario:");
                sbHelp.Append(TsmSupervisor.GetCurrentScenario());
                Tsm.Log(sbHelp.ToString());
            }
            Tsm.Seq("X," + sEvent);
        }
	}
	
	//////// transaction handling classes
	
	public class TsmHandler
	{
		public TsmClass		    Owner;		// <C> RTE - class that handles the message, used for forwarding
		public TsmTrigger		Trigger;	// <E> RTE - current trigger (message and call context data), don't touch this!
		public TsmSubFsm		TacSubFsm;	// <S> RTE - the subfsm that must be descended into, don't touch this!
		public TsmHandlerAction	Action = TsmHandlerAction.NONE;		// <O> function result (see TsmHandlerAction for more info)
		public int				Index = -1;	// <O> function result, mostly a state number
		public TsmProspect		Prospect	= TsmProspect.NOK;	// <E>	in: prospect from region to FSM
		public bool				bTaken = false;	// <O>	out: trigger taken by FSM

		public TsmHandler()
		{}
		
		public TsmHandler(TsmClass oOwner)
		{
			Owner = oOwner;
		}
		
		/// <summary>
		/// Used for per-region handlers, so each region sees the same owner and trigger but starts
		/// with a fresh Action, Index and bTaken.
		/// </summary>
		public TsmHandler(TsmClass oOwner, TsmTrigger oTrigger)
		{
			Owner = oOwner;
			Trigger = oTrigger;
		}
	}

	/////////// History handling
	public class TsmTransition
	{
		public bool		bVisit = false;		// helps to detect unvisited transitions
		public int		Unr = -1;			// number of transition in state number format
		public string	FromTo = "";		// convenience info about the transition

		public TsmTransition(
			int iUnr,
			string sFromTo)
		{
			Unr       = iUnr;
			FromTo    = sFromTo;
		}
	}

	//////// base

	public class TsmBase
	{
		public TsmBase TsmParent = null;	// <C> parent instance
		public string TsmName = "";		// <C> my name (attribute)
		
		/// <summary>
		/// Builds the path recursively from the root. A parent "A" and name "B" give "A &gt; B". A
		/// parent whose path ends in '&gt;' gets no extra space, so an unnamed element under "P"
		/// yields "P &gt;" and its child "Q" yields "P &gt;&gt; Q". A parent whose path is empty
		/// makes Substring throw. Children of a TsmSubFsm are wrapped in braces.
		/// </summary>
		public virtual string TotalName()
		{
			string sPrefix = "";
			string sLast;
			
			if (null != TsmParent)
			{
				sPrefix = TsmParent.TotalName();
				sLast = sPrefix.Substring(sPrefix.Length -1, 1);
				if (sLast != ">")
				{
					sPrefix += " ";
				}
				sPrefix += ">";
				if (!string.IsNullOrEmpty(TsmName))
				{
					sPrefix += " ";
				}
			}
			if (TsmParent is TsmSubFsm)
			{
				return sPrefix + "{" + TsmName + "}";
			}
			else return sPrefix + TsmName;
		}
		public virtual string FullName()
		{
			return "( " + TotalName() + " )";
		}
	}

	//////// interface ports

	public class TsmInterfacePort: TsmBase
	{
		private int mPortId = -1;
		private TsmPort mMessager = null;
		private TsmClass mSource = null;

		public int PortId
		{
			get { return mPortId; }
			set { mPortId = value; }
		}

		public TsmPort Messager
		{
			get { return mMessager; }
			set { mMessager = value; }
		}

		public TsmClass Source
		{
			get { return mSource; }
			set { mSource = value; }
		}

		public void SetProxyUser(TsmProxyUser oProxyUser)
		{
			// Messager must be set first.
			mMessager.SetProxyUser(oProxyUser);
		}
	}
	
	//////// state
	
	public class TsmState: TsmBase
	{
		// <C> structure
		public bool bVisit = false;					// <C> helps to detect unvisited states
		public int mNrTransitions = 0;				// general info
		public TsmTransition [] mTransitions = null;// general info
		
		// behaviour
		public virtual void AtEntry(TsmHandler oHandler)
		{}
		public virtual void AtExit(TsmHandler oHandler)
		{}
		public virtual void Initial(TsmHandler oHandler)
		{}
		public virtual void Entrypoint(TsmHandler oHandler)
		{}
		/// <summary>
		/// NOK is the default answer meaning the trigger is not handled here.
		/// </summary>
		public virtual void ExecuteTrigger(TsmHandler oHandler)
		{oHandler.Action = TsmHandlerAction.NOK;}
		public virtual void ExecuteTriggerless(TsmHandler oHandler)
		{oHandler.Action = TsmHandlerAction.NOK;}
		public virtual bool ExecuteTransition(TsmHandler oHandler)
		{
			return true;
		}

		/// <summary>
		/// Repeats until a case sets bDone. ENTER and INITIAL call Initial, which is expected to
		/// replace Action (e.g. a leaf sets OK, an initial pseudostate sets TRANSITION), after
		/// which the loop acts on the new value. An Initial that leaves Action unchanged makes the
		/// same case run again. A transition that returns false continues with whatever Action it
		/// left.
		/// </summary>
		public void ExecuteHandler(TsmHandler oHandler)
		{
		   bool bDone = false;
		
		   do
		   {
				switch (oHandler.Action)
				{
					case TsmHandlerAction.TRANSITION:
					case TsmHandlerAction.TACTRANSITION:
						bDone = ExecuteTransition(oHandler);
						break;
					case TsmHandlerAction.EXITPOINT:
						// An exit point is passed up to the caller as a plain TRANSITION instead
						// of being executed here.
						oHandler.Action = TsmHandlerAction.TRANSITION;
						bDone = true;
						break;
					case TsmHandlerAction.ENTER:
						AtEntry(oHandler);
						Initial(oHandler);
						break;
					case TsmHandlerAction.INITIAL:
						Initial(oHandler);
						break;
					case TsmHandlerAction.ENTRYPOINT:
						AtEntry(oHandler);
						Entrypoint(oHandler);
						break;
					case TsmHandlerAction.NOK:
					case TsmHandlerAction.GUARD:
					case TsmHandlerAction.OK:
						bDone = true;
						break;
					case TsmHandlerAction.FINAL:
					case TsmHandlerAction.QUIT:
						// Gives the state's triggerless behaviour a chance to turn FINAL or QUIT
						// into an outgoing transition before the loop ends.
						ExecuteTriggerless(oHandler);
						bDone = true;
						break;
					default:
						throw new TsmException(
							string.Format("TsmHandlerAction '{0}' @ '{1}", oHandler.Action, this));
				}
			} while (!bDone);
		}
		public virtual TsmProspect GetProspect(int PortId, int Command) {
			// NOK here tells an enclosing region to skip this state for the trigger.
			return TsmProspect.NOK;
		}

		public virtual string TsmSnap()
		{
		   return TsmName;
		}

		public virtual void TsmCheckVisit()
		{
		   int j;
		
		   if (!bVisit) {
			   TsmRecorder.UnvisitedState(FullName());
		   }
		   // mNrTransitions must not exceed the length of mTransitions.
		   for (j = 0; j < mNrTransitions; j++)
		   {
			   if (!mTransitions[j].bVisit) {
				   TsmRecorder.UnvisitedTransition(FullName(), mTransitions[j].FromTo);
			   }
		   }
		}
	}
	
	//////// pseudo states
	
	public class TsmPseudo: TsmState
	{}

	public class TsmFinal: TsmPseudo
	{
		/// <summary>
		/// Every way into a final state answers FINAL, which the region remembers in mbFinal.
		/// </summary>
		public override void Initial(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.FINAL;
		}
		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.FINAL;
		}
		public override void ExecuteTriggerless(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.FINAL;
		}
	}

	//////// compound states
	
	public class TsmRegion: TsmState
	{
		// <C> structure
		protected int mNrStates = 0;			// general info
		protected TsmState [] mStates = null;	// general info
		// <E> data
		protected TsmState mCurrentState = null;// <E> maintained by RTE
		protected bool mbFinal = false;			// <E>	maintained by RTE

		public override void Initial(TsmHandler oHandler)
		{
			// Every concrete region must override this to enter its initial pseudostate.
			throw new TsmException(string.Format("9600: Region without Initial state @ {0}", this));
		}

		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			TsmProspect	prospect;
			// Once the region has reached its final state, it answers FINAL to every trigger until
			// Reset.
			if (mbFinal)
			{
				oHandler.Action = TsmHandlerAction.FINAL;
			}
			else
			{
				// A NOK prospect rejects the trigger without touching the current state.
				prospect = GetProspect(oHandler.Trigger.PortId, oHandler.Trigger.Command);
				switch (prospect)
				{
					case TsmProspect.NOK:
						oHandler.Action = TsmHandlerAction.NOK;
						return;
					case TsmProspect.ANY:
						// An ANY prospect steps aside when an enclosing level has already put OK
						// into the accumulated prospect.
						if ((oHandler.Prospect & TsmProspect.OK) != 0)
						{
							oHandler.Action = TsmHandlerAction.NOK;
							return;
						}
						break;
				}
				// The current state handles the trigger and runs its own action loop, and then
				// this region's loop runs the resulting transition with the region's
				// ExecuteTransition; mCurrentState must be set by then.
				mCurrentState.ExecuteTrigger(oHandler);
				mCurrentState.ExecuteHandler(oHandler);
				this.ExecuteHandler(oHandler);
				mbFinal = oHandler.Action == TsmHandlerAction.FINAL;
			}
		}
		public override void ExecuteTriggerless(TsmHandler oHandler)
		{}
		public override void AtExit(TsmHandler oHandler)
		{
		   // Only an active region exits its state and clears itself; an inactive one does
		   // nothing.
		   if (null != mCurrentState)
		   {
			   mCurrentState.AtExit(oHandler);
			   Reset();
		   }
		}
		public void Reset()
		{
			mCurrentState = null;
			mbFinal = false;
		}
		
		public override string TsmSnap()
		{
		   if (null == mCurrentState)
		   {
		       return "";
			}
		   else return mCurrentState.TsmSnap();
		
		}
		public override void TsmCheckVisit()
		{
		   int i;
		   
		   // Checks only the child states; a region's own bVisit is never reported.
		   for (i = 0; i < mNrStates; i++)
		   {
			   mStates[i].TsmCheckVisit();
		   }
		}
	}
	
	public class TsmCompound: TsmState
	{
		// <C> structure
		protected List<TsmRegion> mRegions = new List<TsmRegion>();	// general info

		public override void Initial(TsmHandler oHandler)
		{
			ExecuteRegions(oHandler, false);
		}
		
		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			TsmProspect prospect;
			prospect = GetProspect(oHandler.Trigger.PortId, oHandler.Trigger.Command);
			// OR-ing the prospect lets regions further down see what enclosing levels allowed,
			// which is what the ANY check in TsmRegion reads.
			oHandler.Prospect |= prospect;
			ExecuteTriggerRegions(oHandler);
			// Transitions inside regions take priority; the compound's own transitions are tried
			// only when no region took the trigger.
			if (!oHandler.bTaken)
			{
				ExecuteTriggerCompound(oHandler);
			}
		}
		private void ExecuteTriggerRegions(TsmHandler oHandler)
		{
			ExecuteRegions(oHandler, true);
		}

		/// <summary>
		/// Each region gets its own handler: in trigger mode it carries the owner, trigger and
		/// accumulated prospect, and in enter mode an ENTER action. Results are OR-ed into
		/// oHandlerAll, and only one region per step may produce a transition. E.g. region A
		/// returning TRANSITION 12 and region B returning OK give the caller TRANSITION 12, while
		/// two transitions throw 9610 or 9611.
		/// </summary>
		private void ExecuteRegions(TsmHandler oHandler, bool bTrigger)
		{
			TsmHandler oHandlerAll = new TsmHandler();
			TsmHandler oHandlerRegion;
			foreach (TsmRegion r in mRegions)
			{
				if (bTrigger)
				{
					oHandlerRegion = new TsmHandler(oHandler.Owner, oHandler.Trigger);
					oHandlerRegion.Prospect = oHandler.Prospect;
					r.ExecuteTrigger(oHandlerRegion);
				}
				else
				{
					oHandlerRegion = new TsmHandler(oHandler.Owner);
					oHandlerRegion.Action = TsmHandlerAction.ENTER;
					r.ExecuteHandler(oHandlerRegion);
				}
				switch (oHandlerRegion.Action)
				{
					case TsmHandlerAction.TRANSITION:
						// The test runs on the merged value before this region's action is OR-ed
						// in, so it catches a second transition.
						if ((oHandlerAll.Action & (TsmHandlerAction.TACTRANSITION | TsmHandlerAction.TRANSITION)) != 0)
						{
							throw new TsmException(string.Format("9610: Multiple region transitions @ {0}", this));
						}
						oHandlerAll.Index = oHandlerRegion.Index;
						break;
					case TsmHandlerAction.TACTRANSITION:
						if ((oHandlerAll.Action & (TsmHandlerAction.TACTRANSITION | TsmHandlerAction.TRANSITION)) != 0)
						{
							throw new TsmException(string.Format("9611: Multiple region transitions @ {0}", this));
						}
						oHandlerAll.Index = oHandlerRegion.Index;
						oHandlerAll.TacSubFsm = oHandlerRegion.TacSubFsm;
						break;
				}

				oHandlerAll.Action |= oHandlerRegion.Action;
				oHandlerAll.bTaken |= oHandlerRegion.bTaken;
			}
			HandlerTakeOver(oHandler, oHandlerAll);
			oHandler.bTaken |= oHandlerAll.bTaken;
		} // ExecuteRegions

		private void HandlerTakeOver(TsmHandler oHandler, TsmHandler hAll)
		{
			// Priority order: TACTRANSITION, TRANSITION, OK, GUARD; FINAL and NOK are then matched
			// by equality on the merged value rather than as bits.
			if ((hAll.Action & TsmHandlerAction.TACTRANSITION) != 0)
			{
				oHandler.Action = TsmHandlerAction.TACTRANSITION;
				oHandler.Index = hAll.Index;
				oHandler.TacSubFsm = hAll.TacSubFsm;
			}
			else
			if ((hAll.Action & TsmHandlerAction.TRANSITION) != 0)
			{
				oHandler.Action = TsmHandlerAction.TRANSITION;
				oHandler.Index = hAll.Index;
			}
			else
			if ((hAll.Action & TsmHandlerAction.OK) != 0)
			{
				oHandler.Action = TsmHandlerAction.OK;
			}
			else
			if ((hAll.Action & TsmHandlerAction.GUARD) != 0)
			{
				oHandler.Action = TsmHandlerAction.GUARD;
			}
			else
			if (hAll.Action == TsmHandlerAction.FINAL)
			{
				oHandler.Action = TsmHandlerAction.FINAL;
			}
			else
			if (hAll.Action == TsmHandlerAction.NOK)
			{
				oHandler.Action = TsmHandlerAction.NOK;
			}
			else
			if (hAll.Action == (TsmHandlerAction.NOK | TsmHandlerAction.OK))
			{	// prospect is 'any', in all triggered regions NOK and at least 1 OK
				//	raising a compound event for all other triggers
				oHandler.Action = TsmHandlerAction.NOK;
			}
			else
			{
				oHandler.Action = TsmHandlerAction.NOK;	// for debug purposes only
				throw new TsmException(string.Format("TismBUG, HandlerTakeOver action @ {0}", this));
			}
		}
		
		public virtual void ExecuteTriggerCompound(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.NOK;
		}
		public virtual void AtMyExit(TsmHandler oHandler)
		{}
		public void ExitRegions(TsmHandler oHandler)
		{
			foreach (TsmRegion r in mRegions)
			{
				r.AtExit(oHandler);
			}
		}
		/// <summary>
		/// Regions are left first, innermost states before the compound's own exit action.
		/// </summary>
		public override void AtExit(TsmHandler oHandler)
		{
			ExitRegions(oHandler);
			AtMyExit(oHandler);
		}
		
		/// <summary>
		/// A compound named C whose regions are in states X and Y gives "[C:|X|Y]"; an inactive
		/// region adds just "|".
		/// </summary>
		public override string TsmSnap()
		{
		   StringBuilder snap = new StringBuilder();
		   
		   snap.Append("[" + TsmName + ":");
		   foreach (TsmRegion r in mRegions)
		   {
			   snap.Append("|" + r.TsmSnap());
		   }
		   return snap.ToString() + "]";
		}
		
		public override void TsmCheckVisit()
		{
			foreach (TsmRegion r in mRegions)
			{
				r.TsmCheckVisit();
			}
		}
	} // TsmCompound

	//////// FSM part
	
	public class TsmFsm: TsmCompound
	{
		public void ExecuteTriggerFsm(TsmHandler oHandler)
		{
			ExecuteTrigger(oHandler);
			if (!oHandler.bTaken)
			{
				// Reports the trigger when neither a region nor the FSM's compound level took it;
				// the Action left by ExecuteTrigger is unchanged.
				TsmRecorder.UnhandledFunction(oHandler.Trigger.ToString() + " @ " + TsmName + " (" + ToString() + ")");
			}
		}
		
		public override void ExecuteTriggerless(TsmHandler oHandler)
		{
			// When an FSM reaches a triggerless point it answers QUIT, which a surrounding
			// TsmSubFsm passes to its own ExecuteTriggerless.
			oHandler.Action = TsmHandlerAction.QUIT;
		}
		
		public void TsmReset1(TsmHandler oHandler)
		{
			// TsmReset1 exits every active region; TsmReset2 then re-enters through Initial, so
			// the two are called in that order.
			AtExit(oHandler);
		}
		
		public void TsmReset2(TsmHandler oHandler)
		{
			Initial(oHandler);
		}

		public override  string TsmSnap()
		{
		   // The leading ':' marks an FSM in snapshots, e.g. ":[C:|X]".
		   return ":" + base.TsmSnap();
		}
	}

	public class TsmLeaf: TsmState
	{
		public override void Initial(TsmHandler oHandler)
		{
			// OK ends the ExecuteHandler loop once a leaf has been entered.
			oHandler.Action = TsmHandlerAction.OK;
		}
		
		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.NOK;
		}
	}

	public class TsmSubFsm: TsmState
	{
		protected TsmFsm oFsm;
		
		/// <summary>
		/// Works like a compound with a single nested oFsm, which must be assigned before use. The
		/// prospect is accumulated, then the nested FSM handles the trigger and runs its loop. If
		/// it ends FINAL or QUIT, this state's ExecuteTriggerless picks the way out; otherwise an
		/// untaken trigger falls to ExecuteTriggerSubFsm.
		/// </summary>
		public override void ExecuteTrigger(TsmHandler oHandler)
		{
			TsmProspect		prospect;
			
			prospect = GetProspect(oHandler.Trigger.PortId, oHandler.Trigger.Command);
			oHandler.Prospect |= prospect;
			oFsm.ExecuteTrigger(oHandler);
			oFsm.ExecuteHandler(oHandler); // fill the handler with an action
			
			if (oHandler.Action == TsmHandlerAction.FINAL)
			{	// any trigger causes the subfsm to execute the finally entered trigger-less state
				ExecuteTriggerless(oHandler);
			}
			else
			if (oHandler.Action == TsmHandlerAction.QUIT)
			{	// any trigger causes the subfsm to execute the finally entered trigger-less state (quit)
				ExecuteTriggerless(oHandler);
			}
			else
			if (!oHandler.bTaken)
			{
				ExecuteTriggerSubFsm(oHandler);
			}
		}
		public virtual void ExecuteTriggerSubFsm(TsmHandler oHandler)
		{
			oHandler.Action = TsmHandlerAction.NOK;
		}

		public override void Initial(TsmHandler oHandler)
		{
			// The nested FSM is entered through its own handler loop; if it finishes at once, the
			// triggerless step runs just as in ExecuteTrigger.
			oHandler.Action = TsmHandlerAction.ENTER;
			oFsm.ExecuteHandler(oHandler); // fill the context with an action
			if (oHandler.Action == TsmHandlerAction.FINAL)
			{
				ExecuteTriggerless(oHandler);
			}
			if (oHandler.Action == TsmHandlerAction.QUIT)
			{
				ExecuteTriggerless(oHandler);
			}
		}
		public virtual void AtMyExit(TsmHandler oHandler)
		{}

		public override void AtExit(TsmHandler oHandler)
		{
			// The nested FSM exits before this state's own exit action.
			oFsm.AtExit(oHandler);
			AtMyExit(oHandler);
		}	

		/// <summary>
		/// Installs Target2Source as the nested FSM and returns the previous one, swapping their
		/// parents. Both parents are read before either is overwritten, so the old FSM takes the
		/// new one's former parent and the new one takes this state's slot.
		/// </summary>
		public TsmFsm SwapFsms(TsmFsm Target2Source)

		{
			// helper for sfa
			TsmFsm oPrevFsm;
			TsmBase oHelp;
			
			oPrevFsm = this.oFsm;
			oHelp = oFsm.TsmParent;
			oFsm = Target2Source;
			oPrevFsm.TsmParent = Target2Source.TsmParent;
			oFsm.TsmParent = oHelp;
	
			return oPrevFsm;
		}
		
		public override string TsmSnap()
		{
		   // E.g. a sub-FSM state S whose FSM snapshot is ":[F:|X]" gives "S+:[F:|X]".
		   return TsmName + "+" + oFsm.TsmSnap();
		}
		
		public override void TsmCheckVisit()
		{
			oFsm.TsmCheckVisit();
		}
	} // TsmSubFsm
}
