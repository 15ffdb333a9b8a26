using System;

using TsmRTE;

namespace Airco
{
    public class AircoProgram
    {
        /// <summary>
        /// Switches: "-l=N" sets the log level, while "-C", "-L" and "-S" followed by "+" turn on
        /// console, log file or sequence file, and any other character turns them off. Unknown
        /// switches are ignored.
        /// </summary>
        private static void ArgsHandle(string[] args)
        {
            int i;
            char[] arg;
            int log_level;
            for (i = 0; i < args.Length; i++)
            {
                arg = args[i].ToCharArray();
                if (arg.Length >= 2 && arg[0] == '-')
                {
                    switch (arg[1])
                    {
                        case 'l':
                            if (arg.Length >= 4 && arg[2] == '=')
                            {
                                // A non-numeric level makes Convert.ToInt32 throw here, before the
                                // try block in Main.
                                log_level = Convert.ToInt32(args[i].Substring(3));
                                Tsm.SetLogLevel(log_level);
                            }
                            break;

                        case 'C':
                            if (arg.Length >= 3)
                            {
                                Tsm.SetLogConsole(arg[2] == '+');
                            }
                            break;

                        case 'L':
                            if (arg.Length >= 3)
                            {
                                Tsm.SetLogFile(arg[2] == '+');
                            }
                            break;

                        case 'S':
                            if (arg.Length >= 3)
                            {
                                Tsm.SetSeqFile(arg[2] == '+');
                            }
                            break;
                    } // switch arg[1]
                } // if arg
            } // for i
        } // ArgsHandle

        private static void Main(string[] args)
        {
            ArgsHandle(args);
            // Exceptions are logged rather than rethrown, so the process still ends normally after
            // a failure.
            try
            {
                TsmSystem sys = new TsmSystem(null);
                sys.Activate();
                sys.Execute();
                sys.Deactivate();
            }
            catch (Exception e)
            {
                Tsm.Log("*** TsmSystem Exception ***");
                Tsm.Log(e.Message);
                Tsm.Log(e.StackTrace);
            }
        }
    }
}

namespace TsmRTE
{
    public class TsmTrigger
    {
        #region Declaration and Definition

        public int PortId;

        public int Command;

        public TsmRvState RvState = TsmRvState.IDLE;

        public bool IsForeign = false;
        #endregion

        public TsmTrigger(int iCmd)
        {
            Command = iCmd;
        }
        #region Functions

        /// <summary>
        /// A rendezvous can only move from WAIT to READY; an IDLE or READY state is counted as a
        /// sync return error.
        /// </summary>
        public void Ready() // Rendez-Vous Ready
        {
            switch (RvState)
            {
                case TsmRvState.IDLE:
                    TsmRecorder.SyncReturnError("**** RENDEZ-VOUS IDLE ");
                    break;

                case TsmRvState.WAIT:
                    RvState = TsmRvState.READY;
                    break;

                case TsmRvState.READY:
                    TsmRecorder.SyncReturnError("**** RENDEZ-VOUS READY ");
                    break;
            }
        }

        public string Snap()
        {
            return " " + PortId + "." + Command;
        }
        #endregion
    }
}
