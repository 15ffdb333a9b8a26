using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TsmRTE
{
    /// <summary>
    /// Runtime base for protocol classes: phased startup and stop, reset, state snapshot and visit
    /// checks over the owned machines.
    /// </summary>
    public class TsmClass : TsmBase
    {
        /// <summary>
        /// Port id that marks native triggers; the state switches match it for these.
        /// </summary>
        public const int NativePortId = -1;
        public TsmFsm[] oFsms;
        public int SeqId = 0;
        public bool IsMock = false;
        public string SnapState = null;
        public string SnapCall = "";
        public virtual void SetProxyUser(TsmProxyUser oProxyUser) { }
        public virtual TsmInterfacePort GetProvidedInterface(string sPortName) { throw new TsmException(string.Format("9500: GetProvidedInterface should be overridden for '{0}' @ '{1}", sPortName, this)); }
        public virtual void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface) { throw new TsmException(string.Format("9510: SetRequiredInterface should be overridden for '{0}' @ '{1}", sPortName, this)); }
        public virtual void ExecuteTrigger(TsmTrigger oTrigger) { }
        /// <summary>
        /// Sends a native command through the same ExecuteTrigger path as port triggers.
        /// </summary>
        public void ExecuteNative(int iCmd) { TsmTrigger oT = new TsmTrigger(iCmd); oT.PortId = NativePortId; ExecuteTrigger(oT); }
        // Phased startup process: initialisation, connect, prepare
        public virtual void TsmInitialise(Object oObject) { } // Steps to be executed before forming links
        public virtual void TsmConnect(Object oObject) { } // Steps to be executed to form links
        public virtual void TsmPrepare(Object oObject) { } // Steps to be executed after forming links
        // Phased run and stop process: run, halt, cease
        public virtual void TsmRun(Object oObject) { }
        public virtual void TsmHalt(Object oObject) { }
        public virtual void TsmCease(Object oObject) { }
        public virtual void TsmDisconnect(Object oObject) { } // Steps to be executed to break links
        public virtual void TsmTerminate(Object oObject) { } // Steps to be executed after breaking links
        /// <summary>
        /// The argument must be a List of TsmClass, or the cast throws.
        /// </summary>
        public void TsmMention(Object oObject)
        {
            List<TsmClass> list = (List<TsmClass>)oObject;
            list.Add(this);
            SeqId = Tsm.SeqClass(FullName());
        }
        public void TsmReset1()
        {
            // An empty oFsms makes reset do nothing, but a null oFsms throws.
            for (int i = 0; i < oFsms.Count(); i++)
            {
                TsmHandler oH = new TsmHandler(this);
                oFsms[i].TsmReset1(oH);
            }
            // Reset drops the cached snapshot so the next TsmSnap rebuilds it.
            SnapState = null;
        }
        public void TsmReset2()
        {
            for (int i = 0; i < oFsms.Count(); i++)
            {
                TsmHandler oH = new TsmHandler(this);
                oFsms[i].TsmReset2(oH);
            }
        }
        public string TsmSnap()
        {
            // The state string is cached until cleared; the call part is added on each call.
            if ( null == SnapState)
            {
                StringBuilder sB = new StringBuilder();
                sB.Append("{" + TsmName);
                for (int i = 0; i < oFsms.Count(); i++)
                {
                    sB.Append("/" + oFsms[i].TsmSnap());
                }
                // Two machines "A" and "B" in class "X" give "{X/A/B}".
                SnapState = sB.ToString() + "}";
            }
            return SnapState + SnapCall;
        }
        public virtual void TsmCheckVisit() 
        { 
            // Visit checks run for every owned machine in turn.
            for (int i = 0; i < oFsms.Count(); i++)
            {
                oFsms[i].TsmCheckVisit();
            }
        }
    }
}
