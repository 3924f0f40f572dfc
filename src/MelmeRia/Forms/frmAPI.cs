/*
 * Shows jobs fetched from one or more job servers in a sortable grid and lets the user pick one.
 * On load a worker thread requests each configured address in turn and parses the JSON reply. It
 * raises refreshDatagGridView with each batch, and RefreshDataGridView moves the work onto the UI
 * thread to add the jobs to the shared binding list blist. The grid is then re-sorted and filtered
 * by age in days. The sort column, sort direction, day filter and selected row are kept in
 * Config.SortIZAPI, so they carry over between openings. Clicking a row closes the form with
 * DialogResult.Yes and puts the displayed job list in Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using MelmeRia.Configs;
using MelmeRia.Properties;

namespace MelmeRia.Forms
{
    public partial class frmAPI : Form
    {
        /// <summary>
        /// Raised from the fill thread with a List&lt;JobIZAPI&gt; as sender; RefreshDataGridView
        /// is the only handler attached here.
        /// </summary>
        public event EventHandler refreshDatagGridView;
        private int selectedItem = 0;
        /// <summary>
        /// Jobs behind the current view: the latest batch after a refresh, the day-filtered subset
        /// after DisplayListView, or the displayed list after a row click.
        /// </summary>
        private List<JobIZAPI> currentJobs = new List<JobIZAPI>();
        /// <summary>
        /// Holds every job added by refreshes, batches from all addresses appended in turn.
        /// DisplayListView filters from this list.
        /// </summary>
        private SortableBindingList<JobIZAPI> blist;

        public frmAPI()
        {
            InitializeComponent();
        }

        private void frmAPI_Load(object sender, EventArgs e)
        {
            // Highlights the day button saved from a previous session before any data arrives.
            ResetPicturesDays(Config.SortIZAPI.selDays);

            // The handler is attached before the thread starts, so the first batch raised by the
            // thread has a subscriber.
            this.refreshDatagGridView += RefreshDataGridView;
            // Columns must exist before the first refresh, because RefreshDataGridView sorts by a
            // column name.
            this.InitList();

            // Fetching off the UI thread keeps the form responsive while each address waits up to
            // its one-second timeout.
            Thread fillThread = new Thread(Thread_FillFromIZAPI);
            fillThread.Start();
        }

        public void RefreshDataGridView(object sender, EventArgs e)
        {
            // The batch arrives as the event sender, so it must be a List<JobIZAPI>.
            List<JobIZAPI> listJobs = (List<JobIZAPI>)sender;

            // Total times are computed on the calling thread, before any marshaling, so the grid
            // sees them already set.
            listJobs.ForEach(it => it.SetTotalTime());
            // True when raised from the fill thread; BeginInvoke then queues the same steps as the
            // else branch onto the UI thread.
            if (dataGridView1.InvokeRequired)
            {
                dataGridView1.BeginInvoke(new MethodInvoker(() =>
                {
                    currentJobs.Clear();
                    foreach (JobIZAPI item in listJobs)
                    {
                        // Appends to blist without clearing it, so jobs from earlier addresses
                        // stay in the grid.
                        blist.Add(item);
                        currentJobs.Add(item);
                    }
                    dataGridView1.DataSource = blist;
                    // Re-applies the saved sort. selColName must name a generated column, or
                    // Columns[...] yields null.
                    dataGridView1.Sort(dataGridView1.Columns[Configs.Config.SortIZAPI.selColName], Configs.Config.SortIZAPI.sortOrder);
                    // Applies the saved day filter, which may replace DataSource with a filtered
                    // list.
                    this.DisplayListView(Configs.Config.SortIZAPI.selDays);
                    this.SetGridOrder();
                    dataGridView1.ClearSelection();
                }));
            }
            else
            {
                currentJobs.Clear();
                foreach (JobIZAPI item in listJobs)
                {
                    blist.Add(item);
                    currentJobs.Add(item);
                }
                dataGridView1.DataSource = blist;
                dataGridView1.Sort(dataGridView1.Columns[Configs.Config.SortIZAPI.selColName], Configs.Config.SortIZAPI.sortOrder);
                this.DisplayListView(Configs.Config.SortIZAPI.selDays);
                this.SetGridOrder();
                dataGridView1.ClearSelection();
            }    
        }

        private void Thread_FillFromIZAPI()
        {
            List<String> IPs = new List<string>(Config.IZAPI_IPs);
            foreach (string ip in IPs)
            {
                // Returns an empty string on any request failure.
                var jsonResult = Get_IZAPI_content(ip, Config.IZAPI_Port);
                try
                {
                    // An empty reply deserializes to null and is skipped by the check below.
                    // Malformed JSON lands in the empty catch, so one bad address does not stop
                    // the loop.
                    IZAPI izApi = JsonConvert.DeserializeObject<IZAPI>(jsonResult);

                    if (izApi != null)
                    {
                        for (int i = 0; i < izApi.jobs.Count(); i++)
                        {
                            // IDs are positions within this address's batch, so they run 0 to n-1
                            // for each address.
                            izApi.jobs[i].ID = i;
                        }
                        this.refreshDatagGridView(izApi.jobs, EventArgs.Empty);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void InitList()
        {
            try
            {
                // Binding an empty list makes the grid generate one column per JobIZAPI property,
                // so the named columns exist before any job arrives.
                List<JobIZAPI> trivialList = new List<JobIZAPI>(); 
                blist = new SortableBindingList<JobIZAPI>(trivialList);
                dataGridView1.DataSource = blist;   
                
                dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                dataGridView1.DefaultCellStyle.Font = new Font(FontFamily.GenericSansSerif, 11);
                
                // Any exception here is swallowed, for example a column name that no longer
                // matches a property.
                this.AdjustColumns();

                dataGridView1.RowTemplate.Height = 50;
                dataGridView1.RowTemplate.MinimumHeight = 40;

                this.SetGridOrder();
            }
            catch (Exception)
            {
            }
        }

        private void AdjustColumns()
        {
            // Adjust column headers
            var lang = "";
            // Lang.GetDesc returns null when no text is found, so each header falls back to the
            // English literal; lang only holds the lookup result for the comparison.
            dataGridView1.Columns["name"].HeaderText = (lang = Lang.GetDesc(Config.Language, "Job name", false)) == null ? "Job Name" : lang;
            dataGridView1.Columns["signature_side"].HeaderText = (lang = Lang.GetDesc(Config.Language, "Signature - Side", false)) == null ? "Signature - Side" : lang;
            dataGridView1.Columns["creation_date"].HeaderText = (lang = Lang.GetDesc(Config.Language, "Date created", false)) == null ? "Creation date" : lang;
            dataGridView1.Columns["press_name"].HeaderText = (lang = Lang.GetDesc(Config.Language, "PressName", false)) == null ? "Press name" : lang;
            dataGridView1.Columns["TotalTime"].HeaderText = (lang = Lang.GetDesc(Config.Language, "Production time", false)) == null ? "Total time" : lang;
            dataGridView1.Columns["scoringOverall"].HeaderText = (lang = Lang.GetDesc(Config.Language, "Job score", false)) == null ? "Scoring overall" : lang;

            // Adjust SortMode
            dataGridView1.Columns["name"].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView1.Columns["signature_side"].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView1.Columns["creation_date"].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView1.Columns["press_name"].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView1.Columns["TotalTime"].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView1.Columns["scoringOverall"].SortMode = DataGridViewColumnSortMode.Automatic;

            // Align right the columns TotalTime & scoringOverall
            dataGridView1.Columns["TotalTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns["scoringOverall"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // These are columns generated from JobIZAPI properties that are hidden; only the six
            // columns above stay visible.
            dataGridView1.Columns["ID"].Visible = false;
            dataGridView1.Columns["sheet_number"].Visible = false;
            dataGridView1.Columns["sheet_side"].Visible = false;
            dataGridView1.Columns["targetset"].Visible = false;
            dataGridView1.Columns["operator_name"].Visible = false;
            dataGridView1.Columns["operator_comments"].Visible = false;
            dataGridView1.Columns["customer_name"].Visible = false;
            dataGridView1.Columns["inks"].Visible = false;
            dataGridView1.Columns["scoring_sheet"].Visible = false;
            dataGridView1.Columns["number_of_scans"].Visible = false;
            dataGridView1.Columns["scans_make_ready"].Visible = false;
            dataGridView1.Columns["scans_production"].Visible = false;
            dataGridView1.Columns["last_measurement_date"].Visible = false;
            dataGridView1.Columns["production_start_date"].Visible = false;
            dataGridView1.Columns["error"].Visible = false;
            dataGridView1.Columns["scoring"].Visible = false;
            dataGridView1.Columns["sheets_counted_make_ready"].Visible = false;
            dataGridView1.Columns["sheets_counted_production"].Visible = false;
            dataGridView1.Columns["scoring_success_over"].Visible = false;
            dataGridView1.Columns["scoring_error_below"].Visible = false;
        }

        private void SetGridOrder()
        {
            // The resulting left-to-right order is name, signature_side, creation_date,
            // press_name, TotalTime, scoringOverall, then the hidden ID.
            dataGridView1.Columns["ID"].DisplayIndex = 6;
            dataGridView1.Columns["scoringOverall"].DisplayIndex = 5;
            dataGridView1.Columns["TotalTime"].DisplayIndex = 4;
            dataGridView1.Columns["press_name"].DisplayIndex = 3;
            dataGridView1.Columns["creation_date"].DisplayIndex = 2;
            dataGridView1.Columns["signature_side"].DisplayIndex = 1;
            dataGridView1.Columns["name"].DisplayIndex = 0;
        }

        private void DisplayListView(int _days)
        {
            dataGridView1.ClearSelection();
            dataGridView1.CurrentCell = null;

            // Zero or negative means no day filter: the current source is only re-sorted by the
            // saved column.
            if (_days <= 0)
            {
                dataGridView1.Sort(dataGridView1.Columns[Configs.Config.SortIZAPI.selColName], Configs.Config.SortIZAPI.sortOrder);
                return;
            }

            currentJobs.Clear();
            foreach (JobIZAPI item in blist)
            {
                try
                {
                    // A creation_date that does not unbox to DateTime, null included, throws and
                    // is skipped by the empty catch, so that job is left out.
                    var created = (DateTime)item.creation_date;

                    // TimeSpan.Days counts whole days, so a job created 7 days and 23 hours ago
                    // gives 7 and still passes the 7-day filter.
                    if ((DateTime.Now - created).Days <= _days)
                    {
                        currentJobs.Add(item);
                    }
                }
                catch
                { }
            }

            // The new source regenerates the grid columns, so headers, hidden columns and order
            // are applied again just after.
            dataGridView1.DataSource = new SortableBindingList<JobIZAPI>(currentJobs);
            this.AdjustColumns();
            this.SetGridOrder();
            dataGridView1.ClearSelection();
        }

        public string Get_IZAPI_content(string _IP, int _port)
        {
            string result = "";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}:{1}/jobs", _IP, _port));
                request.Method = "GET";
                request.ContentType = "application/json";
                request.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:28.0) Gecko/20100101 Firefox/28.0";
                string authInfo = "API_USER" + ":" + "API_PASSWORD";
                authInfo = Convert.ToBase64String(Encoding.UTF8.GetBytes(authInfo));
                authInfo = "Basic " + authInfo;
                request.Headers.Add("AUTHORIZATION", authInfo);
                // One second per address, in milliseconds.
                request.Timeout = 1000;
                var response = (HttpWebResponse)request.GetResponse();
                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                result = reader.ReadToEnd();
                // Any failure along the way, the timeout included, leaves result as the empty
                // string.
                response.Close();
            }
            catch (Exception)
            {
            }
            return result;
        }

        private void ResetPicturesDays(int _active)
        {
            // The image with the s suffix goes to the button for _active and the plain images to
            // the other two. Values other than 1, 7 or 30 leave all three images unchanged.
            switch (_active)
            {
                case 1:
                    pct1d.Image = Resources.calendar_1s;
                    pct7d.Image = Resources.calendar_7;
                    pct30d.Image = Resources.calendar_30;
                    break;
                case 7:
                    pct1d.Image = Resources.calendar_1;
                    pct7d.Image = Resources.calendar_7s;
                    pct30d.Image = Resources.calendar_30;
                    break;
                case 30:
                    pct1d.Image = Resources.calendar_1;
                    pct7d.Image = Resources.calendar_7;
                    pct30d.Image = Resources.calendar_30s;
                    break;
            }
        }

        #region Events

        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative index is the top-left header cell, which belongs to no column.
            if (e.ColumnIndex >= 0)
            {
                Config.SortIZAPI.selColName = dataGridView1.Columns[e.ColumnIndex].Name;
                // Stores the direction shown by the header's sort glyph, so later refreshes sort
                // the same way. Any glyph other than Ascending, None included, is saved as
                // Descending.
                Config.SortIZAPI.sortOrder = dataGridView1.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
                dataGridView1.ClearSelection();
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The index counts rows in the current sorted and filtered view, and it matches
                // the list copied into Tag below.
                Config.SortIZAPI.selRowID = e.RowIndex;
                this.selectedItem = e.RowIndex;

                // Copies the displayed rows in their displayed order, so the caller can look up
                // the selected row by the index above.
                this.currentJobs = ((SortableBindingList<JobIZAPI>)dataGridView1.DataSource).ToList();
                this.Tag = this.currentJobs;

                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        private void pct1d_Click(object sender, EventArgs e)
        {
            // Each day button saves its choice in Config, swaps the button images, and filters
            // blist again.
            Config.SortIZAPI.selDays = 1;
            ResetPicturesDays(1);
            DisplayListView(1);
        }

        private void pct7d_Click(object sender, EventArgs e)
        {
            Config.SortIZAPI.selDays = 7;
            ResetPicturesDays(7);
            DisplayListView(7);
        }

        private void pct30d_Click(object sender, EventArgs e)
        {
            Config.SortIZAPI.selDays = 30;
            ResetPicturesDays(30);
            DisplayListView(30);
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The row at the binding position can't be made invisible (under Mono not even without a
            // current cell), so the position moves first to a matching row; with none, it stays shown.
            BindingManagerBase binding = dataGridView1.BindingContext[dataGridView1.DataSource];
            // Rows are matched against job name and press name, ignoring case through ToUpper.
            // Empty search text matches every row, because Contains on an empty string is true.
            List<DataGridViewRow> matching = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Convert.ToString turns a null cell value into an empty string, so the Contains
                // calls below do not throw.
                var jobName = Convert.ToString(row.Cells["name"].Value);
                var pressName = Convert.ToString(row.Cells["press_name"].Value);
                // For example, the text "ab" matches a job named "Lab1" because both sides are
                // upper-cased.
                if (jobName.ToUpper().Contains(this.txtSearch.Text.ToUpper()) || pressName.ToUpper().Contains(this.txtSearch.Text.ToUpper()))
                    matching.Add(row);
            }
            // Moves the binding position to the first match so that every non-matching row can be
            // hidden.
            if (matching.Count > 0)
                binding.Position = matching[0].Index;
            // Rows outside the match list are hidden, except the one at the binding position,
            // which stays visible when nothing matches.
            foreach (DataGridViewRow row in dataGridView1.Rows)
                row.Visible = matching.Contains(row) || row.Index == binding.Position;
        }

        private void txtSearch_Enter(object sender, EventArgs e)
        {
            // Clears the current cell so that the search starts with no row active.
            dataGridView1.ClearSelection();
            dataGridView1.CurrentCell = null;
        }

        #endregion

    }
}
