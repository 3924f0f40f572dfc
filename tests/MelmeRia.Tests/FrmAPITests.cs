/*
 * Tests the job list form frmAPI and the details form frmDetailedAPI against a FakeServer that
 * answers /jobs with three made-up jobs. Each frmAPI test points Config at the server and resets
 * the sort state, then opens the form, waits for the rows and drives it by raising mouse events
 * and clicks. The details tests build the job list directly from the same JSON. The dates and
 * scores of the jobs are chosen so that sorting, the day filters, the search and the scoring
 * images each give a different result.
 */
using MelmeRia.Configs;
using MelmeRia.Forms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelmeRia.Tests
{
    public class FrmAPITests : IDisposable
    {
        private readonly FakeServer izapi = new FakeServer();

        /// <summary>
        /// Three jobs: made two hours, three days and forty days ago.
        /// </summary>
        public static string JobsAnswer()
        {
            // The dates are written in local time with no zone and counted back from now, so the
            // job ages hold whenever the test runs; the overall scores 92, 48 and 74 fall above
            // 85, below 60 and between the two limits.
            Func<double, string> hoursAgo = h => DateTime.Now.AddHours(-h).ToString("yyyy-MM-ddTHH:mm:ss");
            var jobs = new[]
            {
                new { name = "Beta flyer", press_name = "Press 1", creation_date = hoursAgo(2), production_start_date = hoursAgo(1.5), last_measurement_date = hoursAgo(1), sheet_number = 1, sheet_side = "Front", customer_name = "Garden", scoring = new { overall = 92, solids = 95 }, scoring_success_over = 85, scoring_error_below = 60 },
                new { name = "Alpha report", press_name = "Press 2", creation_date = hoursAgo(72), production_start_date = hoursAgo(71), last_measurement_date = hoursAgo(70), sheet_number = 2, sheet_side = "Back", customer_name = "Bank", scoring = new { overall = 48, solids = 50 }, scoring_success_over = 85, scoring_error_below = 60 },
                new { name = "Gamma catalogue", press_name = "Press 1", creation_date = hoursAgo(960), production_start_date = hoursAgo(959), last_measurement_date = hoursAgo(955), sheet_number = 3, sheet_side = "", customer_name = "Outdoor", scoring = new { overall = 74, solids = 70 }, scoring_success_over = 85, scoring_error_below = 60 },
            };
            return JsonConvert.SerializeObject(new { version = "1.0", jobs });
        }

        public FrmAPITests()
        {
            // Config is static and shared, so every test restarts from creation_date descending,
            // no day filter and no chosen row.
            izapi.Answers["/jobs"] = JobsAnswer();
            Config.IZAPI_IPs = new[] { "127.0.0.1" };
            Config.IZAPI_Port = izapi.Port;
            Config.SortIZAPI.selColName = "creation_date";
            Config.SortIZAPI.sortOrder = ListSortDirection.Descending;
            Config.SortIZAPI.selDays = 0;
            Config.SortIZAPI.selRowID = -1;
            Config.Language = "EN";
            Lang.LoadLangs(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang"));
        }

        public void Dispose()
        {
            izapi.Dispose();
        }

        private static frmAPI Open(out DataGridView grid)
        {
            frmAPI form = new frmAPI();
            form.Show();
            // An out parameter can't be used inside a lambda, so the grid is copied to rows for
            // PumpUntil, which pumps messages until all three jobs are bound.
            DataGridView rows = grid = Ui.Field<DataGridView>(form, "dataGridView1");
            Assert.True(Ui.PumpUntil(() => rows.Rows.Count == 3));
            return form;
        }

        private static void ClickRow(DataGridView grid, int row)
        {
            // Clicks 5 px inside the job-name cell of the row, raising the protected mouse-down
            // and mouse-up handlers in the order a real click gives.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["name"].Index, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
            Ui.Raise(grid, "OnMouseDown", click);
            Ui.Raise(grid, "OnMouseUp", click);
        }

        private static string[] Shown(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => ((JobIZAPI)r.DataBoundItem).name).ToArray();
        }

        [Fact]
        public void JobList_ShowsTheJobsNewestFirstWithTranslatedHeaders_AndARowClickHandsTheJobOn()
        {
            frmAPI form = Open(out DataGridView grid);

            // Descending creation date puts the job from 2 h ago first and the one from 40 days
            // ago last; row 1 joins sheet number 2 and side Back as "2 Back".
            Assert.Equal(new[] { "Beta flyer", "Alpha report", "Gamma catalogue" }, Shown(grid));
            Assert.Equal("Date created", grid.Columns["creation_date"].HeaderText);
            Assert.Equal("Job score", grid.Columns["scoringOverall"].HeaderText);
            Assert.False(grid.Columns["customer_name"].Visible);
            Assert.Equal("2 Back", grid.Rows[1].Cells["signature_side"].Value);
            Assert.Contains("/jobs", izapi.Requests.Select(r => r.Path));

            // A click on the first row, the current one, which Mono leaves unselected.
            ClickRow(grid, 0);

            // The form passes on the list in its shown order through Tag and the clicked index
            // through selRowID, the same pair that Program gives to frmDetailedAPI.
            Assert.Equal(DialogResult.Yes, form.DialogResult);
            Assert.Equal(0, Config.SortIZAPI.selRowID);
            Assert.Equal("Beta flyer", ((List<JobIZAPI>)form.Tag)[0].name);
        }

        [Fact]
        public void JobList_HoldsItsJobsEachTimeItComesBackFromTheDetails()
        {
            // Runs the api loop of Program twice: list, row click, details, and a background click
            // that ends in Yes.
            for (int i = 0; i < 2; i++)
            {
                frmAPI form = Open(out DataGridView grid);
                ClickRow(grid, 1);
                frmDetailedAPI details = new frmDetailedAPI((List<JobIZAPI>)form.Tag, Config.SortIZAPI.selRowID);
                details.Show();
                Ui.Click(details);
                Assert.Equal(DialogResult.Yes, details.DialogResult);
            }

            Open(out DataGridView third).Close();
            // Each new frmAPI fetches /jobs once, so three openings make three requests.
            Assert.Equal(3, izapi.Requests.Count);
        }

        [Fact]
        public void HeaderClick_SortsByThatColumn_KeepingRowsAndListInStep()
        {
            frmAPI form = Open(out DataGridView grid);
            int column = grid.Columns["name"].Index;

            Ui.Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(column, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));

            Assert.Equal("name", Config.SortIZAPI.selColName);
            // Sorting by name ascending gives Alpha, Beta, Gamma, and the bound list itself is
            // reordered to match the rows.
            Assert.Equal(new[] { "Alpha report", "Beta flyer", "Gamma catalogue" }, Shown(grid));
            SortableBindingList<JobIZAPI> list = (SortableBindingList<JobIZAPI>)grid.DataSource;
            Assert.Equal(Shown(grid), list.Select(j => j.name));

            grid.Sort(grid.Columns["scoringOverall"], ListSortDirection.Descending);
            // By score descending the order is 92, 74, 48.
            Assert.Equal(new[] { "Beta flyer", "Gamma catalogue", "Alpha report" }, list.Select(j => j.name));
            Assert.Equal(list.Select(j => j.name), Shown(grid));
            form.Close();
        }

        [Fact]
        public void DayButtons_ShowOnlyTheJobsOfTheLastOneSevenOrThirtyDays()
        {
            frmAPI form = Open(out DataGridView grid);

            // Only the job from 2 hours ago is within one day; the 3-day-old job joins within
            // seven days, and the 40-day-old job is still left out at thirty.
            Ui.Click(Ui.Field<PictureBox>(form, "pct1d"));
            Assert.Equal(new[] { "Beta flyer" }, Shown(grid));
            Ui.Click(Ui.Field<PictureBox>(form, "pct7d"));
            Assert.Equal(new[] { "Beta flyer", "Alpha report" }, Shown(grid));
            Assert.Equal(7, Config.SortIZAPI.selDays);
            // Filtering leaves the same visible columns and the translated headers.
            Assert.Equal(new HashSet<string> { "name", "signature_side", "creation_date", "press_name", "TotalTime", "scoringOverall" }, new HashSet<string>(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name)));
            Assert.Equal("Date created", grid.Columns["creation_date"].HeaderText);
            Ui.Click(Ui.Field<PictureBox>(form, "pct30d"));
            Assert.Equal(new[] { "Beta flyer", "Alpha report" }, Shown(grid));
            form.Close();
        }

        [Fact]
        public void SearchText_KeepsTheRowsWhoseJobOrPressNameHoldsIt()
        {
            // The jobs of press 1 come without a press name.
            izapi.Answers["/jobs"] = JobsAnswer().Replace("\"press_name\":\"Press 1\"", "\"press_name\":null");
            frmAPI form = Open(out DataGridView grid);
            TextBox search = Ui.Field<TextBox>(form, "txtSearch");

            Ui.Raise(search, "OnEnter", EventArgs.Empty);
            // The search ignores case and copes with a null press name: "press 2" matches only
            // Alpha's press, and "CATA" matches only Gamma's job name.
            search.Text = "press 2";
            Assert.Equal(new[] { "Alpha report" }, Shown(grid));
            search.Text = "CATA";
            Assert.Equal(new[] { "Gamma catalogue" }, Shown(grid));
            // Empty text shows all the rows again.
            search.Text = "";
            Assert.Equal(3, Shown(grid).Length);
            form.Close();
        }
    }

    public class FrmDetailedAPITests
    {
        private static List<JobIZAPI> Jobs()
        {
            // Built directly from the server JSON, with the total time set on each job, since the
            // details form shows it.
            List<JobIZAPI> jobs = JsonConvert.DeserializeObject<IZAPI>(FrmAPITests.JobsAnswer()).jobs;
            jobs.ForEach(j => j.SetTotalTime());
            return jobs;
        }

        [Fact]
        public void Details_ShowTheChosenJob_AndTheArrowsStepThroughTheList()
        {
            frmDetailedAPI form = new frmDetailedAPI(Jobs(), 1);
            form.Show();
            PictureBox left = Ui.Field<PictureBox>(form, "pctLeft");
            PictureBox right = Ui.Field<PictureBox>(form, "pctRight");

            // Index 1 is Alpha; the expected 02:00:00 spans its creation 72 h ago to its last
            // measurement 70 h ago, and the tooltip names its production start date.
            Assert.Equal("Alpha report", Ui.Field<Label>(form, "lblJobNameVal").Text);
            Assert.Equal("Bank", Ui.Field<Label>(form, "lblCustomerNameVal").Text);
            Assert.Equal("02:00:00", Ui.Field<Label>(form, "lblProductionTimeVal").Text);
            Assert.Contains("Production start:        " + DateTime.Now.AddHours(-71).ToString("yyyy-MM-dd"), Ui.Field<ToolTip>(form, "toolTip_TotalTime").GetToolTip(Ui.Field<Label>(form, "lblProductionTimeVal")));
            Assert.Equal("50%", Ui.Field<Label>(form, "lblScoringSolidsVal").Text);
            Assert.Equal("48%", Ui.Field<Button>(form, "btnScoring").Text);
            Assert.True(left.Visible && right.Visible);

            // Stepping right reaches the last job, whose empty sheet side shows as Front; the
            // right arrow hides there, and a further click leaves the job unchanged.
            Ui.Click(right);
            Assert.Equal("Gamma catalogue", Ui.Field<Label>(form, "lblJobNameVal").Text);
            Assert.Equal("Front", Ui.Field<Label>(form, "lblSheetSideVal").Text);
            Assert.False(right.Visible);
            Ui.Click(right);
            Assert.Equal("Gamma catalogue", Ui.Field<Label>(form, "lblJobNameVal").Text);

            // Two steps left reach the first job, where the left arrow hides and the right arrow
            // shows again.
            Ui.Click(left);
            Ui.Click(left);
            Assert.Equal("Beta flyer", Ui.Field<Label>(form, "lblJobNameVal").Text);
            Assert.False(left.Visible);
            Assert.True(right.Visible);
            form.Close();
        }

        [Fact]
        public void ScoringImage_ChangesForRedAndGreen_AndStaysBetween()
        {
            // Gamma's 74 lies between the limits, so the designer image stays; Alpha's 48 is below
            // 60 and gets a red image, and back on Gamma that red image stays instead of the
            // designer image returning.
            List<JobIZAPI> jobs = Jobs();
            frmDetailedAPI form = new frmDetailedAPI(jobs, 2);
            Button scoring = Ui.Field<Button>(form, "btnScoring");
            System.Drawing.Image designerImage = scoring.Image;
            Assert.NotNull(designerImage);

            Ui.Click(Ui.Field<PictureBox>(form, "pctLeft"));
            System.Drawing.Image redImage = scoring.Image;
            Assert.NotSame(designerImage, redImage);

            Ui.Click(Ui.Field<PictureBox>(form, "pctRight"));
            Assert.Same(redImage, scoring.Image);

            // Beta's 92 is above 85, so a different image replaces the red one.
            Ui.Click(Ui.Field<PictureBox>(form, "pctLeft"));
            Ui.Click(Ui.Field<PictureBox>(form, "pctLeft"));
            Assert.NotSame(redImage, scoring.Image);
        }

        [Fact]
        public void CopyButton_PutsASummaryOnTheClipboard_AndABackgroundClickCloses()
        {
            // The language is reset and reloaded because other tests change the shared static
            // Config.
            Config.Language = "EN";
            Lang.LoadLangs(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang"));
            frmDetailedAPI form = new frmDetailedAPI(Jobs(), 0);
            form.Show();

            Ui.Click(Ui.Field<Button>(form, "btnCopyClipboard"));
            string text = Clipboard.GetText();

            // Each line is the label, a colon, a tab, the value and a newline; the solids score
            // appears here without a percent sign.
            Assert.StartsWith("Job name: \tBeta flyer\n", text);
            Assert.Contains("Press name: \tPress 1\n", text);
            Assert.Contains("Scoring solid: \t95\n", text);

            // A click on the form background closes it with Yes.
            Ui.Click(form);
            Assert.Equal(DialogResult.Yes, form.DialogResult);
        }
    }
}
