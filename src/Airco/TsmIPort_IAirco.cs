/*
 * Turns each IAirco method call into a trigger object that is handed synchronously to the port's
 * Messager. Every method follows the same steps: it creates the matching trigger, records the call
 * with TsmRecorder.AddCall, stamps the port's PortId, flags the trigger as foreign when no Source
 * class is set, and calls Messager.Handle. Query methods read their result from the trigger's
 * _RetVal after Handle returns, so the handling side must fill it in during that call. Messager
 * must be assigned before any method is used, because AddCall reads its Target.
 */
using TsmRTE;

namespace Airco
{
	//////// interfaces
	
	public class TsmIPort_IAirco: TsmInterfacePort, IAirco
	{
		public TsmIPort_IAirco(TsmBase oParent)
		{
			TsmName = "IAirco";	
			TsmParent = oParent;	
		}

		public virtual void On()
		{
			// The call is recorded before the trigger is handled, so records and sequence lines
			// show the call ahead of whatever it causes.
			TsmTrigger_IAirco___On oTrigger = new TsmTrigger_IAirco___On();
			TsmRecorder.AddCall("On", Source, Messager);
			oTrigger.PortId = PortId;	
			// A null Source marks the call as coming from outside the model; AddCall then names
			// the source 'foreign'.
			oTrigger.IsForeign = Source == null;
			Messager.Handle(oTrigger);
		}

		public virtual void Off()
		{
			TsmTrigger_IAirco___Off oTrigger = new TsmTrigger_IAirco___Off();
			TsmRecorder.AddCall("Off", Source, Messager);
			oTrigger.PortId = PortId;	
			oTrigger.IsForeign = Source == null;
			Messager.Handle(oTrigger);
		}

		public virtual FanLevel GetLevel()
		{
			TsmTrigger_IAirco___GetLevel oTrigger = new TsmTrigger_IAirco___GetLevel();
			TsmRecorder.AddCall("GetLevel", Source, Messager);
			oTrigger.PortId = PortId;	
			oTrigger.IsForeign = Source == null;
			Messager.Handle(oTrigger);
			// If no handler sets _RetVal, the caller gets default(FanLevel).
			return oTrigger._RetVal;
		}

		public virtual int GetTarget()
		{
			TsmTrigger_IAirco___GetTarget oTrigger = new TsmTrigger_IAirco___GetTarget();
			TsmRecorder.AddCall("GetTarget", Source, Messager);
			oTrigger.PortId = PortId;	
			oTrigger.IsForeign = Source == null;
			Messager.Handle(oTrigger);
			// An unset _RetVal comes back as 0.
			return oTrigger._RetVal;
		}

		public virtual void SetTarget(int Target)
		{
			// The argument travels to the state machine as a field of the trigger.
			TsmTrigger_IAirco___SetTarget oTrigger = new TsmTrigger_IAirco___SetTarget(Target);
			TsmRecorder.AddCall("SetTarget", Source, Messager);
			oTrigger.PortId = PortId;	
			oTrigger.IsForeign = Source == null;
			Messager.Handle(oTrigger);
		}

		public virtual void Start()
		{
			TsmTrigger_IAirco___Start oTrigger = new TsmTrigger_IAirco___Start();
			TsmRecorder.AddCall("Start", Source, Messager);
			oTrigger.PortId = PortId;	
			oTrigger.IsForeign = Source == null;
			Messager.Handle(oTrigger);
		}

		public virtual void Stop()
		{
			TsmTrigger_IAirco___Stop oTrigger = new TsmTrigger_IAirco___Stop();
			TsmRecorder.AddCall("Stop", Source, Messager);
			oTrigger.PortId = PortId;	
			oTrigger.IsForeign = Source == null;
			Messager.Handle(oTrigger);
		}

		public virtual void FanLow()
		{
			TsmTrigger_IAirco___FanLow oTrigger = new TsmTrigger_IAirco___FanLow();
			TsmRecorder.AddCall("FanLow", Source, Messager);
			oTrigger.PortId = PortId;	
			oTrigger.IsForeign = Source == null;
			Messager.Handle(oTrigger);
		}

		public virtual void FanHigh()
		{
			TsmTrigger_IAirco___FanHigh oTrigger = new TsmTrigger_IAirco___FanHigh();
			TsmRecorder.AddCall("FanHigh", Source, Messager);
			oTrigger.PortId = PortId;	
			oTrigger.IsForeign = Source == null;
			Messager.Handle(oTrigger);
		}
	}
}
