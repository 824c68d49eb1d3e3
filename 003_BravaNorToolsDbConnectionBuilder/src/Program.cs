using System;
using System.Windows.Forms;

using BravaNor.Tools.DbConnectionBuilder.UI;

namespace BravaNor.Tools.DbConnectionBuilder
{
    internal static class Program
    {
        /// <summary>
        ///     Shows the connection form. A section given as the first argument fills its first tab;
        ///     the section built in the form is written to standard output when the form closes.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var form = new FormConnConfig();
            if (args.Length > 0)
            {
                form.SetInitialConnectionSection(args[0]);
            }

            Application.Run(form);

            Console.WriteLine(form.GetFinalConnectionSection());
        }
    }
}
