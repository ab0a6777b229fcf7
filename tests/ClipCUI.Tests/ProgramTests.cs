/*
 * Tests the ClipCUI console program by loading its assembly and either calling its entry point in
 * this process with swapped console streams, or starting it as its own process. The round-trip
 * test relies on call order: each -oc run sets the clipboard text that the next -ic run reads
 * back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sClipCUI.Tests
{
    public class ProgramTests
    {
        static readonly Assembly ClipCUI = Assembly.Load("ClipCUI");
        static readonly string NL = Environment.NewLine;

        // Runs ClipCUI's Main in this process on the given stdin; returns stdout + "|" + stderr.
        static string Run(string option, string input = "")
        {
            // Saves the real writers so that finally restores them even if Main throws; stdin is
            // left redirected.
            TextWriter o = Console.Out, e = Console.Error;
            StringWriter stdout = new StringWriter(), stderr = new StringWriter();
            Console.SetIn(new StringReader(input)); Console.SetOut(stdout); Console.SetError(stderr);
            // The option is passed to Main as the only element of its string[] args.
            try { ClipCUI.EntryPoint.Invoke(null, new object[] { new[] { option } }); }
            finally { Console.SetOut(o); Console.SetError(e); }
            return stdout + "|" + stderr;
        }

        [Fact]
        public void NoOptionPrintsUsage()
        {
            // Runs the executable with no arguments and redirects only stderr, where the usage
            // text is expected.
            Process p = Process.Start(new ProcessStartInfo(ClipCUI.Location) { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            foreach (string line in new[] { "ClipCUI.exe ver 1.0.0.0", "ClipCUI.exe <<Option>>", "-ic : From ClipBoard to STDOUT", "-oc : From STDIN to ClipBoard" })
                Assert.Contains(line, err);
        }

        [Fact]
        public void OcSetsTextThatIcReadsBack()
        {
            // "-OC" is expected to act like "-oc", so option case does not matter.
            Assert.Equal("|Send Clipboard" + NL, Run("-OC", "one\ntwo\n"));
            Assert.Equal("one\ntwo\n|", Run("-ic"));
            Assert.Equal("|Send Clipboard" + NL, Run("-oc"));
            // The empty-input -oc run above is expected to leave no text.
            Assert.Equal("|No Text in Clipboard" + NL, Run("-ic"));
        }

        [Fact]
        public void IcWithEmptyClipboardSaysSo()
        {
            // Clearing first means the result does not depend on clipboard contents left by other
            // tests.
            Clipboard.Clear();
            Assert.Equal("|No Text in Clipboard" + NL, Run("-ic"));
        }
    }
}
