/*
 * A proxy keeps a reference to its user and reports its status by calling the user's callbacks,
 * which set a flag that the user reads back. SetProxyUser must run before SetProxyOk or
 * SetProxyNok. TsmLComponent adds nothing beyond the base constructor.
 */
namespace TsmRTE
{
    public class TsmLComponent : TsmComponent
    {
        public TsmLComponent() : base()
        {
        }
    }

    public class TsmProxy : TsmClass
    {
        private TsmProxyUser mUser;

        override public void SetProxyUser(TsmProxyUser oProxyUser)
        {
            mUser = oProxyUser;
        }

        public void SetProxyOk()
        {
            mUser.CbSetProxyOk();
        }

        public void SetProxyNok()
        {
            mUser.CbSetProxyNok();
        }
    }

    public class TsmProxyUser : TsmClass
    {
        /// <summary>
        /// Starts out false, so the user reads as not OK until a proxy reports OK.
        /// </summary>
        private bool mProxyOk;

        public bool IsProxyOk()
        {
            return mProxyOk;
        }

        public bool IsProxyNok()
        {
            return (!mProxyOk);
        }

        public void CbSetProxyOk()
        {
            mProxyOk = true;
        }

        public void CbSetProxyNok()
        {
            mProxyOk = false;
        }
    }
}
