/*
 * Tests that a verification run reports each kind of fault (unhandled function, rendezvous errors,
 * queue overflow, cycle, unreachable state and transition) and reports none for a sound model.
 * Each test builds a TestSystem with one server machine and mock machines, wires transitions with
 * On(state, port, trigger, next state, optional handler), and calls Run. It then checks the static
 * counters on TsmRecorder and TsmSupervisor and the text of the log. Numbers after a mock state's
 * name are the natives that state offers, and a native's handler is what first drives calls into
 * the server.
 */
using System;
using System.Linq;
using TsmRTE;
using Xunit;

namespace Airco.Tests
{
    /// <summary>
    /// Each fault the verification reports, on a small model that has that one fault.
    /// </summary>
    public class VerifyTests
    {
        [Fact]
        public void TriggerThatNoStateTakesIsAnUnhandledFunction()
        {
            // The server's only state, Idle, has no transition at all, so trigger 2 sent by the Ui
            // has nothing to take it.
            TestSystem oSys = new TestSystem();
            Server oServer = oSys.Server("Server");
            oServer.Machine.State("Idle");
            Machine oUi = oSys.Mock("Ui");
            TsmPort oPort = oServer.AsyncPort();
            oUi.On(oUi.State("A", 1), TsmClass.NativePortId, 1, oUi.State("B"), h => oUi.Call(oPort, 2));

            oSys.Run();

            Assert.Equal(1, TsmRecorder.NumberOfUnhandledFunctions);
            // The report starts at its marker and names the native transition that made the call,
            // the call's path from caller to server instance, and the server's state at that
            // moment.
            string sReport = oSys.Log.Substring(oSys.Log.IndexOf("**** UNHANDLED FUNCTION"));
            Assert.Contains("NaTr: Ui:A=>B", sReport);
            Assert.Contains("Call: Cmd2 @ ( Sys > Ui ) -> ( Sys > Server > InsServer )", sReport);
            Assert.Contains("{InsServer/:[Fsm:|Idle]}", sReport);
            // The sequence output is compared with bare line feeds, so carriage returns are
            // removed first to match on either line ending.
            Assert.Contains("\nX,**** UNHANDLED FUNCTION", oSys.Seq.Replace("\r", ""));
        }

        /// <summary>
        /// Builds a model whose server stays in Idle on trigger 1 and runs aHandler there, while
        /// the Ui's native 1 sends trigger 1 through a sync or async port. It returns the system
        /// after Run so the caller can read its log.
        /// </summary>
        private static TestSystem Rendezvous(bool bSync, Action<TsmHandler> aHandler)
        {
            TestSystem oSys = new TestSystem();
            Server oServer = oSys.Server("Server");
            Leaf oIdle = oServer.Machine.State("Idle");
            oServer.Machine.On(oIdle, 1, 1, oIdle, aHandler);
            Machine oUi = oSys.Mock("Ui");
            TsmPort oPort = bSync ? oServer.SyncPort() : oServer.AsyncPort();
            oUi.On(oUi.State("A", 1), TsmClass.NativePortId, 1, oUi.State("B"), h => oUi.Call(oPort, 1));
            return oSys.Run();
        }

        [Fact]
        public void EachRendezvousFaultIsOneSyncReturnError()
        {
            // A sync call whose handler never calls Ready is left unanswered. Each assertion
            // expects 1, so each Run starts the counters afresh.
            Assert.Contains("RENDEZ-VOUS NOT ANSWERED", Rendezvous(true, h => { }).Log);
            Assert.Equal(1, TsmRecorder.NumberOfSyncReturnErrors);

            // The first Ready answers the sync call and the second finds nothing waiting.
            Assert.Contains("**** RENDEZ-VOUS READY", Rendezvous(true, h => { h.Trigger.Ready(); h.Trigger.Ready(); }).Log);
            Assert.Equal(1, TsmRecorder.NumberOfSyncReturnErrors);

            // On an async port no caller waits, so any Ready is reported.
            Assert.Contains("**** RENDEZ-VOUS IDLE", Rendezvous(false, h => h.Trigger.Ready()).Log);
            Assert.Equal(1, TsmRecorder.NumberOfSyncReturnErrors);
        }

        /// <summary>
        /// The user's Off waits on its callback thread while the controller stops the sensor; the
        /// sensor's native sends CbStopped, whose handler answers the Off.
        /// </summary>
        [Fact]
        public void RendezvousAnsweredByALaterMessagePasses()
        {
            // Chain traced: Ui native 1 calls Airco synchronously; On to Stopping calls the
            // Sensor; Run to Halting offers native 2; that native calls Airco asynchronously with
            // trigger 2; Stopping to Off calls Ready, which answers the waiting Ui call.
            TestSystem oSys = new TestSystem();
            Server oServer = oSys.Server("Airco");
            Machine oAirco = oServer.Machine;
            Machine oSensor = oSys.Mock("Sensor");
            Machine oUi = oSys.Mock("Ui");
            // This port targets the Sensor mock directly, so Airco's call reaches the mock's
            // trigger 1.
            TsmPort oToSensor = new TsmPSPort { Target = oSensor };
            TsmPort oCallback = oServer.AsyncPort();
            TsmPort oToAirco = oServer.SyncPort();

            Leaf oOn = oAirco.State("On");
            Leaf oStopping = oAirco.State("Stopping");
            oAirco.On(oOn, 1, 1, oStopping, h => oAirco.Call(oToSensor, 1));
            oAirco.On(oStopping, 1, 2, oAirco.State("Off"), h => h.Trigger.Ready());
            Leaf oRun = oSensor.State("Run");
            Leaf oHalting = oSensor.State("Halting", 2);
            oSensor.On(oRun, 1, 1, oHalting);
            oSensor.On(oHalting, TsmClass.NativePortId, 2, oRun, h => oSensor.Call(oCallback, 2));
            oUi.On(oUi.State("UiOn", 1), TsmClass.NativePortId, 1, oUi.State("UiOff"), h => oUi.Call(oToAirco, 1));

            oSys.Run();

            Assert.Equal(0, TsmRecorder.NumberOfSyncReturnErrors);
            Assert.Equal(0, TsmRecorder.NumberOfUnhandledFunctions);
            Assert.Equal(0, TsmRecorder.NumberOfUnvisitedStates);
        }

        [Fact]
        public void QueueFilledPastItsCapacityOverflowsAndDropsTheEnvelope()
        {
            TestSystem oSys = new TestSystem();
            Server oServer = oSys.Server("Server");
            Leaf oIdle = oServer.Machine.State("Idle");
            oServer.Machine.On(oIdle, 1, 1, oIdle);
            Machine oUi = oSys.Mock("Ui");
            TsmPort oPort = oServer.AsyncPort();
            // The chain holds Capacity + 1 states after Send0, each offering native 1 that posts
            // trigger 1. For example, a capacity of 4 gives Send0 to Send5 and five posts, one
            // more than the server queue holds.
            Leaf oSend = oUi.State("Send0", 1);
            for (int i = 1; i <= TsmIntQueue.Capacity + 1; i++)
            {
                Leaf oNext = oUi.State("Send" + i, 1);
                oUi.On(oSend, TsmClass.NativePortId, 1, oNext, h => oUi.Call(oPort, 1));
                oSend = oNext;
            }
            // Declared outside the lambda so the queue filled inside Run can be read after it.
            TsmIntQueue oQueue = null;
            TsmEnvelope[] aEnvelopes = Enumerable.Range(0, TsmIntQueue.Capacity + 1)
                .Select(i => new TsmEnvelope(new TsmTrigger(i), oServer.Machine)).ToArray();

            // Inside the run, Execute drives the model first and must give exactly one overflow. A
            // fresh queue is then filled by hand with Capacity + 1 envelopes to cause the second.
            oSys.Run(() =>
            {
                oSys.Execute();
                Assert.Equal(1, TsmRecorder.NumberOfQueueOverflows);
                oQueue = new TsmIntQueue("Queue");
                foreach (TsmEnvelope oEnvelope in aEnvelopes)
                {
                    oQueue.Put(oEnvelope);
                }
            });

            Assert.Contains("**** QUEUE OVERFLOW", oSys.Log);
            Assert.Equal(2, TsmRecorder.NumberOfQueueOverflows);
            // Select calls Get once per envelope, Capacity + 1 times. The first Capacity calls
            // return the stored envelopes in order and the last returns null, because the extra
            // envelope was dropped.
            Assert.Equal(aEnvelopes.Take(TsmIntQueue.Capacity).Concat(new TsmEnvelope[] { null }), aEnvelopes.Select(e => oQueue.Get()));
        }

        [Fact]
        public void ModelThatLoopsByItselfIsOneCycle()
        {
            TestSystem oSys = new TestSystem();
            Server oServer = oSys.Server("Server");
            Machine oMachine = oServer.Machine;
            Leaf oIdle = oMachine.State("Idle");
            TsmPort oSelf = oServer.AsyncPort();
            // Each trigger 1 in Idle posts trigger 1 to the server itself, so after the Ui's one
            // call the model keeps running with no further native.
            oMachine.On(oIdle, 1, 1, oIdle, h => oMachine.Call(oSelf, 1));
            Machine oUi = oSys.Mock("Ui");
            TsmPort oPort = oServer.AsyncPort();
            oUi.On(oUi.State("A", 1), TsmClass.NativePortId, 1, oUi.State("B"), h => oUi.Call(oPort, 1));

            string sLog = oSys.Run().Log;

            Assert.Equal(1, TsmSupervisor.NumberOfCycles);
            // Expected layout: a CYCLE marker, then the path into the loop, which holds the Ui
            // call; then the start-of-cycle section, which holds the server's self call; then
            // Classes and Scenario. Each search starts at the previous hit to enforce that order.
            int iCycle = sLog.IndexOf("**** CYCLE");
            int iStart = sLog.IndexOf("=== start of cycle ===", iCycle);
            int iClasses = sLog.IndexOf("Classes:", iStart);
            Assert.True(iCycle >= 0 && iStart > iCycle && iClasses > iStart && sLog.IndexOf("Scenario:", iClasses) > iClasses);
            // Searching past the first marker shows the loop is reported only once.
            Assert.Equal(-1, sLog.IndexOf("**** CYCLE", iCycle + 1));
            Assert.Contains("Call: Cmd1 @ ( Sys > Ui )", sLog.Substring(iCycle, iStart - iCycle));
            Assert.Contains("Call: Cmd1 @ ( Sys > Server > InsServer )", sLog.Substring(iStart, iClasses - iStart));
        }

        [Fact]
        public void LoopDrivenByAMockIsNoCycle()
        {
            TestSystem oSys = new TestSystem();
            Server oServer = oSys.Server("Airco");
            Machine oAirco = oServer.Machine;
            Leaf oStandby = oAirco.State("Standby");
            Leaf oActive = oAirco.State("Active");
            // Airco flips between Standby and Active, answering each sync call. Each flip needs a
            // fresh Ui native, so the loop is never counted as a cycle and every transition gets
            // visited.
            oAirco.On(oStandby, 1, 1, oActive, h => h.Trigger.Ready());
            oAirco.On(oActive, 1, 2, oStandby, h => h.Trigger.Ready());
            Machine oUi = oSys.Mock("Ui");
            Leaf oOff = oUi.State("Off", 1);
            Leaf oOn = oUi.State("On", 2);
            TsmPort oPort = oServer.SyncPort();
            oUi.On(oOff, TsmClass.NativePortId, 1, oOn, h => oUi.Call(oPort, 1));
            oUi.On(oOn, TsmClass.NativePortId, 2, oOff, h => oUi.Call(oPort, 2));

            oSys.Run();

            Assert.Equal(0, TsmSupervisor.NumberOfCycles);
            Assert.Equal(0, TsmRecorder.NumberOfUnvisitedTransitions);
        }

        /// <summary>
        /// Both branches of the choice lead to the same state, from which the user has two natives:
        /// the second branch ends its scenario there, so the model has 6 scenarios and 5 states.
        /// </summary>
        [Fact]
        public void BothBranchesOfAChoiceAreExploredAndAReachedStateIsNotExploredAgain()
        {
            TestSystem oSys = new TestSystem();
            Server oServer = oSys.Server("Server");
            Machine oMachine = oServer.Machine;
            Leaf oA = oMachine.State("A");
            Leaf oB = oMachine.State("B");
            // The same transition is added twice, which gives two branches of one choice rather
            // than replacing the first.
            oMachine.On(oA, 1, 1, oB);
            oMachine.On(oA, 1, 1, oB);
            Machine oUi = oSys.Mock("Ui");
            Leaf oIdle = oUi.State("Idle", 1);
            Leaf oMid = oUi.State("Mid", 2, 3);
            Leaf oDone = oUi.State("Done");
            TsmPort oPort = oServer.AsyncPort();
            oUi.On(oIdle, TsmClass.NativePortId, 1, oMid, h => oUi.Call(oPort, 1));
            oUi.On(oMid, TsmClass.NativePortId, 2, oDone);
            oUi.On(oMid, TsmClass.NativePortId, 3, oDone);

            oSys.Run();

            Assert.Equal(0, TsmRecorder.NumberOfUnvisitedTransitions);
            Assert.Equal(6, TsmSupervisor.NumberOfScenarios);
            Assert.Equal(5, TsmSupervisor.NumberOfStates);
        }

        [Fact]
        public void UnreachableStateAndTransitionAreEachLoggedOnce()
        {
            TestSystem oSys = new TestSystem();
            Machine oMachine = oSys.Server("Server").Machine;
            Leaf oIdle = oMachine.State("Idle");
            // Lost has no incoming transition, so neither Lost nor its transition to Idle is ever
            // reached.
            oMachine.On(oMachine.State("Lost"), 1, 1, oIdle);

            string sLog = oSys.Run().Log;

            // Splitting into lines and asserting a single match makes sure each unreachable item
            // is listed once rather than repeated.
            Assert.Single(sLog.Split('\n'), s => s.StartsWith("Unvisited state:"));
            Assert.Contains("Unvisited state: ( Sys > Server > InsServer > Fsm >> Lost )", sLog);
            Assert.Single(sLog.Split('\n'), s => s.StartsWith("Unvisited transition:"));
            Assert.Contains("Unvisited transition: InsServer:Lost=>Idle#0", sLog);
            // The summary line carries the same totals as the individual entries.
            Assert.Contains("unvisited states: 1, unvisited transitions: 1", sLog);
        }
    }
}
