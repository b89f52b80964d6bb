using System;
using System.Windows.Forms;

namespace NorveZa
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Without Windows' WebView2 the browser control of the Twitch pages throws when it
            // paints; the error is written out and the program goes on.
            Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception.Message);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
