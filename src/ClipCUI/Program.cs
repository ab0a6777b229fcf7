/*
 * Picks the copy direction from the first argument and runs the clipboard transfer on a separate
 * STA thread, waiting for it to finish. With no arguments, it prints version and usage text to
 * standard error instead.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace sClipCUI
{
    class Program
    {
        static void Main(string[] args)
        {
            bool mode = true;

            if (0 < args.Length)
            {
                // The check ignores case, and any first argument other than -oc, including -ic or
                // unknown text, keeps clipboard-to-stdout mode.
                if (args[0].ToLower() == "-oc")
                {
                    mode = false;
                }

                ClipBoardClass tClipBoard = new ClipBoardClass();

                tClipBoard.mode = mode;
                Thread th = new Thread(tClipBoard.ClipboardExec);
                // Windows Forms clipboard calls need an STA thread, so the state is set before
                // Start.
                th.SetApartmentState(ApartmentState.STA);
                th.Start();
                th.Join();
            }
            else
            {
                usage();
            }
        }

        static private void usage()
        {
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            string pName;

            Assembly asm = Assembly.GetEntryAssembly();
            pName = asm.Location;
            // Keeps the text after the last backslash, so C:\bin\x.exe gives x.exe.
            string[] sw = pName.Split('\\');

            pName = sw[sw.Length-1];

            Console.Error.WriteLine(pName + " ver " + ver.FileVersion);
            Console.Error.WriteLine("                            created by author@tools.example\n");

            Console.Error.WriteLine(pName + " <<Option>>");
            Console.Error.WriteLine(" Options");
            Console.Error.WriteLine("   -ic : From ClipBoard to STDOUT");
            Console.Error.WriteLine("   -oc : From STDIN to ClipBoard");
        }
    }
}
