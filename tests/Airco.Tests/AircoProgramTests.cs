/*
 * Starts the built program as a mono process in a fresh temporary folder, then checks its console
 * output and the log and sequence files it writes there. One test checks that model verification
 * reports no faults; the other checks the switches for console, files and log level.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Airco.Tests
{
    /// <summary>
    /// The built program, started with mono in a folder of its own as a user starts it.
    /// </summary>
    public class AircoProgramTests
    {
        private static string Start(string sDir, string sArgs = "")
        {
            // The assembly path is quoted so that a path with spaces stays one argument.
            ProcessStartInfo oInfo = new ProcessStartInfo("mono", "\"" + typeof(AircoProgram).Assembly.Location + "\" " + sArgs);
            oInfo.WorkingDirectory = sDir;
            oInfo.UseShellExecute = false;
            oInfo.RedirectStandardOutput = true;
            using (Process oProcess = Process.Start(oInfo))
            {
                // Output is read asynchronously before WaitForExit, so a full output pipe cannot
                // block the process.
                Task<string> oOut = oProcess.StandardOutput.ReadToEndAsync();
                bool bEnded = oProcess.WaitForExit(30000);
                if (!bEnded)
                {
                    // A process still running after 30 seconds is killed before the assertion
                    // fails.
                    oProcess.Kill();
                }
                Assert.True(bEnded, "the program runs within 30 seconds");
                Assert.Equal(0, oProcess.ExitCode);
                return oOut.Result;
            }
        }

        [Fact]
        public void VerifiesTheAircoModelWithoutFaults()
        {
            string sDir = TestFolder.Make();

            string sOut = Start(sDir);

            // Every fault count must be zero, and the report must be the only output.
            Assert.Matches(@"^Report: Scenarios: \d+, states: \d+, unhandled functions: 0, sync return errors: 0, "
                + @"queue overflows: 0, cycles: 0, unvisited states: 0, unvisited transitions: 0\s*$", sOut);
            string sLog = File.ReadAllText(Path.Combine(sDir, "TismLog_0001.txt"));
            Assert.DoesNotContain("Unvisited", sLog);
            Assert.DoesNotContain("****", sLog);
            string[] aSeq = File.ReadAllLines(Path.Combine(sDir, "TismSeq_0001.txt"));
            Assert.Contains(aSeq, s => s.StartsWith("Class,( Xmi > ExecEnv > Airco > AircoInstance ),"));
            Assert.Contains(aSeq, s => s.StartsWith("Comp,( Xmi > ExecEnv > Airco ),"));
            Assert.Contains("Scenario,1", aSeq);
            Assert.Contains(aSeq, s => s.StartsWith("C,On,"));
        }

        [Fact]
        public void SwitchesSetConsoleFilesAndLevel()
        {
            string sDir = TestFolder.Make();

            // Unknown, or without its sign: the log and sequence files stay on, the console off.
            Assert.Single(Start(sDir, "-x -C -L -S").Split('\n'), s => s.Length > 0);
            string sFirst = File.ReadAllText(Path.Combine(sDir, "TismLog_0001.txt"));
            Assert.True(File.Exists(Path.Combine(sDir, "TismSeq_0001.txt")));
            Assert.DoesNotContain("Scenario 1:", sFirst);

            string sOut = Start(sDir, "-C+ -l=2");
            Assert.Contains("Scenario 1:", sOut);
            Assert.Contains("Scenario 1:", File.ReadAllText(Path.Combine(sDir, "TismLog_0002.txt")));
            // The second run writes TismLog_0002 and leaves the first log unchanged.
            Assert.Equal(sFirst, File.ReadAllText(Path.Combine(sDir, "TismLog_0001.txt")));

            string sNone = TestFolder.Make();
            Start(sNone, "-L- -S-");
            // With both files switched off, the folder stays empty.
            Assert.Empty(Directory.GetFiles(sNone));
        }
    }
}
