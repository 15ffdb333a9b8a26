/*
 * Applies logging switches from the command line, then builds a TsmSystem with no parent and runs
 * it through Activate, Execute and Deactivate in that order. Any exception from those steps is
 * caught and logged with its message and stack trace, so Main returns normally.
 */
using System;

using TsmRTE;

namespace Airco
{
    public class AircoProgram
    {
        /// <summary>
        /// Only arguments that start with '-' and have at least one more character are examined;
        /// unknown switch letters and other arguments are silently skipped.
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
                            // "-l=N" needs at least one character after '=', e.g. "-l=3" sets
                            // level 3; text that Convert.ToInt32 cannot parse throws here, before
                            // Main's try block.
                            if (arg.Length >= 4 && arg[2] == '=')
                            {
                                log_level = Convert.ToInt32(args[i].Substring(3));
                                Tsm.SetLogLevel(log_level);
                            }
                            break;

                        case 'C':
                            if (arg.Length >= 3)
                            {
                                // "-C+" turns console logging on, any other third character such
                                // as "-C-" turns it off, and a bare "-C" changes nothing.
                                Tsm.SetLogConsole(arg[2] == '+');
                            }
                            break;

                        case 'L':
                            if (arg.Length >= 3)
                            {
                                // Same '+'-or-anything-else rule, for the log file.
                                Tsm.SetLogFile(arg[2] == '+');
                            }
                            break;

                        case 'S':
                            if (arg.Length >= 3)
                            {
                                // Same rule again, for the sequence file.
                                Tsm.SetSeqFile(arg[2] == '+');
                            }
                            break;
                    } // switch arg[1]
                } // if arg
            } // for i
        } // ArgsHandle

        private static void Main(string[] args)
        {
            // Switches are applied before the system is created, so they are already set when
            // activation runs.
            ArgsHandle(args);
            try
            {
                TsmSystem sys = new TsmSystem(null);
                sys.Activate();
                // If Execute throws, Deactivate is skipped and control goes straight to the catch.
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
