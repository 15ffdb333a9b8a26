/*
 * Static logging and sequence-trace facility. The setters choose which outputs Open creates, each
 * under the first unused numbered file name. Log and Seq then write and flush one line at a time,
 * each under its own lock, and write nothing to a file while its writer is null. Close closes
 * whichever writers exist, so the expected order is setters, Open, writes, Close.
 */
namespace TsmRTE
{
    using System;
    using System.Runtime.Remoting.Contexts;
    using System.IO;

    [Synchronization]
    public class Tsm
    {
        static private bool mbLogConsole = false;
        static private bool mbLogFile = true;
        static private StreamWriter mLogWriter = null;
        static private Object mLogLock = new Object();

        /// <summary>
        /// LogAtLevel passes a message only when its level is at most this value, so the default of
        /// 1 lets levels 1 and below through.
        /// </summary>
        static private int mLogLevel = 1;

        static private bool mbSeqFile = true;
        static private StreamWriter mSeqWriter = null;
        static private Object mSeqLock = new Object();
        static private int mSeqClassId;

        public static void SetLogConsole(bool bLogConsole)
        {
            mbLogConsole = bLogConsole;
        }

        public static void SetLogFile(bool bLogFile)
        {
            mbLogFile = bLogFile;
        }

        public static void SetLogLevel(int iLevel)
        {
            mLogLevel = iLevel;
        }

        public static void SetSeqFile(bool bSeqFile)
        {
            mbSeqFile = bSeqFile;
        }

        /// <summary>
        /// Does not throw; a failed condition only reports the current stack trace to the console
        /// and the log, and execution continues.
        /// </summary>
        public static void Assert(bool bCondition)
        {
            if (false == bCondition)
            {
                Console.WriteLine("ASSERT @ " + Environment.StackTrace);
                Log("ASSERT @ " + Environment.StackTrace);
            }
        }

        public static void Open()
        {
            String sFileName;
            FileStream myFileStream;

            if (mbLogFile)
            {
                sFileName = FreeTismFile("Log");
                // FreeTismFile has already picked a name that does not exist, so Create makes a
                // new file rather than overwriting one.
                myFileStream = new FileStream(sFileName, FileMode.Create, FileAccess.Write, FileShare.Write);
                mLogWriter = new StreamWriter(myFileStream);
            }

            if (mbSeqFile)
            {
                sFileName = FreeTismFile("Seq");
                myFileStream = new FileStream(sFileName, FileMode.Create, FileAccess.Write, FileShare.Write);
                mSeqWriter = new StreamWriter(myFileStream);
                // Writes the header as the first line of every sequence file.
                Seq("TismTool, Sequence Diagrams");
            }
        }

        public static void Log(String s)
        {
            lock (mLogLock)
            {
                // Before Open, or when the log file is disabled, the writer is null and output
                // goes at most to the console.
                if (null != mLogWriter)
                {
                    mLogWriter.WriteLine(s);
                    // Flushing after each line keeps the file complete up to the last line even if
                    // Close is never reached.
                    mLogWriter.Flush();
                }

                if (mbLogConsole)
                {
                    Console.WriteLine(s);
                }
            }
        }

        // Logs s only when iLevel is at most the log level.
        public static void LogAtLevel(int iLevel, String s)
        {
            if (iLevel <= mLogLevel)
            {
                Log(s);
            }
        }

        public static int SeqClass(String s)
        {
            int Id;
            lock (mSeqLock)
            {
                // The increment happens under the lock so concurrent callers get distinct ids,
                // starting at 1; the Seq line is written after the lock is released.
                Id = ++mSeqClassId;
            }
            Seq("Class," + s + "," + Id);
            return Id;
        }

        public static void Seq(String s)
        {
            lock (mSeqLock)
            {
                if (null != mSeqWriter)
                {
                    mSeqWriter.WriteLine(s);
                    mSeqWriter.Flush();
                }
            }
        }

        public static void ShowException(String s, Exception e)
        {
            Console.WriteLine(e.Message);
            // The message always reaches the console, but it reaches the log only while the log
            // level is at least 1.
            LogAtLevel(1, e.Message);
            LogAtLevel(1, s + " : " + e.StackTrace);
        }

        public static void Close()
        {
            if (null != mLogWriter)
            {
                mLogWriter.Close();
            }

            if (null != mSeqWriter)
            {
                mSeqWriter.Close();
            }
        }

        /// <summary>
        /// Counts up from 1 until the name is free in the current directory; for example, with
        /// TismLog_0001.txt and TismLog_0002.txt present, "Log" yields TismLog_0003.txt. D4 only
        /// sets a minimum width, so counts above 9999 give five digits.
        /// </summary>
        static private string FreeTismFile(string sName)
        {
            string sFileName;
            int iCount = 0;

            do
            {
                iCount = iCount + 1;
                sFileName = string.Format("Tism{0}_{1,4:D4}.txt", sName, iCount);
            }
            while (File.Exists(sFileName));

            return sFileName;
        }

        /// <summary>
        /// Writes only to the console and never to the log file.
        /// </summary>
        public static void ReportBox(String s)
        {
            Console.WriteLine("Report: " + s);
        }
    }
}
