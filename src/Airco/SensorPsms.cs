/*
 * Builds the client and server state machines of the sensor protocol out of nested TsmRTE state
 * objects, each carrying a table of numbered transitions with readable paths. A state's
 * ExecuteTrigger turns a port command or a native command into a transition request by setting the
 * handler's Action to TRANSITION, its Index, bTaken and the transition's visit flag. The source
 * state, the owning region and the target state each handle that same index in ExecuteTransition:
 * the source returns true, running AtExit where it has one; the region switches mCurrentState and
 * passes the handler on; the target runs AtEntry and then Initial. GetProspect reports, by port id
 * and command, whether a trigger can be taken, and each region lists the union of its states'
 * commands. The client class sets up its ports in TsmInitialise and TsmConnect, and TsmPrepare
 * enters its state machine.
 */
using System;
using TsmRTE;

namespace Airco
{
	/// <summary>
	/// Region of the client machine with two states, Ini_0078_0079 at slot 0 and Com_0078_0080 at
	/// slot 1; transition 0101 moves it to Com_0078_0080.
	/// </summary>
	public class Reg_0077_0078 : TsmRegion
	{
						private Ini_0078_0079 oIni_0078_0079;
						private Com_0078_0080 oCom_0078_0080;
		public Reg_0077_0078(TsmBase oParent)
		{


		TsmName = "";
		TsmParent = oParent; 
		oIni_0078_0079 = new Ini_0078_0079(this);
		oCom_0078_0080 = new Com_0078_0080(this);

		// The array is sized from mNrStates, so the count must match the assignments below; adding
		// a state without raising it makes the next index assignment go out of range.
		mNrStates = 2;
		mStates = new TsmState[mNrStates];

		mStates[0] = oIni_0078_0079; 
		mStates[1] = oCom_0078_0080; }

		public override void Initial(TsmHandler oHandler)
		{
		// Resets mbFinal before entry, then sends ENTER to the initial state; mCurrentState is not
		// set here but only in the Tra_ methods.
		mbFinal = false;

		oHandler.Action = TsmHandlerAction.ENTER;
		oIni_0078_0079.ExecuteHandler(oHandler); }

		/// <summary>
		/// Switches the current state and passes on the same handler, so the new state receives
		/// index 0101 unchanged.
		/// </summary>
		public void Tra_0078_0101(TsmHandler oHandler)
		{

		mCurrentState = oCom_0078_0080;
		mCurrentState.ExecuteHandler(oHandler); }




		/// <summary>
		/// Returns OK only for native commands 98, 96, 90 and 92, and for commands 10, 11 and 12 on
		/// port 76, the id that TsmInitialise gives the client's provided port. Any other pair
		/// returns NOK.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{

		switch(PortId)
		{
			case TsmClass.NativePortId:
			switch(Command)
			{
				case 98: 
					return TsmProspect.OK;
				case 96: 
					return TsmProspect.OK;
				case 90: 
					return TsmProspect.OK;
				case 92: 
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 

			case 76: 
			switch(Command)
			{
				case 10: 
					return TsmProspect.OK;
				case 11: 
					return TsmProspect.OK;
				case 12: 
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			default: 
			return TsmProspect.NOK;
			} 

		return TsmProspect.NOK; }


		/// <summary>
		/// The only index this region knows is 0101, and any other index throws TsmException naming
		/// it. bExecuted is never set, so the method returns false even after handling 0101.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{

			case 0101:
			Tra_0078_0101(oHandler);
			break;
				

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}
	}

	/// <summary>
	/// Top-level client machine named SensorClientPsm, with Reg_0077_0078 as its only region and no
	/// transitions of its own.
	/// </summary>
	public class Fsm_0075_0077 : TsmFsm
	{
						private Reg_0077_0078 oReg_0077_0078;
		public Fsm_0075_0077(TsmBase oParent)
		{


		TsmName = "SensorClientPsm";
		TsmParent = oParent; 
		oReg_0077_0078 = new Reg_0077_0078(this);

		mRegions.Add(oReg_0077_0078); 

		mNrTransitions = 0; }

		public override void AtEntry(TsmHandler oHandler)
		{
		// Entry only sets the visited flag and runs no action.
		bVisit = true; }
	}

	/// <summary>
	/// Client side of the sensor protocol. Triggers enter through ExecuteTrigger and are routed
	/// into the single SensorClientPsm machine, while requests go out through the required Port.
	/// </summary>
	public class Cla_0074_0075 : TsmProtocolClass
	{
						private Fsm_0075_0077 oFsm_0075_0077; 

		// Declarations for the client side of the SensorProtocol protocol.
		private TsmIPort_ISensor Port;
		/// <summary>
		/// Provided interface that GetProvidedInterface hands out under the name "Port";
		/// TsmInitialise gives it its port id and its messager.
		/// </summary>
		private TsmIPort_ICbSensor TsmPI__Port;
		/// <summary>
		/// Messager shared with TsmPI__Port; TsmConnect points it back at this instance and at the
		/// queue supplied by the runtime.
		/// </summary>
		private TsmPCPort mPCMessager;
		/// <summary>
		/// Value sent with both SignalAbove and SignalBelow; no code in this class changes it from
		/// 21.
		/// </summary>
		private int Target = 21;

		public Cla_0074_0075(TsmBase oParent, string sInstanceName)
		{

		//---------------------------------------------------------
		// Generated code to intialise the client side of the protocol.

		TsmName = sInstanceName;
		TsmParent = oParent; 
		oFsm_0075_0077 = new Fsm_0075_0077(this);

		TsmPI__Port = new TsmIPort_ICbSensor(this);
		mPCMessager = new TsmPCPort();

		// oFsms holds exactly this one machine, while ExecuteTrigger and TsmPrepare reach it
		// through oFsm_0075_0077 directly.
		oFsms = new TsmFsm[1];
		oFsms[0] = oFsm_0075_0077;

		// End of generated code.
		//-----------------------------------------------------------

		 }

		/// <summary>
		/// Only the name "Port" is recognised; any other name throws TsmException with that name in
		/// the message.
		/// </summary>
		public override TsmInterfacePort GetProvidedInterface(string sPortName)
		{

		// Generated code.
		switch(sPortName)
		{
			case "Port": return TsmPI__Port;

			default: 
				string sMessage = "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > SensorProtocol > SensorClient )";
				throw new TsmException(sMessage);
		}
		
		}


		public override void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
		{

		// Generated code.
		switch(sPortName)
		{
			case "Port": 
				// The cast throws InvalidCastException if the supplied interface is not a
				// TsmIPort_ISensor. Port is assigned nowhere else, so it stays null until this
				// case has run.
				Port = (TsmIPort_ISensor) oProvidedInterface;
				Port.Source = this;
				break;

			default: 
				string sMessage = "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > SensorProtocol > SensorClient )";
				throw new TsmException(sMessage);
		}
		}


		public override void ExecuteTrigger(TsmTrigger oTrigger)
		{

		// Keeps a snapshot of the trigger in SnapCall for this one trigger. A fresh handler is
		// built for each trigger, so no handler carries state from one call to the next.
		SnapCall = oTrigger.Snap();

		TsmHandler oHandler = new TsmHandler(this, oTrigger);
		oFsm_0075_0077.ExecuteTriggerFsm(oHandler);

		// Both snapshot fields are cleared only if the machine returns normally; an exception from
		// ExecuteTriggerFsm skips this line and leaves them set.
		SnapCall = ""; SnapState = null; }

		/// <summary>
		/// Function_1049 to Function_1052 forward requests on the required Port: GetTemperature,
		/// Stop, and SignalAbove or SignalBelow with Target, which is 21. Each one dereferences
		/// Port, so SetRequiredInterface("Port", ...) must have run first.
		/// </summary>
		public void Function_1049(TsmHandler oHandler)
		{
		Port.GetTemperature(); }

		public void Function_1050(TsmHandler oHandler)
		{
		Port.Stop(); }

		public void Function_1051(TsmHandler oHandler)
		{
		Port.SignalAbove(Target); }

		public void Function_1052(TsmHandler oHandler)
		{
		Port.SignalBelow(Target); }


		public override void TsmInitialise(object oObject)
		{
		// Port id 76 is the same id that Reg_0077_0078.GetProspect accepts commands 10 to 12 on,
		// and the messager is shared so that the port and this class use one queue target.
		TsmPI__Port.PortId = 76; 
		TsmPI__Port.Messager = mPCMessager; }

		public override void TsmConnect(object oObject)
		{
		mPCMessager.Target = this;
		// The object must be a TsmIntQueue, or the cast throws InvalidCastException.
		mPCMessager.IntQueue = (TsmIntQueue) oObject; }

		public override void TsmPrepare(object oObject)
		{
		// The handler is built without a trigger and carries ENTER, so the first entry into the
		// machine happens with no incoming command.
		TsmHandler oHandler = new TsmHandler(this);
		oHandler.Action = TsmHandlerAction.ENTER;
		oFsm_0075_0077.ExecuteHandler(oHandler); }
	}


	/// <summary>
	/// Initial pseudo state of SensorServerPsm; its only transition, 0133, leads to Outer.
	/// </summary>
	public class Ini_0105_0106 : TsmPseudo
	{
		public Ini_0105_0106(TsmBase oParent)
		{


		TsmName = "InitialState";
		TsmParent = oParent; 

		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition(0133, "( SensorServerPsm >> InitialState ) => ( SensorServerPsm >> Outer )"); }

		public override void Initial(TsmHandler oHandler)
		{

		// The pseudo state does not settle. It requests its single transition at once by setting
		// TRANSITION with index 0133 and marking that transition as visited.
		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 0133;
		mTransitions[0].bVisit = true; }

		public override void AtEntry(TsmHandler oHandler)
		{
		bVisit = true; }

		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{

			// Leaving a pseudo state needs no exit work, so as the source it only returns true.
			case 0133: //( SensorServerPsm >> InitialState ) => ( SensorServerPsm >> Outer )
			bExecuted = true;
			break;
				

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}

	}

	/// <summary>
	/// Initial pseudo state inside Outer. Its transition 0122 enters Inner and is also handled
	/// under 0122 by Reg_0107_0108 and by Com_0108_0110.
	/// </summary>
	public class Ini_0108_0109 : TsmPseudo
	{
		public Ini_0108_0109(TsmBase oParent)
		{


		TsmName = "InitialState";
		TsmParent = oParent; 

		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition(0122, "( SensorServerPsm >> Outer >> InitialState ) => ( SensorServerPsm >> Outer >> Inner )"); }

		public override void Initial(TsmHandler oHandler)
		{

		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 0122;
		mTransitions[0].bVisit = true; }

		public override void AtEntry(TsmHandler oHandler)
		{
		bVisit = true; }

		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{

			case 0122: //( SensorServerPsm >> Outer >> InitialState ) => ( SensorServerPsm >> Outer >> Inner )
			bExecuted = true;
			break;
				

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}

	}

	/// <summary>
	/// Initial pseudo state inside Inner. Transition 0116 makes Idle current through Reg_0110_0111,
	/// and Idle is then entered.
	/// </summary>
	public class Ini_0111_0112 : TsmPseudo
	{
		public Ini_0111_0112(TsmBase oParent)
		{


		TsmName = "InitialState";
		TsmParent = oParent; 

		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition(0116, "( SensorServerPsm >> Outer >> Inner >> InitialState ) => ( SensorServerPsm >> Outer >> Inner >> Idle )"); }

		public override void Initial(TsmHandler oHandler)
		{

		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 0116;
		mTransitions[0].bVisit = true; }

		public override void AtEntry(TsmHandler oHandler)
		{
		bVisit = true; }

		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{

			case 0116: //( SensorServerPsm >> Outer >> Inner >> InitialState ) => ( SensorServerPsm >> Outer >> Inner >> Idle )
			bExecuted = true;
			break;
				

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}

	}


	/// <summary>
	/// Idle leaf inside Inner. It waits for SignalAbove or SignalBelow on port 103 and is entered
	/// from InitialState, SenseAbove and SenseBelow.
	/// </summary>
	public class Lea_0111_0113 : TsmLeaf
	{
		public Lea_0111_0113(TsmBase oParent)
		{


		TsmName = "Idle";
		TsmParent = oParent; 

		mNrTransitions = 2;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition(0117, "( SensorServerPsm >> Outer >> Inner >> Idle ) => ( SensorServerPsm >> Outer >> Inner >> SenseAbove ) : SignalAbove");
		mTransitions[1] = new TsmTransition(0119, "( SensorServerPsm >> Outer >> Inner >> Idle ) => ( SensorServerPsm >> Outer >> Inner >> SenseBelow ) : SignalBelow"); }

		/// <summary>
		/// Tra_0111_0116, Tra_0111_0118 and Tra_0111_0120 are the three ways into Idle. Each runs
		/// AtEntry, which marks the state visited, and then Initial, which settles the handler with
		/// OK.
		/// </summary>
		public void Tra_0111_0116(TsmHandler oHandler)
		{
		AtEntry(oHandler);
		Initial(oHandler); }

		public override void Initial(TsmHandler oHandler)
		{

		//( SensorServerPsm >> Outer >> Inner >> Idle )
		oHandler.Action = TsmHandlerAction.OK; }

		public void Tra_0111_0118(TsmHandler oHandler)
		{
		AtEntry(oHandler);
		Initial(oHandler); }

		public void Tra_0111_0120(TsmHandler oHandler)
		{
		AtEntry(oHandler);
		Initial(oHandler); }



		/// <summary>
		/// Trace for SignalAbove: port 103 with command 14 reaches this method through
		/// ExecuteTrigger, which sets index 0117. Idle's ExecuteTransition returns true for 0117,
		/// Reg_0110_0111.Tra_0111_0117 makes SenseAbove current, and SenseAbove's Tra_0111_0117
		/// runs its AtEntry and Initial.
		/// </summary>
		public void Port___SignalAbove(int Target, TsmHandler oHandler)
		{

		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 0117; oHandler.bTaken = true;
		mTransitions[0].bVisit = true; }

		/// <summary>
		/// Same as Port___SignalAbove, but it selects transition 0119 and mTransitions[1], which
		/// lead to SenseBelow.
		/// </summary>
		public void Port___SignalBelow(int Target, TsmHandler oHandler)
		{

		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 0119; oHandler.bTaken = true;
		mTransitions[1].bVisit = true; }


		public override void AtEntry(TsmHandler oHandler)
		{
		bVisit = true; }

		/// <summary>
		/// Only commands 14 and 15 on port 103 are accepted here. Stop (16) on the same port is
		/// listed by the enclosing Inner compound instead.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{

		switch(PortId)
		{
			case 103: 
			switch(Command)
			{
				case 14: // SignalAbove
					return TsmProspect.OK;
				case 15: // SignalBelow
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			default: 
			return TsmProspect.NOK;
		} 
		return TsmProspect.NOK; }

		public override void ExecuteTrigger(TsmHandler oHandler)
		{

		switch(oHandler.Trigger.PortId)
		{
			case 103: 
			switch(oHandler.Trigger.Command)
			{


				case 14: // SignalAbove
					// The trigger is cast to its concrete SignalAbove type to read Target; a
					// trigger of another type carrying these ids would throw InvalidCastException.
					TsmTrigger_ISensor___SignalAbove oTrigger0 = (TsmTrigger_ISensor___SignalAbove) oHandler.Trigger;
					Port___SignalAbove(oTrigger0.Target, oHandler);
					break;
				case 15: // SignalBelow
					TsmTrigger_ISensor___SignalBelow oTrigger1 = (TsmTrigger_ISensor___SignalBelow) oHandler.Trigger;
					Port___SignalBelow(oTrigger1.Target, oHandler);
					break;
				default: 
					// An unknown command or port reports NOK through the handler instead of
					// throwing, and no transition is requested.
					oHandler.Action = TsmHandlerAction.NOK;
					break;
			} 
			break;
			default: 
				oHandler.Action = TsmHandlerAction.NOK;
				break;
		}; }

		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{

			// Indices 0116, 0118 and 0120 arrive when Idle is the target, so they enter it and
			// return false. Indices 0117 and 0119 arrive when Idle is the source and only return
			// true, because Idle has no AtExit of its own.
			case 0116: //( SensorServerPsm >> Outer >> Inner >> InitialState ) => ( SensorServerPsm >> Outer >> Inner >> Idle )
			Tra_0111_0116(oHandler);
			break;

			case 0118: //( SensorServerPsm >> Outer >> Inner >> SenseAbove ) => ( SensorServerPsm >> Outer >> Inner >> Idle )
			Tra_0111_0118(oHandler);
			break;

			case 0120: //( SensorServerPsm >> Outer >> Inner >> SenseBelow ) => ( SensorServerPsm >> Outer >> Inner >> Idle )
			Tra_0111_0120(oHandler);
			break;
				

			case 0117: //( SensorServerPsm >> Outer >> Inner >> Idle ) => ( SensorServerPsm >> Outer >> Inner >> SenseAbove ) : SignalAbove
			bExecuted = true;
			break;
				

			case 0119: //( SensorServerPsm >> Outer >> Inner >> Idle ) => ( SensorServerPsm >> Outer >> Inner >> SenseBelow ) : SignalBelow
			bExecuted = true;
			break;
				

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}

	}

	/// <summary>
	/// SenseAbove leaf. SignalAbove enters it, and it goes back to Idle when native command 118
	/// arrives.
	/// </summary>
	public class Lea_0111_0114 : TsmLeaf
	{
		public Lea_0111_0114(TsmBase oParent)
		{


		TsmName = "SenseAbove";
		TsmParent = oParent; 

		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition(0118, "( SensorServerPsm >> Outer >> Inner >> SenseAbove ) => ( SensorServerPsm >> Outer >> Inner >> Idle )"); }

		/// <summary>
		/// Native command ids this state waits on. The same array goes to TsmSupervisor on entry
		/// and on exit, so both calls name the same set.
		/// </summary>
		private int[] aNatives = {118};
		public override void Initial(TsmHandler oHandler)
		{

		oHandler.Action = TsmHandlerAction.OK; }

		public void Tra_0111_0117(TsmHandler oHandler)
		{
		AtEntry(oHandler);
		Initial(oHandler); }


		public override void AtEntry(TsmHandler oHandler)
		{
		bVisit = true;
		// Each entry passes the handler's owner and the ids to NativeEntry, and AtExit passes the
		// same pair to NativeExit. Any new path into or out of this state has to keep the two
		// calls paired.
		TsmSupervisor.NativeEntry(oHandler.Owner, aNatives); }

		public override void AtExit(TsmHandler oHandler)
		{
		TsmSupervisor.NativeExit(oHandler.Owner, aNatives); }

		public override TsmProspect GetProspect(int PortId, int Command)
		{

		switch(PortId)
		{
			case TsmClass.NativePortId:
			switch(Command)
			{
				case 118: // CbAbove
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			default: 
			return TsmProspect.NOK;
		} 
		return TsmProspect.NOK; }

		public override void ExecuteTrigger(TsmHandler oHandler)
		{

		//block reached from state: SenseAbove
		//NATIVE : CbAbove 
		switch(oHandler.Trigger.PortId)
		{
			case TsmClass.NativePortId: 
			switch(oHandler.Trigger.Command)
			{

				case 118: 
					// The native call and its transition path are recorded before transition 0118
					// is requested.
					TsmRecorder.AddNative("( SensorServerPsm >> Outer >> Inner >> SenseAbove ) => ( SensorServerPsm >> Outer >> Inner >> Idle ) # CbAbove();");
					oHandler.Action = TsmHandlerAction.TRANSITION;
					oHandler.Index = 0118; oHandler.bTaken = true;
					mTransitions[0].bVisit = true;
					break;
				default: 
					oHandler.Action = TsmHandlerAction.NOK;
					break;
			} 
			break;
			default: 
				oHandler.Action = TsmHandlerAction.NOK;
				break;
		}; }

		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{
			// As the source of 0118, SenseAbove runs AtExit, which calls NativeExit for 118, and
			// returns true. As the target of 0117, it is entered through Tra_0111_0117.
			case 0118: //( SensorServerPsm >> Outer >> Inner >> SenseAbove ) => ( SensorServerPsm >> Outer >> Inner >> Idle )
			AtExit(oHandler);
			bExecuted = true;
			break;

			case 0117: //( SensorServerPsm >> Outer >> Inner >> Idle ) => ( SensorServerPsm >> Outer >> Inner >> SenseAbove ) : SignalAbove
			Tra_0111_0117(oHandler);
			break;

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}

	}

	/// <summary>
	/// Mirror of SenseAbove for SignalBelow: its native id list is {120}, and native command 120
	/// returns it to Idle through transition 0120.
	/// </summary>
	public class Lea_0111_0115 : TsmLeaf
	{
		public Lea_0111_0115(TsmBase oParent)
		{


		TsmName = "SenseBelow";
		TsmParent = oParent; 

		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition(0120, "( SensorServerPsm >> Outer >> Inner >> SenseBelow ) => ( SensorServerPsm >> Outer >> Inner >> Idle )"); }

		private int[] aNatives = {120};
		public override void Initial(TsmHandler oHandler)
		{

		oHandler.Action = TsmHandlerAction.OK; }

		public void Tra_0111_0119(TsmHandler oHandler)
		{
		AtEntry(oHandler);
		Initial(oHandler); }


		public override void AtEntry(TsmHandler oHandler)
		{
		bVisit = true;
		// Passes {120} to NativeEntry for the handler's owner; AtExit below passes the same array
		// to NativeExit.
		TsmSupervisor.NativeEntry(oHandler.Owner, aNatives); }

		public override void AtExit(TsmHandler oHandler)
		{
		TsmSupervisor.NativeExit(oHandler.Owner, aNatives); }

		public override TsmProspect GetProspect(int PortId, int Command)
		{

		switch(PortId)
		{
			case TsmClass.NativePortId:
			switch(Command)
			{
				case 120: // CbBelow
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			default: 
			return TsmProspect.NOK;
		} 
		return TsmProspect.NOK; }

		public override void ExecuteTrigger(TsmHandler oHandler)
		{

		//block reached from state: SenseBelow
		//NATIVE : CbBelow 
		switch(oHandler.Trigger.PortId)
		{
			case TsmClass.NativePortId: 
			switch(oHandler.Trigger.Command)
			{

				case 120: 
					// The native call is recorded before transition 0120 back to Idle is requested
					// and marked visited.
					TsmRecorder.AddNative("( SensorServerPsm >> Outer >> Inner >> SenseBelow ) => ( SensorServerPsm >> Outer >> Inner >> Idle ) # CbBelow();");
					oHandler.Action = TsmHandlerAction.TRANSITION;
					oHandler.Index = 0120; oHandler.bTaken = true;
					mTransitions[0].bVisit = true;
					break;
				default: 
					oHandler.Action = TsmHandlerAction.NOK;
					break;
			} 
			break;
			default: 
				oHandler.Action = TsmHandlerAction.NOK;
				break;
		}; }

		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{
			// As the source of 0120 it runs AtExit before returning true. Index 0119 instead
			// enters the state through Tra_0111_0119.
			case 0120: //( SensorServerPsm >> Outer >> Inner >> SenseBelow ) => ( SensorServerPsm >> Outer >> Inner >> Idle )
			AtExit(oHandler);
			bExecuted = true;
			break;

			case 0119: //( SensorServerPsm >> Outer >> Inner >> Idle ) => ( SensorServerPsm >> Outer >> Inner >> SenseBelow ) : SignalBelow
			Tra_0111_0119(oHandler);
			break;

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}

	}

	/// <summary>
	/// Region inside Inner holding InitialState, Idle, SenseAbove and SenseBelow. It owns
	/// mCurrentState and switches it for each of the five transition indices.
	/// </summary>
	public class Reg_0110_0111 : TsmRegion
	{
						private Ini_0111_0112 oIni_0111_0112;
						private Lea_0111_0113 oLea_0111_0113;
						private Lea_0111_0114 oLea_0111_0114;
						private Lea_0111_0115 oLea_0111_0115;
		public Reg_0110_0111(TsmBase oParent)
		{


		TsmName = "";
		TsmParent = oParent; 
		oIni_0111_0112 = new Ini_0111_0112(this);
		oLea_0111_0113 = new Lea_0111_0113(this);
		oLea_0111_0114 = new Lea_0111_0114(this);
		oLea_0111_0115 = new Lea_0111_0115(this);

		mNrStates = 4;
		mStates = new TsmState[mNrStates];

		mStates[0] = oIni_0111_0112; 
		mStates[1] = oLea_0111_0113; 
		mStates[2] = oLea_0111_0114; 
		mStates[3] = oLea_0111_0115; }

		public override void Initial(TsmHandler oHandler)
		{
		mbFinal = false;

		oHandler.Action = TsmHandlerAction.ENTER;
		// ENTER goes to InitialState, whose Initial requests 0116; Tra_0111_0116 then makes Idle
		// current.
		oIni_0111_0112.ExecuteHandler(oHandler); }

		public void Tra_0111_0116(TsmHandler oHandler)
		{

		mCurrentState = oLea_0111_0113;
		mCurrentState.ExecuteHandler(oHandler); }

		/// <summary>
		/// On the return from SenseAbove, the owner's Function_1053 runs before Idle becomes
		/// current and is entered. The handler's Owner must be a Cla_0074_0102, or the cast throws
		/// InvalidCastException.
		/// </summary>
		public void Tra_0111_0118(TsmHandler oHandler)
		{
		((Cla_0074_0102)oHandler.Owner).Function_1053(oHandler);
		mCurrentState = oLea_0111_0113;
		mCurrentState.ExecuteHandler(oHandler); }

		/// <summary>
		/// Same as Tra_0111_0118, but it runs Function_1054 for the return from SenseBelow.
		/// </summary>
		public void Tra_0111_0120(TsmHandler oHandler)
		{
		((Cla_0074_0102)oHandler.Owner).Function_1054(oHandler);
		mCurrentState = oLea_0111_0113;
		mCurrentState.ExecuteHandler(oHandler); }

		/// <summary>
		/// Tra_0111_0117 and Tra_0111_0119 run no owner function. They only switch to SenseAbove or
		/// SenseBelow and hand the handler over.
		/// </summary>
		public void Tra_0111_0117(TsmHandler oHandler)
		{

		mCurrentState = oLea_0111_0114;
		mCurrentState.ExecuteHandler(oHandler); }

		public void Tra_0111_0119(TsmHandler oHandler)
		{

		mCurrentState = oLea_0111_0115;
		mCurrentState.ExecuteHandler(oHandler); }



		/// <summary>
		/// Returns the union of what its states accept: native commands 118 and 120, and commands
		/// 14 and 15 on port 103. Stop is left to Inner.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{

		switch(PortId)
		{
			case TsmClass.NativePortId:
			switch(Command)
			{
				case 118: // CbAbove
					return TsmProspect.OK;
				case 120: // CbBelow
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			case 103: 
			switch(Command)
			{
				case 14: // SignalAbove
					return TsmProspect.OK;
				case 15: // SignalBelow
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			default: 
			return TsmProspect.NOK;
		} 

		return TsmProspect.NOK; }


		/// <summary>
		/// Each of the five indices is forwarded to its Tra_ method and bExecuted stays false; any
		/// other index throws TsmException.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{

			case 0116: //( SensorServerPsm >> Outer >> Inner >> InitialState ) => ( SensorServerPsm >> Outer >> Inner >> Idle )
			Tra_0111_0116(oHandler);
			break;

			case 0118: //( SensorServerPsm >> Outer >> Inner >> SenseAbove ) => ( SensorServerPsm >> Outer >> Inner >> Idle )
			Tra_0111_0118(oHandler);
			break;

			case 0120: //( SensorServerPsm >> Outer >> Inner >> SenseBelow ) => ( SensorServerPsm >> Outer >> Inner >> Idle )
			Tra_0111_0120(oHandler);
			break;

			case 0117: //( SensorServerPsm >> Outer >> Inner >> Idle ) => ( SensorServerPsm >> Outer >> Inner >> SenseAbove ) : SignalAbove
			Tra_0111_0117(oHandler);
			break;

			case 0119: //( SensorServerPsm >> Outer >> Inner >> Idle ) => ( SensorServerPsm >> Outer >> Inner >> SenseBelow ) : SignalBelow
			Tra_0111_0119(oHandler);
			break;
				

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}
	}

	/// <summary>
	/// Inner compound state. It holds Reg_0110_0111 and has one transition, Stop, which leads out
	/// to Stopping.
	/// </summary>
	public class Com_0108_0110 : TsmCompound
	{
						private Reg_0110_0111 oReg_0110_0111;
		public Com_0108_0110(TsmBase oParent)
		{


		TsmName = "Inner";
		TsmParent = oParent; 
		oReg_0110_0111 = new Reg_0110_0111(this);

		mRegions.Add(oReg_0110_0111); 

		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition(0123, "( SensorServerPsm >> Outer >> Inner ) => ( SensorServerPsm >> Outer >> Stopping ) : Stop"); }

		/// <summary>
		/// Both ways into Inner, from Outer's InitialState (0122) and from Stopping (0124), run
		/// AtEntry and then Initial on the compound.
		/// </summary>
		public void Tra_0108_0122(TsmHandler oHandler)
		{
		AtEntry(oHandler);
		Initial(oHandler); }

		public void Tra_0108_0124(TsmHandler oHandler)
		{
		AtEntry(oHandler);
		Initial(oHandler); }


		/// <summary>
		/// Stop carries no arguments, so, unlike SignalAbove, the trigger is not cast. It selects
		/// transition 0123 and marks it as visited.
		/// </summary>
		public void Port___Stop(TsmHandler oHandler)
		{

		oHandler.Action = TsmHandlerAction.TRANSITION;
		oHandler.Index = 0123; oHandler.bTaken = true;
		mTransitions[0].bVisit = true; }


		public override void AtEntry(TsmHandler oHandler)
		{
		bVisit = true; }

		public override TsmProspect GetProspect(int PortId, int Command)
		{

		switch(PortId)
		{
			case 103: 
			switch(Command)
			{
				case 16: // Stop
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			default: 
			return TsmProspect.NOK;
		} 
		return TsmProspect.NOK; }

		/// <summary>
		/// The trigger is matched at compound level, so Stop on port 103 is handled by Inner itself
		/// and not by Idle, SenseAbove or SenseBelow.
		/// </summary>
		public override void ExecuteTriggerCompound(TsmHandler oHandler)
		{

		switch(oHandler.Trigger.PortId)
		{
			case 103: 
			switch(oHandler.Trigger.Command)
			{


				case 16: // Stop
					Port___Stop(oHandler);
					break;
				default: 
					oHandler.Action = TsmHandlerAction.NOK;
					break;
			} 
			break;
			default: 
				oHandler.Action = TsmHandlerAction.NOK;
				break;
		}; }



		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{

			case 0122: //( SensorServerPsm >> Outer >> InitialState ) => ( SensorServerPsm >> Outer >> Inner )
			Tra_0108_0122(oHandler);
			break;

			case 0124: //( SensorServerPsm >> Outer >> Stopping ) => ( SensorServerPsm >> Outer >> Inner )
			Tra_0108_0124(oHandler);
			break;
				

			// As the source of 0123, Inner runs its AtExit before returning true.
			case 0123: //( SensorServerPsm >> Outer >> Inner ) => ( SensorServerPsm >> Outer >> Stopping ) : Stop
			AtExit(oHandler);
			bExecuted = true;
			break;
				

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}
	}

	/// <summary>
	/// Stopping leaf. Stop enters it, and it waits for native command 124, which records the call
	/// and returns to Inner through transition 0124.
	/// </summary>
	public class Lea_0108_0121 : TsmLeaf
	{
		public Lea_0108_0121(TsmBase oParent)
		{


		TsmName = "Stopping";
		TsmParent = oParent; 

		mNrTransitions = 1;
		mTransitions = new TsmTransition[mNrTransitions];
		mTransitions[0] = new TsmTransition(0124, "( SensorServerPsm >> Outer >> Stopping ) => ( SensorServerPsm >> Outer >> Inner )"); }

		/// <summary>
		/// Native id list for Stopping; the same array goes to NativeEntry on entry and to
		/// NativeExit on exit.
		/// </summary>
		private int[] aNatives = {124};
		public override void Initial(TsmHandler oHandler)
		{

		oHandler.Action = TsmHandlerAction.OK; }

		public void Tra_0108_0123(TsmHandler oHandler)
		{
		AtEntry(oHandler);
		Initial(oHandler); }


		public override void AtEntry(TsmHandler oHandler)
		{
		bVisit = true;
		TsmSupervisor.NativeEntry(oHandler.Owner, aNatives); }

		public override void AtExit(TsmHandler oHandler)
		{
		TsmSupervisor.NativeExit(oHandler.Owner, aNatives); }

		public override TsmProspect GetProspect(int PortId, int Command)
		{

		switch(PortId)
		{
			case TsmClass.NativePortId:
			switch(Command)
			{
				case 124: // CbStopped
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			default: 
			return TsmProspect.NOK;
		} 
		return TsmProspect.NOK; }

		public override void ExecuteTrigger(TsmHandler oHandler)
		{

		//block reached from state: Stopping
		//NATIVE : CbStopped 
		switch(oHandler.Trigger.PortId)
		{
			case TsmClass.NativePortId: 
			switch(oHandler.Trigger.Command)
			{

				case 124: 
					// The record is written first, and then transition 0124 is requested and
					// marked visited.
					TsmRecorder.AddNative("( SensorServerPsm >> Outer >> Stopping ) => ( SensorServerPsm >> Outer >> Inner ) # CbStopped();");
					oHandler.Action = TsmHandlerAction.TRANSITION;
					oHandler.Index = 0124; oHandler.bTaken = true;
					mTransitions[0].bVisit = true;
					break;
				default: 
					oHandler.Action = TsmHandlerAction.NOK;
					break;
			} 
			break;
			default: 
				oHandler.Action = TsmHandlerAction.NOK;
				break;
		}; }

		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{
			// As the source of 0124, Stopping runs AtExit, which calls NativeExit for 124, before
			// returning true. Index 0123 enters it through Tra_0108_0123.
			case 0124: //( SensorServerPsm >> Outer >> Stopping ) => ( SensorServerPsm >> Outer >> Inner )
			AtExit(oHandler);
			bExecuted = true;
			break;

			case 0123: //( SensorServerPsm >> Outer >> Inner ) => ( SensorServerPsm >> Outer >> Stopping ) : Stop
			Tra_0108_0123(oHandler);
			break;

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}

	}

	/// <summary>
	/// Region inside Outer holding InitialState, Inner and Stopping. It moves mCurrentState between
	/// Inner and Stopping.
	/// </summary>
	public class Reg_0107_0108 : TsmRegion
	{
						private Ini_0108_0109 oIni_0108_0109;
						private Com_0108_0110 oCom_0108_0110;
						private Lea_0108_0121 oLea_0108_0121;
		public Reg_0107_0108(TsmBase oParent)
		{


		TsmName = "";
		TsmParent = oParent; 
		oIni_0108_0109 = new Ini_0108_0109(this);
		oCom_0108_0110 = new Com_0108_0110(this);
		oLea_0108_0121 = new Lea_0108_0121(this);

		mNrStates = 3;
		mStates = new TsmState[mNrStates];

		mStates[0] = oIni_0108_0109; 
		mStates[1] = oCom_0108_0110; 
		mStates[2] = oLea_0108_0121; }

		public override void Initial(TsmHandler oHandler)
		{
		mbFinal = false;

		oHandler.Action = TsmHandlerAction.ENTER;
		// ENTER goes to InitialState, whose Initial requests 0122; Tra_0108_0122 then makes Inner
		// current.
		oIni_0108_0109.ExecuteHandler(oHandler); }

		public void Tra_0108_0122(TsmHandler oHandler)
		{

		mCurrentState = oCom_0108_0110;
		mCurrentState.ExecuteHandler(oHandler); }

		/// <summary>
		/// On the return from Stopping, the owner's Function_1055 runs before Inner is made current
		/// and entered again. As in Reg_0110_0111, the owner must be a Cla_0074_0102.
		/// </summary>
		public void Tra_0108_0124(TsmHandler oHandler)
		{
		((Cla_0074_0102)oHandler.Owner).Function_1055(oHandler);
		mCurrentState = oCom_0108_0110;
		mCurrentState.ExecuteHandler(oHandler); }

		public void Tra_0108_0123(TsmHandler oHandler)
		{

		mCurrentState = oLea_0108_0121;
		mCurrentState.ExecuteHandler(oHandler); }



		/// <summary>
		/// Covers Inner's whole subtree plus Stopping: native commands 118, 120 and 124, and
		/// commands 14, 15 and 16 on port 103. For example, native 124 gets OK both here and from
		/// Lea_0108_0121.GetProspect.
		/// </summary>
		public override TsmProspect GetProspect(int PortId, int Command)
		{

		switch(PortId)
		{
			case TsmClass.NativePortId:
			switch(Command)
			{
				case 118: // CbAbove
					return TsmProspect.OK;
				case 120: // CbBelow
					return TsmProspect.OK;
				case 124: // CbStopped
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			case 103: 
			switch(Command)
			{
				case 14: // SignalAbove
					return TsmProspect.OK;
				case 15: // SignalBelow
					return TsmProspect.OK;
				case 16: // Stop
					return TsmProspect.OK;
				default: 
				return TsmProspect.NOK;
			} 
			default: 
			return TsmProspect.NOK;
		} 

		return TsmProspect.NOK; }


		/// <summary>
		/// Indices 0122, 0124 and 0123 go to their Tra_ methods and bExecuted stays false; any
		/// other index throws TsmException.
		/// </summary>
		public override bool ExecuteTransition(TsmHandler oHandler)
		{

		bool bExecuted = false;
		switch(oHandler.Index)
		{

			case 0122: //( SensorServerPsm >> Outer >> InitialState ) => ( SensorServerPsm >> Outer >> Inner )
			Tra_0108_0122(oHandler);
			break;

			case 0124: //( SensorServerPsm >> Outer >> Stopping ) => ( SensorServerPsm >> Outer >> Inner )
			Tra_0108_0124(oHandler);
			break;

			case 0123: //( SensorServerPsm >> Outer >> Inner ) => ( SensorServerPsm >> Outer >> Stopping ) : Stop
			Tra_0108_0123(oHandler);
			break;
				

			default: 
			throw new TsmException("Unknown Index " + oHandler.Index);
		}

		return bExecuted;
		}
	}
}
