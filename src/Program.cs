/*
 * Stores the OS user name in Main.UserName, then runs a DataShow window, passing it the first
 * command-line argument, if any, as OpenProjectFile.
 */
using System;
using System.Windows.Forms;

namespace IxlaZo
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            IxlaZo.Main.UserName = Environment.UserName;
            DataShow ds = new DataShow();
            if (args.Length > 0)
            {
                ds.OpenProjectFile = args[0];
            }
            Application.Run(ds);
        }
    }
}
