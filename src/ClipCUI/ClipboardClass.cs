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
                Clipboard.SetText(s);
                Console.Error.WriteLine("Send Clipboard");
            }
        }

    }
}
