/*
 * Starts the program through its real entry point inside a fresh application domain and then works
 * its first window from the test thread. Each run returns, as strings, the window type, the
 * folders, the sort and console settings, the loaded languages and a translation; after those come
 * the job name shown in the details window when the list screen opens, and last whether the
 * program ended. Since each domain has its own static state, Config and Lang start from scratch on
 * every run.
 */
using MelmeRia.Configs;
using MelmeRia.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MelmeRia.Tests
{
    /// <summary>
    /// Runs the program's start in its own application domain, beside the program's files, and
    /// works its windows as a user would.
    /// </summary>
    public class StartProbe : MarshalByRefObject
    {
        /// <summary>
        /// Polls the open forms every 50 ms for up to 15 seconds and returns the first visible form
        /// with a handle that matches; otherwise it throws TimeoutException.
        /// </summary>
        private static Form WaitForForm(Func<Form, bool> wanted)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (DateTime.Now < end)
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && f.Visible && wanted(f));
                if (form != null)
                    return form;
                Thread.Sleep(50);
            }
            throw new TimeoutException("no window");
        }

        public string[] Run(string[] args)
        {
            // The entry point runs on its own STA thread, as Windows Forms needs, and as a
            // background thread so a window left open cannot keep the process alive.
            Thread main = new Thread(() => typeof(Config).Assembly.EntryPoint.Invoke(null, new object[] { args })) { IsBackground = true };
            main.SetApartmentState(ApartmentState.STA);
            main.Start();

            Form form = WaitForForm(f => true);
            // The order of this list fixes the indexes the tests read: 0 is the form type, 1 and 2
            // are the folders, 3 to 5 are the sort column, the sort order and the console flag, 6
            // is the languages and 7 is the translation.
            List<string> seen = new List<string> { form.GetType().Name, Config.InputPath, Config.OutputPath, Config.SortIZAPI.selColName, Config.SortIZAPI.sortOrder.ToString(), Config.ConsoleActive.ToString(), string.Join(",", Lang.GetLangs()), Lang.GetDesc(Config.Language, "Job score") };
            if (form is frmAPI)
            {
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                DateTime end = DateTime.Now.AddSeconds(10);
                // The grid is read through Invoke because its controls belong to the program's
                // thread; the loop waits up to 10 seconds for at least three rows, and then goes
                // on either way.
                while ((int)form.Invoke((Func<int>)(() => grid.Rows.Count)) < 3 && DateTime.Now < end)
                    Thread.Sleep(50);
                // Selects the second row and raises the cell click for column 0 of that row, as a
                // user's click would.
                form.Invoke((Action)(() => { grid.Rows[1].Selected = true; Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 1)); }));
                Form details = WaitForForm(f => f is frmDetailedAPI);
                seen.Add((string)details.Invoke((Func<string>)(() => Ui.Field<Label>(details, "lblJobNameVal").Text)));
                details.Invoke((Action)details.Close);
                // After the details window closes, the list comes back as a new frmAPI instance,
                // so the test waits for a form other than the first one.
                Form next = WaitForForm(f => f is frmAPI && f != form);
                next.Invoke((Action)next.Close);
            }
            else if (form is frmUnits)
                form.Invoke((Action)(() => Ui.Click(Ui.Field<PictureBox>(form, "pctClose"))));
            else
                form.Invoke((Action)form.Close);
            // Waits up to 15 seconds for Main to return after its last window has closed.
            seen.Add(main.Join(15000) ? "ended" : "still running");
            return seen.ToArray();
        }
    }

    public class ProgramTests
    {
        private static string[] Start(params string[] args)
        {
            // The new domain reuses this domain's setup, so the program finds its files in the
            // same base folder.
            AppDomain domain = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                StartProbe probe = (StartProbe)domain.CreateInstanceAndUnwrap(typeof(StartProbe).Assembly.FullName, typeof(StartProbe).FullName);
                return probe.Run(args);
            }
            finally
            {
                // Unloading in finally discards the program's static state and any windows still
                // left, even when the run throws.
                AppDomain.Unload(domain);
            }
        }

        [Theory]
        [InlineData(new string[0], "frmUnits", "True")]
        [InlineData(new[] { "create" }, "frmCreate", "False")]
        public void Main_LoadsSettingsAndLanguages_SetsTheFolders_AndOpensTheNamedScreen(string[] args, string screen, string consoleActive)
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;

            string[] seen = Start(args);

            Assert.Equal(screen, seen[0]);
            // The configured folders may end in '/', so the slash is trimmed before they are
            // compared with the default Input and Output folders beside the program.
            Assert.Equal(Path.Combine(home, "Input"), seen[1].TrimEnd('/'));
            Assert.Equal(Path.Combine(home, "Output"), seen[2].TrimEnd('/'));
            Assert.True(Directory.Exists(seen[1]) && Directory.Exists(seen[2]));
            // With no ini file present, the sort defaults to creation_date, descending, and the
            // console flag depends on which screen was opened.
            Assert.Equal(new[] { "creation_date", "Descending", consoleActive }, seen.Skip(3).Take(3));
            Assert.Contains("en", seen[6].Split(','));
            // The English translation of "Job score" is the key itself.
            Assert.Equal("Job score", seen[7]);
            Assert.Equal("ended", seen.Last());
        }

        [Fact]
        public void Main_Api_ShowsTheDetailsOfTheClickedJob_ThenTheListAgain()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MelmeRia.ini");
            using (FakeServer izapi = new FakeServer())
            {
                izapi.Answers["/jobs"] = FrmAPITests.JobsAnswer();
                // Points the program at the fake server through an ini file in the program's
                // folder; the file is deleted afterwards so other runs start from the defaults.
                File.WriteAllText(ini, $"[GENERAL]\nIZAPI_IPs=127.0.0.1\nIZAPI_Port={izapi.Port}\n");
                try
                {
                    string[] seen = Start("api");

                    Assert.Equal("frmAPI", seen[0]);
                    // Index 8 holds the job name that the details window showed for the clicked
                    // row.
                    Assert.Equal("Alpha report", seen[8]);
                    Assert.Equal("ended", seen.Last());
                }
                finally
                {
                    File.Delete(ini);
                }
            }
        }
    }
}
