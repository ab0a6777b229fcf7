/*
 * Moves text between the Windows clipboard and the console in the direction set by mode. True
 * writes clipboard text to standard output, and false reads all of standard input into the
 * clipboard.
 */
using System;
using System.Windows.Forms;

namespace sClipCUI
{
    class ClipBoardClass
    {
        public bool mode;

        public void ClipboardExec()
        {
            String s;
            
            if (mode)
            {
                if (Clipboard.ContainsText())
                {
                    s = Clipboard.GetText();
                    Console.Write(s);
                }
                else
                {
                    Console.Error.WriteLine("No Text in Clipboard");
                }
            }
            else
            {
                s = Console.In.ReadToEnd();
                if (s.Length > 0)
                {
                    Clipboard.SetText(s);
                }
                else
                {
                    // Empty input clears the clipboard rather than setting it to an empty string.
                    Clipboard.Clear();
                }
                Console.Error.WriteLine("Send Clipboard");
            }
        }

    }
}
