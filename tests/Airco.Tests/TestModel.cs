using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TsmRTE;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Airco.Tests
{
    /// <summary>
    /// Small flat state machines built from the TsmRTE base classes the way the generated model
    /// builds its own: a class owns an FSM with one region of leaf states, an active component owns
    /// a thread, and mocks are passive classes with natives.
    /// </summary>
    public class Tr
    {
        public Leaf To;
        public int Port;
        public int Command;
        public Action<TsmHandler> Act;
        public TsmTransition Info;
    }

    public class Leaf : TsmLeaf
    {
        private int[] mNatives;
        public List<Tr> Out = new List<Tr>();

        public Leaf(TsmBase oParent, string sName, int[] aNatives)
        {
            TsmParent = oParent;
            TsmName = sName;
            mNatives = aNatives;
        }

        public override void AtEntry(TsmHandler oHandler)
        {
            bVisit = true;
            TsmSupervisor.NativeEntry(oHandler.Owner, mNatives);
        }

        public override void AtExit(TsmHandler oHandler)
        {
            TsmSupervisor.NativeExit(oHandler.Owner, mNatives);
        }

        /// <summary>
        /// Several transitions on one trigger make a choice, asked of the supervisor in order.
        /// </summary>
        public override void ExecuteTrigger(TsmHandler oHandler)
        {
            List<Tr> aTr = Out.Where(t => t.Port == oHandler.Trigger.PortId && t.Command == oHandler.Trigger.Command).ToList();
            Tr oTr = aTr.Where((t, i) => aTr.Count == 1 || TsmSupervisor.ChoiceOK(aTr.Count, i + 1, t.Info.FromTo)).FirstOrDefault();
            if (null == oTr)
            {
                oHandler.Action = TsmHandlerAction.NOK;
                return;
            }
            if (oTr.Port == TsmClass.NativePortId)
            {
                TsmRecorder.AddNative(oTr.Info.FromTo);
            }
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = oTr.Info.Unr;
            oHandler.bTaken = true;
            oTr.Info.bVisit = true;
        }

        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            AtExit(oHandler);
            return true;
        }

        public void Add(Tr oTr)
        {
            Out.Add(oTr);
            mTransitions = Out.Select(t => t.Info).ToArray();
            mNrTransitions = Out.Count;
        }
    }

    public class Region : TsmRegion
    {
        public List<Tr> All = new List<Tr>();

        public Region(TsmBase oParent)
        {
            TsmParent = oParent;
            mStates = new TsmState[0];
        }

        public void Add(Leaf oLeaf)
        {
            mStates = mStates.Concat(new TsmState[] { oLeaf }).ToArray();
            mNrStates = mStates.Length;
        }

        public override void Initial(TsmHandler oHandler)
        {
            mbFinal = false;
            mCurrentState = mStates[0];
            mCurrentState.AtEntry(oHandler);
            mCurrentState.Initial(oHandler);
        }

        public override TsmProspect GetProspect(int PortId, int Command)
        {
            return TsmProspect.OK;
        }

        /// <summary>
        /// The source state has exited; the action runs, then the target is entered.
        /// </summary>
        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            Tr oTr = All[oHandler.Index];
            if (null != oTr.Act)
            {
                oTr.Act(oHandler);
            }
            mCurrentState = oTr.To;
            oTr.To.AtEntry(oHandler);
            oTr.To.Initial(oHandler);
            return false;
        }
    }

    public class Fsm : TsmFsm
    {
        public Region Region;

        public Fsm(TsmBase oParent)
        {
            TsmParent = oParent;
            TsmName = "Fsm";
            Region = new Region(this);
            mRegions.Add(Region);
        }
    }

    public class Machine : TsmClass
    {
        private Fsm mFsm;

        public Machine(TsmBase oParent, string sName, bool bMock)
        {
            TsmParent = oParent;
            TsmName = sName;
            IsMock = bMock;
            mFsm = new Fsm(this);
            oFsms = new TsmFsm[] { mFsm };
        }

        /// <summary>
        /// The first state made is the initial one; natives are offered while the state is current.
        /// </summary>
        public Leaf State(string sName, params int[] aNatives)
        {
            Leaf oLeaf = new Leaf(mFsm.Region, sName, aNatives);
            mFsm.Region.Add(oLeaf);
            return oLeaf;
        }

        /// <summary>
        /// Port TsmClass.NativePortId takes a native, port 1 a call.
        /// </summary>
        public void On(Leaf oFrom, int iPort, int iCommand, Leaf oTo, Action<TsmHandler> aAct = null)
        {
            Tr oTr = new Tr { To = oTo, Port = iPort, Command = iCommand, Act = aAct };
            oTr.Info = new TsmTransition(mFsm.Region.All.Count, TsmName + ":" + oFrom.TsmName + "=>" + oTo.TsmName + "#" + mFsm.Region.All.Count);
            mFsm.Region.All.Add(oTr);
            oFrom.Add(oTr);
        }

        /// <summary>
        /// A call to command iCommand on port 1 of the port's target, recorded as the generated
        /// interface ports record it.
        /// </summary>
        public void Call(TsmPort oPort, int iCommand)
        {
            TsmTrigger oTrigger = new TsmTrigger(iCommand);
            oTrigger.PortId = 1;
            TsmRecorder.AddCall("Cmd" + iCommand, this, oPort);
            oPort.Handle(oTrigger);
        }

        public override void ExecuteTrigger(TsmTrigger oTrigger)
        {
            SnapCall = oTrigger.Snap();
            TsmHandler oHandler = new TsmHandler(this, oTrigger);
            mFsm.ExecuteTriggerFsm(oHandler);
            SnapCall = "";
            SnapState = null;
        }

        public override void TsmPrepare(object oObject)
        {
            TsmHandler oHandler = new TsmHandler(this);
            oHandler.Action = TsmHandlerAction.ENTER;
            mFsm.ExecuteHandler(oHandler);
        }
    }

    /// <summary>
    /// An active component with one machine on its own thread.
    /// </summary>
    public class Server : TsmAComponent
    {
        public Machine Machine;

        public Server(TsmBase oParent, string sName)
        {
            TsmParent = oParent;
            TsmName = sName;
            Machine = new Machine(this, "Ins" + sName, false);
            mNrClasses = 1;
            mClasses = new TsmClass[] { Machine };
        }

        public TsmPort SyncPort()
        {
            return new TsmASPort { Target = Machine, Thread = Thread };
        }

        public TsmPort AsyncPort()
        {
            return new TsmACPort { Target = Machine, Thread = Thread };
        }
    }

    public class TestSystem : TsmExecComponent
    {
        public string Log;
        public string Seq;

        public TestSystem()
        {
            TsmName = "Sys";
            mClasses = new TsmClass[0];
            mComponents = new TsmComponent[0];
        }

        public Machine Mock(string sName)
        {
            Machine oMock = new Machine(this, sName, true);
            mClasses = mClasses.Concat(new TsmClass[] { oMock }).ToArray();
            mNrClasses = mClasses.Length;
            return oMock;
        }

        public Server Server(string sName)
        {
            Server oServer = new Server(this, sName);
            mComponents = mComponents.Concat(new TsmComponent[] { oServer }).ToArray();
            mNrComponents = mComponents.Length;
            return oServer;
        }

        /// <summary>
        /// Activate, Execute and Deactivate as Main does, in a folder of its own; keeps the files.
        /// aExecute, when given, runs in place of Execute.
        /// </summary>
        public TestSystem Run(Action aExecute = null)
        {
            string sOld = Environment.CurrentDirectory;
            Environment.CurrentDirectory = TestFolder.Make();
            try
            {
                Activate();
                (aExecute ?? Execute)();
                Deactivate();
                Log = File.ReadAllText("TismLog_0001.txt");
                Seq = File.ReadAllText("TismSeq_0001.txt");
            }
            finally
            {
                Environment.CurrentDirectory = sOld;
            }
            return this;
        }
    }

    public static class TestFolder
    {
        public static string Make()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "airco-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            return sDir;
        }
    }
}
