/*
 * Starts the launcher, whose message loop runs FmMenu until that form closes.
 */
using System;
using System.Windows.Forms;

namespace CE_APP
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new FmMenu());
        }
    }
}
