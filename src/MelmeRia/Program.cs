/*
 * Starts the program: it loads the ini file and the language files from the executable's folder,
 * creates the Input and Output folders there, and sets the job list to sort newest first. It then
 * opens the screen that the first argument chooses. The api screen runs in a loop: each time the
 * job list closes with Yes, the details of the chosen job open, and a new list follows.
 */
using MelmeRia.Classes;
using MelmeRia.Configs;
using MelmeRia.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace MelmeRia
{
    static class Program
    {
        /// <summary>
        /// Opens the screen that the first argument names: units (the default), api or create.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            Config.LoadFile(Path.Combine(appPath, "MelmeRia.ini"));
            Lang.LoadLangs(Path.Combine(appPath, "Lang"));
            // The ini file can't hold paths, since LoadFile upper-cases every value.
            Config.InputPath = Directory.CreateDirectory(Path.Combine(appPath, "Input")).FullName;
            Config.OutputPath = Directory.CreateDirectory(Path.Combine(appPath, "Output")).FullName;
            Config.SortIZAPI.selColName = "creation_date";
            Config.SortIZAPI.sortOrder = ListSortDirection.Descending;

            // args[0] is lower-cased before the comparison, so API or Create also match; any other
            // word opens the units screen.
            string screen = args.Length > 0 ? args[0].ToLower() : "units";
            if (screen == "api")
            {
                frmAPI api = new frmAPI();
                // Each pass builds a new frmAPI, so the jobs are fetched and shown again after the
                // details close; any other result ends the loop and the program.
                while (api.ShowDialog() == DialogResult.Yes)
                {
                    new frmDetailedAPI((List<JobIZAPI>)api.Tag, Config.SortIZAPI.selRowID).ShowDialog();
                    api = new frmAPI();
                }
            }
            else if (screen == "create")
            {
                Application.Run(new frmCreate());
            }
            else
            {
                Config.ConsoleActive = true;
                frmUnits units = null;
                // The lambda captures the variable units and not its value, so it sees the form
                // only once units is assigned below.
                IZLoop izloop = new IZLoop(t => units.NewJobFile());
                izloop.fillCouch2Struct();
                units = new frmUnits(izloop);
                Application.Run(units);
            }
        }
    }
}
