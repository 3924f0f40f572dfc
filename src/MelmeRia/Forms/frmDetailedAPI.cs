/*
 * Shows the jobs of a caller-supplied list one at a time in a detail window, with arrow pictures
 * to step through the list and a button that copies the shown job to the clipboard as text. The
 * constructor builds the controls, replaces captions with translated text from Lang.GetDesc, and
 * then fills the value labels for the starting index through DisplayItem. The job list and
 * currentItem are the shared state: DisplayItem moves currentItem only to an index inside the
 * list, and the clipboard handler reads whichever job currentItem points at. A click on the form's
 * own background sets Tag to "1" and the dialog result to Yes, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MelmeRia.Configs;
using MelmeRia.Properties;
using System.Drawing;
using MelmeRia.Classes;

namespace MelmeRia.Forms
{
    public class frmDetailedAPI : Form
    {
        /// <summary>
        /// The list handed to the constructor, held by reference; every display and copy indexes
        /// into it with currentItem.
        /// </summary>
        private List<JobIZAPI> jobs;
        /// <summary>
        /// Index of the shown job, set directly from the constructor argument and afterwards
        /// changed only by DisplayItem, and only to an index that lies within the list.
        /// </summary>
        private int currentItem;
        /// <summary>
        /// Owns the tooltip component and is disposed in Dispose.
        /// </summary>
        private IContainer components;

        private Panel panelMain;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelNavRight;
        private Panel panelNavLeft;
        private Panel panelNames;
        private Panel panelDates;
        private Label lblOperatorComment;
        private Label lblOperatorName;
        private Label lblPressName;
        private Label lblCustomerName;
        private Label lblJobNameVal;
        private TableLayoutPanel tableLayoutPanelDates;
        private Label lblCreationTime;
        private TableLayoutPanel tableLayoutPanelNames;
        private Label lblProductionTime;
        private Label lblCreationTimeVal;
        private Label lblProductionTimeVal;
        private Label lblCustomerNameVal;
        private Label lblPressNameVal;
        private Label lblOperatorNameVal;
        private Label lblOperatorCommentsVal;
        private TableLayoutPanel tableLayoutPanelTargetset;
        private Label lblTargetset;
        private Label lblScoringSheets;
        private Label lblNumberScan;
        private Label lblScanMakeready;
        private Label lblSheetMakeready;
        private Label lblScanProduction;
        private Label lblSheetsProduction;
        private Label lblTargetsetVal;
        private Label lblScoringSheetsVal;
        private Label lblNumberScanVal;
        private Label lblScanMakereadyVal;
        private Label lblSheetMakereadyVal;
        private Label lblScanProductionVal;
        private Label lblSheetsProductionVal;
        private TableLayoutPanel tableLayoutPanelSpots;
        private Label lblScoringSolids;
        private Label lblScoringSpots;
        private Label lblScoringDotgain;
        private Label lblScoringGray;
        private Label lblScoringMidtone;
        private Label lblScoringOverprint;
        private Label lblScoringPaper;
        private Label lblScoringSolidsVal;
        private Label lblScoringSpotsVal;
        private Label lblScoringDotgainVal;
        private Label lblScoringGrayVal;
        private Label lblScoringMidtoneVal;
        private Label lblScoringOverprintVal;
        private Label lblScoringPaperVal;
        private Label lblScoring;
        private TableLayoutPanel tableLayoutPanelScoringOverall;
        /// <summary>
        /// Shows the overall score as text, with its image swapped to a red or green resource per
        /// job.
        /// </summary>
        private Button btnScoring;
        /// <summary>
        /// The forward and back arrows are hidden at the last and first job, so clicks can only go
        /// to an existing neighbour.
        /// </summary>
        private PictureBox pctRight;
        private PictureBox pctLeft;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblCreationDateVal;
        private Label lblCreationDate;
        /// <summary>
        /// Sits in a column whose absolute width is 0, as does label4, so neither is seen.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Carries the creation, production start and last measurement times for the shown job; its
        /// text is rebuilt on every DisplayItem.
        /// </summary>
        private ToolTip toolTip_TotalTime;
        private Button btnCopyClipboard;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblSheetSideVal;
        private Label lblSheetSide;
        private Label label4;
        private Label lblSheetNumber;
        private Label lblSheetNumberVal;
        public frmDetailedAPI(List<JobIZAPI> _jobs, int _initItem = 0)
        {
            // Must run first, because LoadLanguage and DisplayItem write to labels that are
            // created here.
            InitializeComponent();

            jobs = _jobs;
            currentItem = _initItem;

            // Captions are set once; DisplayItem only writes value labels, so stepping between
            // jobs does not repeat the translation.
            LoadLanguage();

            // With an empty list or an out-of-range start index DisplayItem returns at once, and
            // the designer placeholder texts stay.
            DisplayItem(currentItem);

        }

        /// <summary>
        /// Does nothing; all setup happens in the constructor.
        /// </summary>
        private void frmDetailedAPI_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicks on child controls go to those controls, so only a click on the bare form
        /// background reaches this handler.
        /// </summary>
        private void frmDetailedAPI_Click(object sender, EventArgs e)
        {
            Tag = "1";
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void pctLeft_Click(object sender, EventArgs e)
        {
            // At index 0 this asks for -1, which DisplayItem rejects, leaving the current job
            // shown.
            DisplayItem(currentItem - 1);
        }

        private void pctRight_Click(object sender, EventArgs e)
        {
            // At the last index this asks for Count, which DisplayItem rejects in the same way.
            DisplayItem(currentItem + 1);
        }

        /// <summary>
        /// Each caption is replaced only when Lang.GetDesc returns non-null, so a missing
        /// translation keeps the designer text.
        /// </summary>
        private void LoadLanguage()
        {
            string tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Date created");
            if (tmpString != null)
                lblCreationDate.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "PressName");
            if (tmpString != null)
                lblPressName.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Customer");
            if (tmpString != null)
                lblCustomerName.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Producer");
            if (tmpString != null)
                lblOperatorName.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Comments");
            if (tmpString != null)
                lblOperatorComment.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Sheet number");
            if (tmpString != null)
                lblSheetNumber.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Sheet side");
            if (tmpString != null)
                lblSheetSide.Text = tmpString;

            //---
            string tmpNumberScan = Lang.GetDesc(Config.Language, "Number of measurements");
            if (tmpNumberScan != null)
                lblNumberScan.Text = tmpNumberScan;

            tmpString = Lang.GetDesc(Config.Language, "Production time");
            if (tmpString != null)
                lblProductionTime.Text = tmpString;

            //---
            string tmpMakeready = Lang.GetDesc(Config.Language, "MakeReady");
            // A combined caption is built only when both words exist, e.g. the "Number of
            // measurements" text, a space, then the "MakeReady" text; if either lookup is null the
            // label keeps its designer text.
            if (tmpMakeready != null && tmpNumberScan != null)
                lblScanMakeready.Text = $"{tmpNumberScan} {tmpMakeready}";

            string tmpProduction = Lang.GetDesc(Config.Language, "Production");
            if (tmpProduction != null && tmpNumberScan != null)
                lblScanProduction.Text = $"{tmpNumberScan} {tmpProduction}";

            //---
            tmpString = Lang.GetDesc(Config.Language, "Scoring");
            if (tmpString != null)
                lblScoring.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Dot gain");
            if (tmpString != null)
                lblScoringDotgain.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Grays");
            if (tmpString != null)
                lblScoringGray.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Midtone spread");
            if (tmpString != null)
                lblScoringMidtone.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Overprint");
            if (tmpString != null)
                lblScoringOverprint.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Paper");
            if (tmpString != null)
                lblScoringPaper.Text = tmpString;

            // The same "Scoring" key also labels the scoring-sheet row, so both rows show one
            // caption.
            tmpString = Lang.GetDesc(Config.Language, "Scoring");
            if (tmpString != null)
                lblScoringSheets.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Solid");
            if (tmpString != null)
                lblScoringSolids.Text = tmpString;

            tmpString = Lang.GetDesc(Config.Language, "Spot");
            if (tmpString != null)
                lblScoringSpots.Text = tmpString;

            //---
            string tmpSheetCounter = Lang.GetDesc(Config.Language, "Sheet counter");
            // Reuses tmpMakeready and tmpProduction from the lookups above, so those lookups must
            // stay ahead of this block.
            if (tmpSheetCounter != null && tmpMakeready != null)
                lblSheetMakeready.Text = $"{tmpSheetCounter} {tmpMakeready}";

            if (tmpSheetCounter != null && tmpProduction != null)
                lblSheetsProduction.Text = $"{tmpSheetCounter} {tmpProduction}";

            //---
            tmpString = Lang.GetDesc(Config.Language, "Targetset");
            if (tmpString != null)
                lblTargetset.Text = tmpString;
        }
        /// <summary>
        /// Valid ids run from 0 to Count-1: with 3 jobs, DisplayItem(3) returns and currentItem
        /// stays 2. Each group of labels is filled inside its own try/catch, so a failure in one
        /// group does not stop the later groups. Labels in a failed group that were not yet reached
        /// keep whatever the previous job put there.
        /// </summary>
        private void DisplayItem(int _id)
        {
            //Checking the limits
            if (_id < 0 || _id >= jobs.Count())
                return; //do not change the currentItem!!!

            //Refreshing the number ID
            try
            {
                // Set before anything in this block can throw, so currentItem follows the newly
                // chosen job even if a field below fails.
                currentItem = _id;

                // With 3 jobs: at index 0 only the right arrow shows, at index 2 only the left;
                // with a single job both are hidden.
                pctLeft.Visible = _id > 0;
                pctRight.Visible = _id < jobs.Count() - 1;

                lblJobNameVal.Text = jobs[_id].name;
                lblCustomerNameVal.Text = jobs[_id].customer_name;
                lblPressNameVal.Text = jobs[_id].press_name;
                lblOperatorNameVal.Text = jobs[_id].operator_name;
                lblOperatorCommentsVal.Text = jobs[_id].operator_comments;
            }
            catch { }

            try
            {
                //---
                lblSheetSideVal.Text = jobs[_id].sheet_side;
                // An empty side is shown as "Front".
                if (lblSheetSideVal.Text == string.Empty)
                    lblSheetSideVal.Text = "Front";

                lblSheetNumberVal.Text = jobs[_id].sheet_number.ToString();
            }
            catch { }

            //---
            try
            {
                string strCreation;
                string strLastMeasurementDate;

                // -- Creation Date
                lblCreationDateVal.Text = jobs[_id].creation_date.ToString("yyyy-MM-dd");
                // The creation timestamp is split into a date label and a 24-hour time label.
                lblCreationTimeVal.Text = jobs[_id].creation_date.ToString("HH:mm:ss");

                // Process Time
                lblProductionTimeVal.Text = jobs[_id].TotalTime;

                // Calculate values for ToolTip
                strCreation = jobs[_id].creation_date.ToString() == "" ? "" : jobs[_id].creation_date.ToString("yyyy-MM-dd  HH:mm:ss");

                // The tooltip uses date and time separated by two spaces.
                string strStartDate = jobs[_id].production_start_date.ToString() == "" ? "" : jobs[_id].production_start_date.ToString("yyyy-MM-dd  HH:mm:ss");

                strLastMeasurementDate = jobs[_id].last_measurement_date.ToString() == "" ? "" : jobs[_id].last_measurement_date.ToString("yyyy-MM-dd  HH:mm:ss");

                // Lines are joined with \n; the runs of spaces line up the values after the three
                // captions.
                string strToolTip = $"Creation:                     {strCreation}\n" +
                                    $"Production start:        {strStartDate}\n" +
                                    $"Last measurement:    {strLastMeasurementDate}";

                // Attached to both the value and its caption, so hovering either shows it;
                // SetToolTip replaces the previous job's text.
                toolTip_TotalTime.SetToolTip(lblProductionTimeVal, strToolTip);
                toolTip_TotalTime.SetToolTip(lblProductionTime, strToolTip);
            }
            catch { }


            //---
            try
            {
                // -- Target
                lblTargetsetVal.Text = jobs[_id].targetset;
            }
            catch { }

            //---
            try
            {
                // -- Scoring Sheet
                lblScoringSheetsVal.Text = jobs[_id].scoring_sheet;
            }
            catch { }

            //---
            try
            {
                // -- N of Scans
                lblNumberScanVal.Text = jobs[_id].number_of_scans.ToString();
            }
            catch { }

            //---
            try
            {
                // -- N of Scan MakeReady
                lblScanMakereadyVal.Text = jobs[_id].scans_make_ready.ToString();
            }
            catch { }

            //---
            try
            {
                // -- N of Sheets MakeReady
                lblSheetMakereadyVal.Text = jobs[_id].sheets_counted_make_ready.ToString();
            }
            catch { }

            //---
            try
            {
                // -- N of Scan Production
                lblScanProductionVal.Text = jobs[_id].scans_production.ToString();
            }
            catch { }

            //---
            try
            {
                // -- N of Sheets Production
                lblSheetsProductionVal.Text = jobs[_id].sheets_counted_production.ToString();
            }
            catch { }

            try
            {
                // -- Scoring Overall
                int iScore;
                // The result of TryParse is ignored; text that does not parse leaves iScore at 0,
                // and that 0 is what the colour lookup receives.
                int.TryParse(jobs[_id].scoringOverall, out iScore);


                // Passes the parsed score and this job's two thresholds to the shared colour
                // helper.
                System.Drawing.Color OverColor = Classes.Tools.GetColor4Scoring(iScore, jobs[_id].scoring_success_over, jobs[_id].scoring_error_below);
                // Only the names "Red" and "Green" change the image; any other name leaves the
                // image from the previous job or the designer resource.
                switch (OverColor.Name)
                {
                    case "Red":
                        btnScoring.Image = Resources.Scoring_red;
                        break;
                    case "Green":
                        btnScoring.Image = Resources.Scoring_green;
                        break;
                }

                // Uses the raw string rather than iScore, e.g. "87" shows as "87%".
                btnScoring.Text = jobs[_id].scoringOverall + "%";


                //---
                lblScoringSolidsVal.Text = $"{jobs[_id].scoring.solids}%";
                // If scoring is null, the first access throws and none of the seven sub-score
                // labels change; the button above has already been updated by then.
                lblScoringSpotsVal.Text = $"{jobs[_id].scoring.spots}%";
                lblScoringDotgainVal.Text = $"{jobs[_id].scoring.dotgain}%";
                lblScoringGrayVal.Text = $"{jobs[_id].scoring.gray}%";
                lblScoringMidtoneVal.Text = $"{jobs[_id].scoring.midtone_spread}%";
                lblScoringOverprintVal.Text = $"{jobs[_id].scoring.overprints}%";
                lblScoringPaperVal.Text = $"{jobs[_id].scoring.paper}%";



            }
            catch { }

        }

        /// <summary>
        /// Builds one "caption: \tvalue\n" line per field and puts the whole text on the clipboard.
        /// Each caption falls back to fixed English text when its translation is missing. Unlike
        /// DisplayItem there is no try/catch, so this relies on currentItem pointing at a job in
        /// the list.
        /// </summary>
        private void btnCopyClipboard_Click(object sender, EventArgs e)
        {
            string s = string.Empty;

            //---
            string tmpJobName = Lang.GetDesc(Config.Language, "Job name");
            s += $"{(tmpJobName ?? "Job name")}: \t{jobs[currentItem].name}\n";

            //---
            string tmpCreationData = Lang.GetDesc(Config.Language, "Date created");
            // creation_date is written with its default ToString, so its format follows the
            // current culture rather than the yyyy-MM-dd used on screen.
            s += $"{(tmpCreationData ?? "Date created")}: \t{jobs[currentItem].creation_date}\n";

            //---
            string tmpProduction = Lang.GetDesc(Config.Language, "Production time");
            s += $"{(tmpProduction ?? "Production time")}: \t{jobs[currentItem].TotalTime}\n";

            //---
            string tmpPressName = Lang.GetDesc(Config.Language, "PressName");
            s += $"{(tmpPressName ?? "Press name")}: \t{jobs[currentItem].press_name}\n";

            //---
            string tmpCustomer = Lang.GetDesc(Config.Language, "Customer");
            s += $"{(tmpCustomer ?? "Customer")}: \t{jobs[currentItem].customer_name}\n";

            //---
            string tmpOperator = Lang.GetDesc(Config.Language, "Producer");
            s += $"{(tmpOperator ?? "Producer")}: \t{jobs[currentItem].operator_name}\n";

            //---
            string tmpOperatorComment = Lang.GetDesc(Config.Language, "Comments");
            // The fallback caption "Producer comments" differs from the lookup key "Comments".
            s += $"{(tmpOperatorComment ?? "Producer comments")}: \t{jobs[currentItem].operator_comments}\n";

            //---
            string tmpNumberScan = Lang.GetDesc(Config.Language, "Number of measurements");
            s += $"{(tmpNumberScan ?? "Number of measurements")}: \t{jobs[currentItem].number_of_scans}\n";

            string tmpMakeready = Lang.GetDesc(Config.Language, "MakeReady");
            // Uses the same word pairs as LoadLanguage, but falls back to a fixed English caption
            // instead of the designer text.
            s += $"{((tmpMakeready != null && tmpNumberScan != null) ? $"{tmpNumberScan} {tmpMakeready}" : "Scans makeready")}: \t{jobs[currentItem].scans_make_ready}\n";

            string tmpMakeProduction = Lang.GetDesc(Config.Language, "Production");
            s += $"{((tmpMakeProduction != null && tmpNumberScan != null) ? $"{tmpNumberScan} {tmpMakeProduction}" : "Scans production")}: \t{jobs[currentItem].scans_production}\n";

            //---
            string tmpSheetCounter = Lang.GetDesc(Config.Language, "Sheet counter");
            // Reuses tmpMakeready and tmpMakeProduction from the two scan lines above, so their
            // order matters.
            s += $"{((tmpSheetCounter != null && tmpMakeready != null) ? $"{tmpSheetCounter} {tmpMakeready}" : "Sheet makeready")}: \t{jobs[currentItem].sheets_counted_make_ready}\n";
            s += $"{((tmpSheetCounter != null && tmpMakeProduction != null) ? $"{tmpSheetCounter} {tmpMakeProduction}" : "Sheet production")}: \t{jobs[currentItem].sheets_counted_production}\n";

            //---
            string tmpTargetset = Lang.GetDesc(Config.Language, "Targetset");
            s += $"{(tmpTargetset ?? "Targetset")}: \t{jobs[currentItem].targetset}\n";

            //---
            string tmpOverall = Lang.GetDesc(Config.Language, "Scoring");
            // The overall score is copied as raw text without the "%" shown on the button; the
            // sub-scores below are copied without it too.
            s += $"{(tmpOverall ?? "Scoring overall")}: \t{jobs[currentItem].scoringOverall}\n";

            string tmpDotGain = Lang.GetDesc(Config.Language, "Dot gain");
            // Sub-score captions here are prefixed with the "Scoring" word, e.g. "<Scoring> <Dot
            // gain>", while the on-screen labels show the second word alone.
            s += $"{((tmpOverall != null && tmpDotGain != null) ? $"{tmpOverall} {tmpDotGain}" : "Scoring dotgain")}: \t{jobs[currentItem].scoring.dotgain}\n";

            string tmpGray = Lang.GetDesc(Config.Language, "Grays");
            s += $"{((tmpOverall != null && tmpGray != null) ? $"{tmpOverall} {tmpGray}" : "Scoring grays")}: \t{jobs[currentItem].scoring.gray}\n";

            string tmpMidtone = Lang.GetDesc(Config.Language, "Midtone spread");
            s += $"{((tmpOverall != null && tmpMidtone != null) ? $"{tmpOverall} {tmpMidtone}" : "Scoring midtone spread")}: \t{jobs[currentItem].scoring.midtone_spread}\n";

            string tmpOverprint = Lang.GetDesc(Config.Language, "Overprint");
            s += $"{((tmpOverall != null && tmpOverprint != null) ? $"{tmpOverall} {tmpOverprint}" : "Scoring overprint")}: \t{jobs[currentItem].scoring.overprints}\n";

            string tmpPaper = Lang.GetDesc(Config.Language, "Paper");
            s += $"{((tmpOverall != null && tmpPaper != null) ? $"{tmpOverall} {tmpPaper}" : "Scoring paper")}: \t{jobs[currentItem].scoring.paper}\n";

            // The copy lists solids and spots after paper, which is a different order from the
            // on-screen table.
            string tmpSolid = Lang.GetDesc(Config.Language, "Solid");
            s += $"{((tmpOverall != null && tmpSolid != null) ? $"{tmpOverall} {tmpSolid}" : "Scoring solid")}: \t{jobs[currentItem].scoring.solids}\n";

            string tmpSpot = Lang.GetDesc(Config.Language, "Spot");
            s += $"{((tmpOverall != null && tmpSpot != null) ? $"{tmpOverall} {tmpSpot}" : "Scoring spot")}: \t{jobs[currentItem].scoring.spots}\n";





            //---
            Clipboard.SetText(s);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The tooltip was created with components as its container, so it is released here
            // when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes the child controls added to it.
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailedAPI));
            panelMain = new Panel();
            tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblJobNameVal = new Label();
            tableLayoutPanelDates = new TableLayoutPanel();
            lblCreationDateVal = new Label();
            lblCreationDate = new Label();
            label1 = new Label();
            lblProductionTime = new Label();
            lblCreationTime = new Label();
            lblCreationTimeVal = new Label();
            lblProductionTimeVal = new Label();
            tableLayoutPanelNames = new TableLayoutPanel();
            lblCustomerName = new Label();
            lblOperatorComment = new Label();
            lblPressName = new Label();
            lblOperatorName = new Label();
            lblCustomerNameVal = new Label();
            lblPressNameVal = new Label();
            lblOperatorNameVal = new Label();
            lblOperatorCommentsVal = new Label();
            tableLayoutPanelSpots = new TableLayoutPanel();
            lblScoringSolids = new Label();
            lblScoringSpots = new Label();
            lblScoringDotgain = new Label();
            lblScoringGray = new Label();
            lblScoringMidtone = new Label();
            lblScoringOverprint = new Label();
            lblScoringPaper = new Label();
            lblScoringSolidsVal = new Label();
            lblScoringSpotsVal = new Label();
            lblScoringDotgainVal = new Label();
            lblScoringGrayVal = new Label();
            lblScoringMidtoneVal = new Label();
            lblScoringOverprintVal = new Label();
            lblScoringPaperVal = new Label();
            tableLayoutPanelScoringOverall = new TableLayoutPanel();
            btnScoring = new Button();
            lblScoring = new Label();
            tableLayoutPanelTargetset = new TableLayoutPanel();
            lblTargetset = new Label();
            lblScoringSheets = new Label();
            lblNumberScan = new Label();
            lblScanMakeready = new Label();
            lblSheetMakeready = new Label();
            lblScanProduction = new Label();
            lblSheetsProduction = new Label();
            lblTargetsetVal = new Label();
            lblScoringSheetsVal = new Label();
            lblNumberScanVal = new Label();
            lblScanMakereadyVal = new Label();
            lblSheetMakereadyVal = new Label();
            lblScanProductionVal = new Label();
            lblSheetsProductionVal = new Label();
            panelNavRight = new Panel();
            pctRight = new PictureBox();
            panelNavLeft = new Panel();
            pctLeft = new PictureBox();
            panelNames = new Panel();
            panelDates = new Panel();
            toolTip_TotalTime = new ToolTip(components);
            btnCopyClipboard = new Button();
            tableLayoutPanel2 = new TableLayoutPanel();
            lblSheetSideVal = new Label();
            lblSheetSide = new Label();
            lblSheetNumber = new Label();
            lblSheetNumberVal = new Label();
            label4 = new Label();
            panelMain.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanelDates.SuspendLayout();
            tableLayoutPanelNames.SuspendLayout();
            tableLayoutPanelSpots.SuspendLayout();
            tableLayoutPanelScoringOverall.SuspendLayout();
            tableLayoutPanelTargetset.SuspendLayout();
            panelNavRight.SuspendLayout();
            ((ISupportInitialize)pctRight).BeginInit();
            panelNavLeft.SuspendLayout();
            ((ISupportInitialize)pctLeft).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // panelMain
            // 
            panelMain.Anchor = AnchorStyles.None;
            panelMain.BorderStyle = BorderStyle.FixedSingle;
            panelMain.Controls.Add(tableLayoutPanel);
            panelMain.Controls.Add(panelNavRight);
            panelMain.Controls.Add(panelNavLeft);
            panelMain.Location = new System.Drawing.Point(94, 81);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(1180, 480);
            panelMain.TabIndex = 0;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.BackColor = SystemColors.Window;
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel.Controls.Add(tableLayoutPanel1, 0, 0);
            tableLayoutPanel.Controls.Add(tableLayoutPanelNames, 1, 0);
            tableLayoutPanel.Controls.Add(tableLayoutPanelSpots, 1, 2);
            tableLayoutPanel.Controls.Add(tableLayoutPanelScoringOverall, 1, 1);
            tableLayoutPanel.Controls.Add(tableLayoutPanelTargetset, 0, 2);
            tableLayoutPanel.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(40, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 175F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 85F));
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel.Size = new System.Drawing.Size(1098, 478);
            tableLayoutPanel.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lblJobNameVal, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanelDates, 0, 1);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(623, 151);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // lblJobNameVal
            // 
            lblJobNameVal.Dock = DockStyle.Fill;
            lblJobNameVal.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblJobNameVal.ForeColor = Color.DarkCyan;
            lblJobNameVal.Location = new System.Drawing.Point(3, 0);
            lblJobNameVal.Name = "lblJobNameVal";
            lblJobNameVal.Padding = new Padding(20, 0, 0, 0);
            lblJobNameVal.Size = new System.Drawing.Size(617, 30);
            lblJobNameVal.TabIndex = 0;
            lblJobNameVal.Text = "job name";
            // 
            // tableLayoutPanelDates
            // 
            tableLayoutPanelDates.BackColor = SystemColors.Window;
            tableLayoutPanelDates.ColumnCount = 3;
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelDates.Controls.Add(lblCreationDateVal, 2, 0);
            tableLayoutPanelDates.Controls.Add(lblCreationDate, 1, 0);
            tableLayoutPanelDates.Controls.Add(label1, 0, 2);
            tableLayoutPanelDates.Controls.Add(lblProductionTime, 1, 2);
            tableLayoutPanelDates.Controls.Add(lblCreationTime, 1, 1);
            tableLayoutPanelDates.Controls.Add(lblCreationTimeVal, 2, 1);
            tableLayoutPanelDates.Controls.Add(lblProductionTimeVal, 2, 2);
            tableLayoutPanelDates.Location = new System.Drawing.Point(3, 33);
            tableLayoutPanelDates.Name = "tableLayoutPanelDates";
            tableLayoutPanelDates.RowCount = 3;
            tableLayoutPanelDates.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelDates.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelDates.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelDates.Size = new System.Drawing.Size(617, 115);
            tableLayoutPanelDates.TabIndex = 1;
            // 
            // lblCreationDateVal
            // 
            lblCreationDateVal.BackColor = SystemColors.Control;
            lblCreationDateVal.Dock = DockStyle.Fill;
            lblCreationDateVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCreationDateVal.Location = new System.Drawing.Point(176, 3);
            lblCreationDateVal.Margin = new Padding(0, 3, 10, 3);
            lblCreationDateVal.Name = "lblCreationDateVal";
            lblCreationDateVal.RightToLeft = RightToLeft.No;
            lblCreationDateVal.Size = new System.Drawing.Size(431, 24);
            lblCreationDateVal.TabIndex = 3;
            lblCreationDateVal.Text = " ";
            lblCreationDateVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCreationDate
            // 
            lblCreationDate.BackColor = SystemColors.Control;
            lblCreationDate.Dock = DockStyle.Fill;
            lblCreationDate.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCreationDate.Location = new System.Drawing.Point(3, 3);
            lblCreationDate.Margin = new Padding(3, 3, 0, 3);
            lblCreationDate.Name = "lblCreationDate";
            lblCreationDate.Size = new System.Drawing.Size(173, 24);
            lblCreationDate.TabIndex = 3;
            lblCreationDate.Text = "Creation date";
            lblCreationDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.BackColor = SystemColors.Control;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(3, 63);
            label1.Margin = new Padding(3, 3, 0, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(1, 49);
            label1.TabIndex = 4;
            label1.Text = "Creation date";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblProductionTime
            // 
            lblProductionTime.BackColor = SystemColors.Control;
            lblProductionTime.Dock = DockStyle.Fill;
            lblProductionTime.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblProductionTime.Location = new System.Drawing.Point(3, 63);
            lblProductionTime.Margin = new Padding(3, 3, 0, 3);
            lblProductionTime.Name = "lblProductionTime";
            lblProductionTime.Size = new System.Drawing.Size(173, 49);
            lblProductionTime.TabIndex = 1;
            lblProductionTime.Text = "Total time";
            lblProductionTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCreationTime
            // 
            lblCreationTime.BackColor = SystemColors.Control;
            lblCreationTime.Dock = DockStyle.Fill;
            lblCreationTime.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCreationTime.Location = new System.Drawing.Point(3, 33);
            lblCreationTime.Margin = new Padding(3, 3, 0, 3);
            lblCreationTime.Name = "lblCreationTime";
            lblCreationTime.Size = new System.Drawing.Size(173, 24);
            lblCreationTime.TabIndex = 0;
            lblCreationTime.Text = "Creation time";
            lblCreationTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCreationTimeVal
            // 
            lblCreationTimeVal.BackColor = SystemColors.Control;
            lblCreationTimeVal.Dock = DockStyle.Fill;
            lblCreationTimeVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCreationTimeVal.Location = new System.Drawing.Point(176, 33);
            lblCreationTimeVal.Margin = new Padding(0, 3, 10, 3);
            lblCreationTimeVal.Name = "lblCreationTimeVal";
            lblCreationTimeVal.RightToLeft = RightToLeft.No;
            lblCreationTimeVal.Size = new System.Drawing.Size(431, 24);
            lblCreationTimeVal.TabIndex = 2;
            lblCreationTimeVal.Text = " ";
            lblCreationTimeVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblProductionTimeVal
            // 
            lblProductionTimeVal.BackColor = SystemColors.Control;
            lblProductionTimeVal.Dock = DockStyle.Fill;
            lblProductionTimeVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblProductionTimeVal.Location = new System.Drawing.Point(176, 63);
            lblProductionTimeVal.Margin = new Padding(0, 3, 10, 3);
            lblProductionTimeVal.Name = "lblProductionTimeVal";
            lblProductionTimeVal.RightToLeft = RightToLeft.No;
            lblProductionTimeVal.Size = new System.Drawing.Size(431, 49);
            lblProductionTimeVal.TabIndex = 3;
            lblProductionTimeVal.Text = " ";
            lblProductionTimeVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanelNames
            // 
            tableLayoutPanelNames.BackColor = SystemColors.Window;
            tableLayoutPanelNames.ColumnCount = 2;
            tableLayoutPanelNames.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelNames.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelNames.Controls.Add(lblCustomerName, 0, 0);
            tableLayoutPanelNames.Controls.Add(lblOperatorComment, 0, 3);
            tableLayoutPanelNames.Controls.Add(lblPressName, 0, 1);
            tableLayoutPanelNames.Controls.Add(lblOperatorName, 0, 2);
            tableLayoutPanelNames.Controls.Add(lblCustomerNameVal, 1, 0);
            tableLayoutPanelNames.Controls.Add(lblPressNameVal, 1, 1);
            tableLayoutPanelNames.Controls.Add(lblOperatorNameVal, 1, 2);
            tableLayoutPanelNames.Controls.Add(lblOperatorCommentsVal, 1, 3);
            tableLayoutPanelNames.Location = new System.Drawing.Point(661, 3);
            tableLayoutPanelNames.Name = "tableLayoutPanelNames";
            tableLayoutPanelNames.RowCount = 4;
            tableLayoutPanelNames.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanelNames.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanelNames.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanelNames.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanelNames.Size = new System.Drawing.Size(431, 120);
            tableLayoutPanelNames.TabIndex = 5;
            // 
            // lblCustomerName
            // 
            lblCustomerName.BackColor = SystemColors.Control;
            lblCustomerName.Dock = DockStyle.Fill;
            lblCustomerName.FlatStyle = FlatStyle.Flat;
            lblCustomerName.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCustomerName.Location = new System.Drawing.Point(3, 3);
            lblCustomerName.Margin = new Padding(3, 3, 0, 3);
            lblCustomerName.Name = "lblCustomerName";
            lblCustomerName.Padding = new Padding(20, 0, 0, 0);
            lblCustomerName.Size = new System.Drawing.Size(201, 24);
            lblCustomerName.TabIndex = 1;
            lblCustomerName.Text = "Customer";
            lblCustomerName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOperatorComment
            // 
            lblOperatorComment.BackColor = SystemColors.Control;
            lblOperatorComment.Dock = DockStyle.Fill;
            lblOperatorComment.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblOperatorComment.Location = new System.Drawing.Point(3, 93);
            lblOperatorComment.Margin = new Padding(3, 3, 0, 3);
            lblOperatorComment.Name = "lblOperatorComment";
            lblOperatorComment.Padding = new Padding(20, 0, 0, 0);
            lblOperatorComment.Size = new System.Drawing.Size(201, 24);
            lblOperatorComment.TabIndex = 4;
            lblOperatorComment.Text = "Comment";
            lblOperatorComment.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPressName
            // 
            lblPressName.BackColor = SystemColors.Control;
            lblPressName.Dock = DockStyle.Fill;
            lblPressName.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblPressName.Location = new System.Drawing.Point(3, 33);
            lblPressName.Margin = new Padding(3, 3, 0, 3);
            lblPressName.Name = "lblPressName";
            lblPressName.Padding = new Padding(20, 0, 0, 0);
            lblPressName.Size = new System.Drawing.Size(201, 24);
            lblPressName.TabIndex = 2;
            lblPressName.Text = "Press ";
            lblPressName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOperatorName
            // 
            lblOperatorName.BackColor = SystemColors.Control;
            lblOperatorName.Dock = DockStyle.Fill;
            lblOperatorName.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblOperatorName.Location = new System.Drawing.Point(3, 63);
            lblOperatorName.Margin = new Padding(3, 3, 0, 3);
            lblOperatorName.Name = "lblOperatorName";
            lblOperatorName.Padding = new Padding(20, 0, 0, 0);
            lblOperatorName.Size = new System.Drawing.Size(201, 24);
            lblOperatorName.TabIndex = 3;
            lblOperatorName.Text = "Operator";
            lblOperatorName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCustomerNameVal
            // 
            lblCustomerNameVal.BackColor = SystemColors.Control;
            lblCustomerNameVal.Dock = DockStyle.Fill;
            lblCustomerNameVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCustomerNameVal.Location = new System.Drawing.Point(204, 3);
            lblCustomerNameVal.Margin = new Padding(0, 3, 10, 3);
            lblCustomerNameVal.Name = "lblCustomerNameVal";
            lblCustomerNameVal.RightToLeft = RightToLeft.No;
            lblCustomerNameVal.Size = new System.Drawing.Size(217, 24);
            lblCustomerNameVal.TabIndex = 5;
            lblCustomerNameVal.Text = " ";
            lblCustomerNameVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPressNameVal
            // 
            lblPressNameVal.BackColor = SystemColors.Control;
            lblPressNameVal.Dock = DockStyle.Fill;
            lblPressNameVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblPressNameVal.Location = new System.Drawing.Point(204, 33);
            lblPressNameVal.Margin = new Padding(0, 3, 10, 3);
            lblPressNameVal.Name = "lblPressNameVal";
            lblPressNameVal.RightToLeft = RightToLeft.No;
            lblPressNameVal.Size = new System.Drawing.Size(217, 24);
            lblPressNameVal.TabIndex = 6;
            lblPressNameVal.Text = " ";
            lblPressNameVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblOperatorNameVal
            // 
            lblOperatorNameVal.BackColor = SystemColors.Control;
            lblOperatorNameVal.Dock = DockStyle.Fill;
            lblOperatorNameVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblOperatorNameVal.Location = new System.Drawing.Point(204, 63);
            lblOperatorNameVal.Margin = new Padding(0, 3, 10, 3);
            lblOperatorNameVal.Name = "lblOperatorNameVal";
            lblOperatorNameVal.RightToLeft = RightToLeft.No;
            lblOperatorNameVal.Size = new System.Drawing.Size(217, 24);
            lblOperatorNameVal.TabIndex = 7;
            lblOperatorNameVal.Text = " ";
            lblOperatorNameVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblOperatorCommentsVal
            // 
            lblOperatorCommentsVal.BackColor = SystemColors.Control;
            lblOperatorCommentsVal.Dock = DockStyle.Fill;
            lblOperatorCommentsVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblOperatorCommentsVal.Location = new System.Drawing.Point(204, 93);
            lblOperatorCommentsVal.Margin = new Padding(0, 3, 10, 3);
            lblOperatorCommentsVal.Name = "lblOperatorCommentsVal";
            lblOperatorCommentsVal.RightToLeft = RightToLeft.No;
            lblOperatorCommentsVal.Size = new System.Drawing.Size(217, 24);
            lblOperatorCommentsVal.TabIndex = 8;
            lblOperatorCommentsVal.Text = " ";
            lblOperatorCommentsVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanelSpots
            // 
            tableLayoutPanelSpots.BackColor = SystemColors.Window;
            tableLayoutPanelSpots.ColumnCount = 2;
            tableLayoutPanelSpots.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelSpots.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelSpots.Controls.Add(lblScoringSolids, 0, 0);
            tableLayoutPanelSpots.Controls.Add(lblScoringSpots, 0, 1);
            tableLayoutPanelSpots.Controls.Add(lblScoringDotgain, 0, 2);
            tableLayoutPanelSpots.Controls.Add(lblScoringGray, 0, 3);
            tableLayoutPanelSpots.Controls.Add(lblScoringMidtone, 0, 4);
            tableLayoutPanelSpots.Controls.Add(lblScoringOverprint, 0, 5);
            tableLayoutPanelSpots.Controls.Add(lblScoringPaper, 0, 6);
            tableLayoutPanelSpots.Controls.Add(lblScoringSolidsVal, 1, 0);
            tableLayoutPanelSpots.Controls.Add(lblScoringSpotsVal, 1, 1);
            tableLayoutPanelSpots.Controls.Add(lblScoringDotgainVal, 1, 2);
            tableLayoutPanelSpots.Controls.Add(lblScoringGrayVal, 1, 3);
            tableLayoutPanelSpots.Controls.Add(lblScoringMidtoneVal, 1, 4);
            tableLayoutPanelSpots.Controls.Add(lblScoringOverprintVal, 1, 5);
            tableLayoutPanelSpots.Controls.Add(lblScoringPaperVal, 1, 6);
            tableLayoutPanelSpots.Location = new System.Drawing.Point(661, 263);
            tableLayoutPanelSpots.Name = "tableLayoutPanelSpots";
            tableLayoutPanelSpots.RowCount = 7;
            tableLayoutPanelSpots.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSpots.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSpots.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSpots.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSpots.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSpots.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSpots.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSpots.Size = new System.Drawing.Size(434, 210);
            tableLayoutPanelSpots.TabIndex = 1;
            // 
            // lblScoringSolids
            // 
            lblScoringSolids.BackColor = SystemColors.Control;
            lblScoringSolids.Dock = DockStyle.Fill;
            lblScoringSolids.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScoringSolids.Location = new System.Drawing.Point(3, 3);
            lblScoringSolids.Margin = new Padding(3, 3, 0, 3);
            lblScoringSolids.Name = "lblScoringSolids";
            lblScoringSolids.Size = new System.Drawing.Size(214, 24);
            lblScoringSolids.TabIndex = 0;
            lblScoringSolids.Text = "Solids";
            lblScoringSolids.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScoringSpots
            // 
            lblScoringSpots.BackColor = SystemColors.Control;
            lblScoringSpots.Dock = DockStyle.Fill;
            lblScoringSpots.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScoringSpots.Location = new System.Drawing.Point(3, 33);
            lblScoringSpots.Margin = new Padding(3, 3, 0, 3);
            lblScoringSpots.Name = "lblScoringSpots";
            lblScoringSpots.Size = new System.Drawing.Size(214, 24);
            lblScoringSpots.TabIndex = 1;
            lblScoringSpots.Text = "Spots";
            lblScoringSpots.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScoringDotgain
            // 
            lblScoringDotgain.BackColor = SystemColors.Control;
            lblScoringDotgain.Dock = DockStyle.Fill;
            lblScoringDotgain.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScoringDotgain.Location = new System.Drawing.Point(3, 63);
            lblScoringDotgain.Margin = new Padding(3, 3, 0, 3);
            lblScoringDotgain.Name = "lblScoringDotgain";
            lblScoringDotgain.Size = new System.Drawing.Size(214, 24);
            lblScoringDotgain.TabIndex = 2;
            lblScoringDotgain.Text = "Dotgain";
            lblScoringDotgain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScoringGray
            // 
            lblScoringGray.BackColor = SystemColors.Control;
            lblScoringGray.Dock = DockStyle.Fill;
            lblScoringGray.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScoringGray.Location = new System.Drawing.Point(3, 93);
            lblScoringGray.Margin = new Padding(3, 3, 0, 3);
            lblScoringGray.Name = "lblScoringGray";
            lblScoringGray.Size = new System.Drawing.Size(214, 24);
            lblScoringGray.TabIndex = 3;
            lblScoringGray.Text = "Gray";
            lblScoringGray.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScoringMidtone
            // 
            lblScoringMidtone.BackColor = SystemColors.Control;
            lblScoringMidtone.Dock = DockStyle.Fill;
            lblScoringMidtone.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScoringMidtone.Location = new System.Drawing.Point(3, 123);
            lblScoringMidtone.Margin = new Padding(3, 3, 0, 3);
            lblScoringMidtone.Name = "lblScoringMidtone";
            lblScoringMidtone.Size = new System.Drawing.Size(214, 24);
            lblScoringMidtone.TabIndex = 4;
            lblScoringMidtone.Text = "Midtone spread";
            lblScoringMidtone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScoringOverprint
            // 
            lblScoringOverprint.BackColor = SystemColors.Control;
            lblScoringOverprint.Dock = DockStyle.Fill;
            lblScoringOverprint.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScoringOverprint.Location = new System.Drawing.Point(3, 153);
            lblScoringOverprint.Margin = new Padding(3, 3, 0, 3);
            lblScoringOverprint.Name = "lblScoringOverprint";
            lblScoringOverprint.Size = new System.Drawing.Size(214, 24);
            lblScoringOverprint.TabIndex = 5;
            lblScoringOverprint.Text = "Overprints";
            lblScoringOverprint.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScoringPaper
            // 
            lblScoringPaper.BackColor = SystemColors.Control;
            lblScoringPaper.Dock = DockStyle.Fill;
            lblScoringPaper.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScoringPaper.Location = new System.Drawing.Point(3, 183);
            lblScoringPaper.Margin = new Padding(3, 3, 0, 3);
            lblScoringPaper.Name = "lblScoringPaper";
            lblScoringPaper.Size = new System.Drawing.Size(214, 24);
            lblScoringPaper.TabIndex = 6;
            lblScoringPaper.Text = "Paper";
            lblScoringPaper.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScoringSolidsVal
            // 
            lblScoringSolidsVal.BackColor = SystemColors.Control;
            lblScoringSolidsVal.Dock = DockStyle.Fill;
            lblScoringSolidsVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScoringSolidsVal.Location = new System.Drawing.Point(217, 3);
            lblScoringSolidsVal.Margin = new Padding(0, 3, 10, 3);
            lblScoringSolidsVal.Name = "lblScoringSolidsVal";
            lblScoringSolidsVal.RightToLeft = RightToLeft.No;
            lblScoringSolidsVal.Size = new System.Drawing.Size(207, 24);
            lblScoringSolidsVal.TabIndex = 7;
            lblScoringSolidsVal.Text = " ";
            lblScoringSolidsVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblScoringSpotsVal
            // 
            lblScoringSpotsVal.BackColor = SystemColors.Control;
            lblScoringSpotsVal.Dock = DockStyle.Fill;
            lblScoringSpotsVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScoringSpotsVal.Location = new System.Drawing.Point(217, 33);
            lblScoringSpotsVal.Margin = new Padding(0, 3, 10, 3);
            lblScoringSpotsVal.Name = "lblScoringSpotsVal";
            lblScoringSpotsVal.RightToLeft = RightToLeft.No;
            lblScoringSpotsVal.Size = new System.Drawing.Size(207, 24);
            lblScoringSpotsVal.TabIndex = 8;
            lblScoringSpotsVal.Text = " ";
            lblScoringSpotsVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblScoringDotgainVal
            // 
            lblScoringDotgainVal.BackColor = SystemColors.Control;
            lblScoringDotgainVal.Dock = DockStyle.Fill;
            lblScoringDotgainVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScoringDotgainVal.Location = new System.Drawing.Point(217, 63);
            lblScoringDotgainVal.Margin = new Padding(0, 3, 10, 3);
            lblScoringDotgainVal.Name = "lblScoringDotgainVal";
            lblScoringDotgainVal.RightToLeft = RightToLeft.No;
            lblScoringDotgainVal.Size = new System.Drawing.Size(207, 24);
            lblScoringDotgainVal.TabIndex = 9;
            lblScoringDotgainVal.Text = " ";
            lblScoringDotgainVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblScoringGrayVal
            // 
            lblScoringGrayVal.BackColor = SystemColors.Control;
            lblScoringGrayVal.Dock = DockStyle.Fill;
            lblScoringGrayVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScoringGrayVal.Location = new System.Drawing.Point(217, 93);
            lblScoringGrayVal.Margin = new Padding(0, 3, 10, 3);
            lblScoringGrayVal.Name = "lblScoringGrayVal";
            lblScoringGrayVal.RightToLeft = RightToLeft.No;
            lblScoringGrayVal.Size = new System.Drawing.Size(207, 24);
            lblScoringGrayVal.TabIndex = 10;
            lblScoringGrayVal.Text = " ";
            lblScoringGrayVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblScoringMidtoneVal
            // 
            lblScoringMidtoneVal.BackColor = SystemColors.Control;
            lblScoringMidtoneVal.Dock = DockStyle.Fill;
            lblScoringMidtoneVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScoringMidtoneVal.Location = new System.Drawing.Point(217, 123);
            lblScoringMidtoneVal.Margin = new Padding(0, 3, 10, 3);
            lblScoringMidtoneVal.Name = "lblScoringMidtoneVal";
            lblScoringMidtoneVal.RightToLeft = RightToLeft.No;
            lblScoringMidtoneVal.Size = new System.Drawing.Size(207, 24);
            lblScoringMidtoneVal.TabIndex = 11;
            lblScoringMidtoneVal.Text = " ";
            lblScoringMidtoneVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblScoringOverprintVal
            // 
            lblScoringOverprintVal.BackColor = SystemColors.Control;
            lblScoringOverprintVal.Dock = DockStyle.Fill;
            lblScoringOverprintVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScoringOverprintVal.Location = new System.Drawing.Point(217, 153);
            lblScoringOverprintVal.Margin = new Padding(0, 3, 10, 3);
            lblScoringOverprintVal.Name = "lblScoringOverprintVal";
            lblScoringOverprintVal.RightToLeft = RightToLeft.No;
            lblScoringOverprintVal.Size = new System.Drawing.Size(207, 24);
            lblScoringOverprintVal.TabIndex = 12;
            lblScoringOverprintVal.Text = " ";
            lblScoringOverprintVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblScoringPaperVal
            // 
            lblScoringPaperVal.BackColor = SystemColors.Control;
            lblScoringPaperVal.Dock = DockStyle.Fill;
            lblScoringPaperVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScoringPaperVal.Location = new System.Drawing.Point(217, 183);
            lblScoringPaperVal.Margin = new Padding(0, 3, 10, 3);
            lblScoringPaperVal.Name = "lblScoringPaperVal";
            lblScoringPaperVal.RightToLeft = RightToLeft.No;
            lblScoringPaperVal.Size = new System.Drawing.Size(207, 24);
            lblScoringPaperVal.TabIndex = 13;
            lblScoringPaperVal.Text = " ";
            lblScoringPaperVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanelScoringOverall
            // 
            tableLayoutPanelScoringOverall.ColumnCount = 2;
            tableLayoutPanelScoringOverall.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelScoringOverall.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanelScoringOverall.Controls.Add(btnScoring, 1, 0);
            tableLayoutPanelScoringOverall.Controls.Add(lblScoring, 0, 0);
            tableLayoutPanelScoringOverall.Location = new System.Drawing.Point(661, 178);
            tableLayoutPanelScoringOverall.Name = "tableLayoutPanelScoringOverall";
            tableLayoutPanelScoringOverall.RowCount = 1;
            tableLayoutPanelScoringOverall.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            tableLayoutPanelScoringOverall.Size = new System.Drawing.Size(284, 79);
            tableLayoutPanelScoringOverall.TabIndex = 3;
            // 
            // btnScoring
            // 
            btnScoring.Dock = DockStyle.Fill;
            btnScoring.FlatAppearance.BorderColor = SystemColors.Window;
            btnScoring.FlatAppearance.BorderSize = 0;
            btnScoring.FlatAppearance.MouseDownBackColor = SystemColors.Window;
            btnScoring.FlatAppearance.MouseOverBackColor = SystemColors.Window;
            btnScoring.FlatStyle = FlatStyle.Flat;
            btnScoring.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnScoring.ForeColor = SystemColors.Window;
            btnScoring.Image = (Image)resources.GetObject("btnScoring.Image");
            btnScoring.Location = new System.Drawing.Point(207, 3);
            btnScoring.Name = "btnScoring";
            btnScoring.Size = new System.Drawing.Size(74, 74);
            btnScoring.TabIndex = 2;
            btnScoring.Text = "100%";
            btnScoring.UseVisualStyleBackColor = true;
            // 
            // lblScoring
            // 
            lblScoring.Dock = DockStyle.Fill;
            lblScoring.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScoring.ForeColor = SystemColors.WindowFrame;
            lblScoring.Location = new System.Drawing.Point(3, 0);
            lblScoring.Name = "lblScoring";
            lblScoring.Size = new System.Drawing.Size(198, 80);
            lblScoring.TabIndex = 2;
            lblScoring.Text = "Scoring";
            lblScoring.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelTargetset
            // 
            tableLayoutPanelTargetset.ColumnCount = 2;
            tableLayoutPanelTargetset.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanelTargetset.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanelTargetset.Controls.Add(lblTargetset, 0, 0);
            tableLayoutPanelTargetset.Controls.Add(lblScoringSheets, 0, 1);
            tableLayoutPanelTargetset.Controls.Add(lblNumberScan, 0, 2);
            tableLayoutPanelTargetset.Controls.Add(lblScanMakeready, 0, 3);
            tableLayoutPanelTargetset.Controls.Add(lblSheetMakeready, 0, 4);
            tableLayoutPanelTargetset.Controls.Add(lblScanProduction, 0, 5);
            tableLayoutPanelTargetset.Controls.Add(lblSheetsProduction, 0, 6);
            tableLayoutPanelTargetset.Controls.Add(lblTargetsetVal, 1, 0);
            tableLayoutPanelTargetset.Controls.Add(lblScoringSheetsVal, 1, 1);
            tableLayoutPanelTargetset.Controls.Add(lblNumberScanVal, 1, 2);
            tableLayoutPanelTargetset.Controls.Add(lblScanMakereadyVal, 1, 3);
            tableLayoutPanelTargetset.Controls.Add(lblSheetMakereadyVal, 1, 4);
            tableLayoutPanelTargetset.Controls.Add(lblScanProductionVal, 1, 5);
            tableLayoutPanelTargetset.Controls.Add(lblSheetsProductionVal, 1, 6);
            tableLayoutPanelTargetset.Location = new System.Drawing.Point(3, 263);
            tableLayoutPanelTargetset.Name = "tableLayoutPanelTargetset";
            tableLayoutPanelTargetset.RowCount = 7;
            tableLayoutPanelTargetset.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTargetset.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTargetset.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTargetset.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTargetset.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTargetset.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTargetset.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTargetset.Size = new System.Drawing.Size(623, 210);
            tableLayoutPanelTargetset.TabIndex = 0;
            // 
            // lblTargetset
            // 
            lblTargetset.BackColor = SystemColors.Control;
            lblTargetset.Dock = DockStyle.Fill;
            lblTargetset.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTargetset.Location = new System.Drawing.Point(3, 3);
            lblTargetset.Margin = new Padding(3, 3, 0, 3);
            lblTargetset.Name = "lblTargetset";
            lblTargetset.Size = new System.Drawing.Size(370, 24);
            lblTargetset.TabIndex = 0;
            lblTargetset.Text = "Targetset";
            lblTargetset.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScoringSheets
            // 
            lblScoringSheets.BackColor = SystemColors.Control;
            lblScoringSheets.Dock = DockStyle.Fill;
            lblScoringSheets.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScoringSheets.Location = new System.Drawing.Point(3, 33);
            lblScoringSheets.Margin = new Padding(3, 3, 0, 3);
            lblScoringSheets.Name = "lblScoringSheets";
            lblScoringSheets.Size = new System.Drawing.Size(370, 24);
            lblScoringSheets.TabIndex = 1;
            lblScoringSheets.Text = "Scoring sheet";
            lblScoringSheets.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNumberScan
            // 
            lblNumberScan.BackColor = SystemColors.Control;
            lblNumberScan.Dock = DockStyle.Fill;
            lblNumberScan.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblNumberScan.Location = new System.Drawing.Point(3, 63);
            lblNumberScan.Margin = new Padding(3, 3, 0, 3);
            lblNumberScan.Name = "lblNumberScan";
            lblNumberScan.Size = new System.Drawing.Size(370, 24);
            lblNumberScan.TabIndex = 2;
            lblNumberScan.Text = "Number of scans";
            lblNumberScan.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScanMakeready
            // 
            lblScanMakeready.BackColor = SystemColors.Control;
            lblScanMakeready.Dock = DockStyle.Fill;
            lblScanMakeready.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScanMakeready.Location = new System.Drawing.Point(3, 93);
            lblScanMakeready.Margin = new Padding(3, 3, 0, 3);
            lblScanMakeready.Name = "lblScanMakeready";
            lblScanMakeready.Size = new System.Drawing.Size(370, 24);
            lblScanMakeready.TabIndex = 3;
            lblScanMakeready.Text = "Scans make ready";
            lblScanMakeready.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSheetMakeready
            // 
            lblSheetMakeready.BackColor = SystemColors.Control;
            lblSheetMakeready.Dock = DockStyle.Fill;
            lblSheetMakeready.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblSheetMakeready.Location = new System.Drawing.Point(3, 123);
            lblSheetMakeready.Margin = new Padding(3, 3, 0, 3);
            lblSheetMakeready.Name = "lblSheetMakeready";
            lblSheetMakeready.Size = new System.Drawing.Size(370, 24);
            lblSheetMakeready.TabIndex = 4;
            lblSheetMakeready.Text = "Sheets make ready";
            lblSheetMakeready.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblScanProduction
            // 
            lblScanProduction.BackColor = SystemColors.Control;
            lblScanProduction.Dock = DockStyle.Fill;
            lblScanProduction.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblScanProduction.Location = new System.Drawing.Point(3, 153);
            lblScanProduction.Margin = new Padding(3, 3, 0, 3);
            lblScanProduction.Name = "lblScanProduction";
            lblScanProduction.Size = new System.Drawing.Size(370, 24);
            lblScanProduction.TabIndex = 5;
            lblScanProduction.Text = "Scans production";
            lblScanProduction.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSheetsProduction
            // 
            lblSheetsProduction.BackColor = SystemColors.Control;
            lblSheetsProduction.Dock = DockStyle.Fill;
            lblSheetsProduction.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblSheetsProduction.Location = new System.Drawing.Point(3, 183);
            lblSheetsProduction.Margin = new Padding(3, 3, 0, 3);
            lblSheetsProduction.Name = "lblSheetsProduction";
            lblSheetsProduction.Size = new System.Drawing.Size(370, 24);
            lblSheetsProduction.TabIndex = 6;
            lblSheetsProduction.Text = "Sheets production";
            lblSheetsProduction.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTargetsetVal
            // 
            lblTargetsetVal.BackColor = SystemColors.Control;
            lblTargetsetVal.Dock = DockStyle.Fill;
            lblTargetsetVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblTargetsetVal.Location = new System.Drawing.Point(373, 3);
            lblTargetsetVal.Margin = new Padding(0, 3, 10, 3);
            lblTargetsetVal.Name = "lblTargetsetVal";
            lblTargetsetVal.RightToLeft = RightToLeft.No;
            lblTargetsetVal.Size = new System.Drawing.Size(240, 24);
            lblTargetsetVal.TabIndex = 7;
            lblTargetsetVal.Text = " ";
            lblTargetsetVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblScoringSheetsVal
            // 
            lblScoringSheetsVal.BackColor = SystemColors.Control;
            lblScoringSheetsVal.Dock = DockStyle.Fill;
            lblScoringSheetsVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScoringSheetsVal.Location = new System.Drawing.Point(373, 33);
            lblScoringSheetsVal.Margin = new Padding(0, 3, 10, 3);
            lblScoringSheetsVal.Name = "lblScoringSheetsVal";
            lblScoringSheetsVal.RightToLeft = RightToLeft.No;
            lblScoringSheetsVal.Size = new System.Drawing.Size(240, 24);
            lblScoringSheetsVal.TabIndex = 8;
            lblScoringSheetsVal.Text = " ";
            lblScoringSheetsVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblNumberScanVal
            // 
            lblNumberScanVal.BackColor = SystemColors.Control;
            lblNumberScanVal.Dock = DockStyle.Fill;
            lblNumberScanVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblNumberScanVal.Location = new System.Drawing.Point(373, 63);
            lblNumberScanVal.Margin = new Padding(0, 3, 10, 3);
            lblNumberScanVal.Name = "lblNumberScanVal";
            lblNumberScanVal.RightToLeft = RightToLeft.No;
            lblNumberScanVal.Size = new System.Drawing.Size(240, 24);
            lblNumberScanVal.TabIndex = 9;
            lblNumberScanVal.Text = " ";
            lblNumberScanVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblScanMakereadyVal
            // 
            lblScanMakereadyVal.BackColor = SystemColors.Control;
            lblScanMakereadyVal.Dock = DockStyle.Fill;
            lblScanMakereadyVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScanMakereadyVal.Location = new System.Drawing.Point(373, 93);
            lblScanMakereadyVal.Margin = new Padding(0, 3, 10, 3);
            lblScanMakereadyVal.Name = "lblScanMakereadyVal";
            lblScanMakereadyVal.RightToLeft = RightToLeft.No;
            lblScanMakereadyVal.Size = new System.Drawing.Size(240, 24);
            lblScanMakereadyVal.TabIndex = 10;
            lblScanMakereadyVal.Text = " ";
            lblScanMakereadyVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSheetMakereadyVal
            // 
            lblSheetMakereadyVal.BackColor = SystemColors.Control;
            lblSheetMakereadyVal.Dock = DockStyle.Fill;
            lblSheetMakereadyVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSheetMakereadyVal.Location = new System.Drawing.Point(373, 123);
            lblSheetMakereadyVal.Margin = new Padding(0, 3, 10, 3);
            lblSheetMakereadyVal.Name = "lblSheetMakereadyVal";
            lblSheetMakereadyVal.RightToLeft = RightToLeft.No;
            lblSheetMakereadyVal.Size = new System.Drawing.Size(240, 24);
            lblSheetMakereadyVal.TabIndex = 11;
            lblSheetMakereadyVal.Text = " ";
            lblSheetMakereadyVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblScanProductionVal
            // 
            lblScanProductionVal.BackColor = SystemColors.Control;
            lblScanProductionVal.Dock = DockStyle.Fill;
            lblScanProductionVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblScanProductionVal.Location = new System.Drawing.Point(373, 153);
            lblScanProductionVal.Margin = new Padding(0, 3, 10, 3);
            lblScanProductionVal.Name = "lblScanProductionVal";
            lblScanProductionVal.RightToLeft = RightToLeft.No;
            lblScanProductionVal.Size = new System.Drawing.Size(240, 24);
            lblScanProductionVal.TabIndex = 12;
            lblScanProductionVal.Text = " ";
            lblScanProductionVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSheetsProductionVal
            // 
            lblSheetsProductionVal.BackColor = SystemColors.Control;
            lblSheetsProductionVal.Dock = DockStyle.Fill;
            lblSheetsProductionVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSheetsProductionVal.Location = new System.Drawing.Point(373, 183);
            lblSheetsProductionVal.Margin = new Padding(0, 3, 10, 3);
            lblSheetsProductionVal.Name = "lblSheetsProductionVal";
            lblSheetsProductionVal.RightToLeft = RightToLeft.No;
            lblSheetsProductionVal.Size = new System.Drawing.Size(240, 24);
            lblSheetsProductionVal.TabIndex = 13;
            lblSheetsProductionVal.Text = " ";
            lblSheetsProductionVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panelNavRight
            // 
            panelNavRight.Controls.Add(pctRight);
            panelNavRight.Dock = DockStyle.Right;
            panelNavRight.Location = new System.Drawing.Point(1138, 0);
            panelNavRight.Name = "panelNavRight";
            panelNavRight.Size = new System.Drawing.Size(40, 478);
            panelNavRight.TabIndex = 2;
            // 
            // pctRight
            // 
            pctRight.Dock = DockStyle.Fill;
            pctRight.Image = Resources.forward;
            pctRight.Location = new System.Drawing.Point(0, 0);
            pctRight.Name = "pctRight";
            pctRight.Size = new System.Drawing.Size(40, 478);
            pctRight.SizeMode = PictureBoxSizeMode.CenterImage;
            pctRight.TabIndex = 0;
            pctRight.TabStop = false;
            pctRight.Click += pctRight_Click;
            // 
            // panelNavLeft
            // 
            panelNavLeft.Controls.Add(pctLeft);
            panelNavLeft.Dock = DockStyle.Left;
            panelNavLeft.Location = new System.Drawing.Point(0, 0);
            panelNavLeft.Name = "panelNavLeft";
            panelNavLeft.Size = new System.Drawing.Size(40, 478);
            panelNavLeft.TabIndex = 1;
            // 
            // pctLeft
            // 
            pctLeft.Dock = DockStyle.Fill;
            pctLeft.Image = Resources.reverse;
            pctLeft.Location = new System.Drawing.Point(0, 0);
            pctLeft.Name = "pctLeft";
            pctLeft.Size = new System.Drawing.Size(40, 478);
            pctLeft.SizeMode = PictureBoxSizeMode.CenterImage;
            pctLeft.TabIndex = 0;
            pctLeft.TabStop = false;
            pctLeft.Click += pctLeft_Click;
            // 
            // panelNames
            // 
            panelNames.Location = new System.Drawing.Point(1208, 350);
            panelNames.Name = "panelNames";
            panelNames.Size = new System.Drawing.Size(520, 169);
            panelNames.TabIndex = 2;
            // 
            // panelDates
            // 
            panelDates.Location = new System.Drawing.Point(1211, 400);
            panelDates.Name = "panelDates";
            panelDates.Size = new System.Drawing.Size(520, 169);
            panelDates.TabIndex = 1;
            // 
            // toolTip_TotalTime
            // 
            toolTip_TotalTime.AutoPopDelay = 8000;
            toolTip_TotalTime.BackColor = SystemColors.GradientInactiveCaption;
            toolTip_TotalTime.InitialDelay = 500;
            toolTip_TotalTime.ReshowDelay = 100;
            // 
            // btnCopyClipboard
            // 
            btnCopyClipboard.Anchor = AnchorStyles.Bottom;
            btnCopyClipboard.FlatAppearance.BorderSize = 0;
            btnCopyClipboard.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnCopyClipboard.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnCopyClipboard.FlatStyle = FlatStyle.Flat;
            btnCopyClipboard.Image = Resources.duplicate;
            btnCopyClipboard.Location = new System.Drawing.Point(1147, 569);
            btnCopyClipboard.Name = "btnCopyClipboard";
            btnCopyClipboard.Size = new System.Drawing.Size(50, 50);
            btnCopyClipboard.TabIndex = 8;
            btnCopyClipboard.UseVisualStyleBackColor = true;
            btnCopyClipboard.Click += btnCopyClipboard_Click;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = SystemColors.Window;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(lblSheetSideVal, 2, 0);
            tableLayoutPanel2.Controls.Add(lblSheetSide, 1, 0);
            tableLayoutPanel2.Controls.Add(label4, 0, 2);
            tableLayoutPanel2.Controls.Add(lblSheetNumber, 1, 1);
            tableLayoutPanel2.Controls.Add(lblSheetNumberVal, 2, 1);
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 178);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.Size = new System.Drawing.Size(623, 79);
            tableLayoutPanel2.TabIndex = 9;
            // 
            // lblSheetSideVal
            // 
            lblSheetSideVal.BackColor = SystemColors.Control;
            lblSheetSideVal.Dock = DockStyle.Fill;
            lblSheetSideVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSheetSideVal.Location = new System.Drawing.Point(176, 3);
            lblSheetSideVal.Margin = new Padding(0, 3, 10, 3);
            lblSheetSideVal.Name = "lblSheetSideVal";
            lblSheetSideVal.RightToLeft = RightToLeft.No;
            lblSheetSideVal.Size = new System.Drawing.Size(437, 24);
            lblSheetSideVal.TabIndex = 3;
            lblSheetSideVal.Text = " ";
            lblSheetSideVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSheetSide
            // 
            lblSheetSide.BackColor = SystemColors.Control;
            lblSheetSide.Dock = DockStyle.Fill;
            lblSheetSide.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblSheetSide.Location = new System.Drawing.Point(3, 3);
            lblSheetSide.Margin = new Padding(3, 3, 0, 3);
            lblSheetSide.Name = "lblSheetSide";
            lblSheetSide.Size = new System.Drawing.Size(173, 24);
            lblSheetSide.TabIndex = 3;
            lblSheetSide.Text = "Sheet side";
            lblSheetSide.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSheetNumber
            // 
            lblSheetNumber.BackColor = SystemColors.Control;
            lblSheetNumber.Dock = DockStyle.Fill;
            lblSheetNumber.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblSheetNumber.Location = new System.Drawing.Point(3, 33);
            lblSheetNumber.Margin = new Padding(3, 3, 0, 3);
            lblSheetNumber.Name = "lblSheetNumber";
            lblSheetNumber.Size = new System.Drawing.Size(173, 24);
            lblSheetNumber.TabIndex = 0;
            lblSheetNumber.Text = "Sheet number";
            lblSheetNumber.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSheetNumberVal
            // 
            lblSheetNumberVal.BackColor = SystemColors.Control;
            lblSheetNumberVal.Dock = DockStyle.Fill;
            lblSheetNumberVal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSheetNumberVal.Location = new System.Drawing.Point(176, 33);
            lblSheetNumberVal.Margin = new Padding(0, 3, 10, 3);
            lblSheetNumberVal.Name = "lblSheetNumberVal";
            lblSheetNumberVal.RightToLeft = RightToLeft.No;
            lblSheetNumberVal.Size = new System.Drawing.Size(437, 24);
            lblSheetNumberVal.TabIndex = 2;
            lblSheetNumberVal.Text = " ";
            lblSheetNumberVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.BackColor = SystemColors.Control;
            label4.Dock = DockStyle.Fill;
            label4.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(3, 63);
            label4.Margin = new Padding(3, 3, 0, 3);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(1, 24);
            label4.TabIndex = 4;
            label4.Text = "Creation date";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmDetailedAPI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new System.Drawing.Size(1368, 622);
            Controls.Add(btnCopyClipboard);
            Controls.Add(panelMain);
            Controls.Add(panelNames);
            Controls.Add(panelDates);
            Name = "frmDetailedAPI";
            Text = "frmDetailedAPI";
            Load += frmDetailedAPI_Load;
            Click += frmDetailedAPI_Click;
            panelMain.ResumeLayout(false);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanelDates.ResumeLayout(false);
            tableLayoutPanelNames.ResumeLayout(false);
            tableLayoutPanelSpots.ResumeLayout(false);
            tableLayoutPanelScoringOverall.ResumeLayout(false);
            tableLayoutPanelTargetset.ResumeLayout(false);
            panelNavRight.ResumeLayout(false);
            ((ISupportInitialize)pctRight).EndInit();
            panelNavLeft.ResumeLayout(false);
            ((ISupportInitialize)pctLeft).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
