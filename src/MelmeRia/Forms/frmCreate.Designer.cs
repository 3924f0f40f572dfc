using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace MelmeRia.Forms
{
    public partial class frmCreate : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelModif;
        /// <summary>
        /// Handlers look up the "selection" and "keys" series by name, so renaming them breaks
        /// drawing and dragging.
        /// </summary>
        private Chart chartLoop;
        private ComboBox cmbKeys;
        private Label label2;
        private ComboBox cmbUnits;
        private Label label1;
        /// <summary>
        /// Column n-1 holds unit n: picture box in row 0, name box in row 1. Colour assignment
        /// finds them by that position.
        /// </summary>
        private TableLayoutPanel tablePanelUnits;
        private TextBox textBox1;
        private ComboBox cmbKeysRange;
        private Label label3;
        private Panel panelUnitColors;
        private Button btnSelectColor;
        private Button btnDummy;
        private Button btnYellow;
        private Button btnMagenta;
        private Button btnCyan;
        private Button btnBlack;
        private ColorDialog colorDialog1;
        private ComboBox cmbPerfector;
        private Label label4;
        private Panel panel1;
        private PictureBox picDuctor;
        /// <summary>
        /// Typed values reach the active unit only on mouse leave. The wheel clamps to 0..100.
        /// </summary>
        private TextBox txtDuctor;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panelModif = new System.Windows.Forms.Panel();
            this.cmbPerfector = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbKeysRange = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbKeys = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chartLoop = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tablePanelUnits = new System.Windows.Forms.TableLayoutPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panelUnitColors = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDuctor = new System.Windows.Forms.TextBox();
            this.picDuctor = new System.Windows.Forms.PictureBox();
            this.btnSelectColor = new System.Windows.Forms.Button();
            this.btnDummy = new System.Windows.Forms.Button();
            this.btnYellow = new System.Windows.Forms.Button();
            this.btnMagenta = new System.Windows.Forms.Button();
            this.btnCyan = new System.Windows.Forms.Button();
            this.btnBlack = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panelModif.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartLoop)).BeginInit();
            this.panelUnitColors.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDuctor)).BeginInit();
            this.SuspendLayout();
            // 
            // panelModif
            // 
            this.panelModif.Controls.Add(this.cmbPerfector);
            this.panelModif.Controls.Add(this.label4);
            this.panelModif.Controls.Add(this.cmbKeysRange);
            this.panelModif.Controls.Add(this.label3);
            this.panelModif.Controls.Add(this.cmbKeys);
            this.panelModif.Controls.Add(this.label2);
            this.panelModif.Controls.Add(this.cmbUnits);
            this.panelModif.Controls.Add(this.label1);
            this.panelModif.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelModif.Location = new System.Drawing.Point(0, 26);
            this.panelModif.Name = "panelModif";
            this.panelModif.Size = new System.Drawing.Size(1349, 93);
            this.panelModif.TabIndex = 9;
            // 
            // cmbPerfector
            // 
            this.cmbPerfector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPerfector.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPerfector.FormattingEnabled = true;
            this.cmbPerfector.Location = new System.Drawing.Point(763, 22);
            this.cmbPerfector.Name = "cmbPerfector";
            this.cmbPerfector.Size = new System.Drawing.Size(52, 23);
            this.cmbPerfector.TabIndex = 7;
            this.cmbPerfector.SelectionChangeCommitted += new System.EventHandler(this.cmbPerfector_SelectionChangeCommitted);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(686, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Perfector";
            // 
            // cmbKeysRange
            // 
            this.cmbKeysRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeysRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.cmbKeysRange.FormattingEnabled = true;
            this.cmbKeysRange.Items.AddRange(new object[] {
            "100",
            "250"});
            this.cmbKeysRange.Location = new System.Drawing.Point(526, 19);
            this.cmbKeysRange.Name = "cmbKeysRange";
            this.cmbKeysRange.Size = new System.Drawing.Size(52, 23);
            this.cmbKeysRange.TabIndex = 5;
            this.cmbKeysRange.SelectionChangeCommitted += new System.EventHandler(this.cmbKeysRange_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(431, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Keys Range";
            // 
            // cmbKeys
            // 
            this.cmbKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.cmbKeys.FormattingEnabled = true;
            this.cmbKeys.Location = new System.Drawing.Point(279, 19);
            this.cmbKeys.Name = "cmbKeys";
            this.cmbKeys.Size = new System.Drawing.Size(52, 23);
            this.cmbKeys.TabIndex = 3;
            this.cmbKeys.SelectionChangeCommitted += new System.EventHandler(this.cmbKeys_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(232, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Keys";
            // 
            // cmbUnits
            // 
            this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Location = new System.Drawing.Point(92, 19);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(52, 23);
            this.cmbUnits.TabIndex = 1;
            this.cmbUnits.SelectionChangeCommitted += new System.EventHandler(this.cmbUnits_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(45, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Units";
            // 
            // chartLoop
            // 
            chartArea1.AxisX.LabelStyle.Interval = 1D;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.Interval = 10D;
            chartArea1.AxisY.MajorGrid.IntervalOffset = 10D;
            chartArea1.AxisY.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Maximum = 100D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.ScaleBreakStyle.Spacing = 10D;
            chartArea1.AxisY2.Interval = 10D;
            chartArea1.AxisY2.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.Name = "ChartArea1";
            this.chartLoop.ChartAreas.Add(chartArea1);
            this.chartLoop.Dock = System.Windows.Forms.DockStyle.Top;
            legend1.Name = "Legend1";
            this.chartLoop.Legends.Add(legend1);
            this.chartLoop.Location = new System.Drawing.Point(0, 119);
            this.chartLoop.Name = "chartLoop";
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.Transparent;
            series1.CustomProperties = "DrawSideBySide=False";
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "selection";
            series2.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Top;
            series2.ChartArea = "ChartArea1";
            series2.IsValueShownAsLabel = true;
            series2.IsVisibleInLegend = false;
            series2.LabelFormat = "{0.00}";
            series2.Legend = "Legend1";
            series2.Name = "keys";
            series2.ShadowColor = System.Drawing.Color.Red;
            series2.ShadowOffset = -1;
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            this.chartLoop.Series.Add(series1);
            this.chartLoop.Series.Add(series2);
            this.chartLoop.Size = new System.Drawing.Size(1349, 420);
            this.chartLoop.TabIndex = 7;
            this.chartLoop.Text = "chart1";
            this.chartLoop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartLoop_MouseClick);
            this.chartLoop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartLoop_MouseMove);
            // 
            // tablePanelUnits
            // 
            this.tablePanelUnits.ColumnCount = 1;
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanelUnits.Location = new System.Drawing.Point(0, 539);
            this.tablePanelUnits.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanelUnits.Name = "tablePanelUnits";
            this.tablePanelUnits.RowCount = 2;
            this.tablePanelUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 83.52273F));
            this.tablePanelUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.47727F));
            this.tablePanelUnits.Size = new System.Drawing.Size(1349, 176);
            this.tablePanelUnits.TabIndex = 11;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(1349, 26);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "job name";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // panelUnitColors
            // 
            this.panelUnitColors.Controls.Add(this.panel1);
            this.panelUnitColors.Controls.Add(this.btnSelectColor);
            this.panelUnitColors.Controls.Add(this.btnDummy);
            this.panelUnitColors.Controls.Add(this.btnYellow);
            this.panelUnitColors.Controls.Add(this.btnMagenta);
            this.panelUnitColors.Controls.Add(this.btnCyan);
            this.panelUnitColors.Controls.Add(this.btnBlack);
            this.panelUnitColors.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUnitColors.Location = new System.Drawing.Point(0, 715);
            this.panelUnitColors.Name = "panelUnitColors";
            this.panelUnitColors.Size = new System.Drawing.Size(1349, 100);
            this.panelUnitColors.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDuctor);
            this.panel1.Controls.Add(this.picDuctor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1149, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 6;
            // 
            // txtDuctor
            // 
            this.txtDuctor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDuctor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtDuctor.Location = new System.Drawing.Point(72, 40);
            this.txtDuctor.MaxLength = 3;
            this.txtDuctor.Name = "txtDuctor";
            this.txtDuctor.Size = new System.Drawing.Size(44, 21);
            this.txtDuctor.TabIndex = 1;
            this.txtDuctor.Text = "0";
            this.txtDuctor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDuctor.MouseLeave += new System.EventHandler(this.txtDuctor_MouseLeave);
            this.txtDuctor.MouseHover += new System.EventHandler(this.txtDuctor_MouseHover);
            // 
            // picDuctor
            // 
            this.picDuctor.Image = global::MelmeRia.Properties.Resources.ductor;
            this.picDuctor.Location = new System.Drawing.Point(31, 30);
            this.picDuctor.Name = "picDuctor";
            this.picDuctor.Size = new System.Drawing.Size(35, 35);
            this.picDuctor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDuctor.TabIndex = 0;
            this.picDuctor.TabStop = false;
            // 
            // btnSelectColor
            // 
            this.btnSelectColor.BackColor = System.Drawing.Color.Orange;
            this.btnSelectColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectColor.Image = global::MelmeRia.Properties.Resources.colorSelection;
            this.btnSelectColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectColor.Location = new System.Drawing.Point(483, 30);
            this.btnSelectColor.Name = "btnSelectColor";
            this.btnSelectColor.Size = new System.Drawing.Size(40, 40);
            this.btnSelectColor.TabIndex = 5;
            this.btnSelectColor.Tag = "Spot";
            this.btnSelectColor.UseVisualStyleBackColor = false;
            this.btnSelectColor.Click += new System.EventHandler(this.AsignColor_Click);
            this.btnSelectColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.selectColor_MouseClick);
            // 
            // btnDummy
            // 
            this.btnDummy.BackColor = System.Drawing.Color.Gray;
            this.btnDummy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDummy.Location = new System.Drawing.Point(370, 29);
            this.btnDummy.Name = "btnDummy";
            this.btnDummy.Size = new System.Drawing.Size(40, 40);
            this.btnDummy.TabIndex = 4;
            this.btnDummy.Tag = "Dummy";
            this.btnDummy.UseVisualStyleBackColor = false;
            this.btnDummy.Click += new System.EventHandler(this.AsignColor_Click);
            // 
            // btnYellow
            // 
            this.btnYellow.BackColor = System.Drawing.Color.Yellow;
            this.btnYellow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYellow.Location = new System.Drawing.Point(300, 30);
            this.btnYellow.Name = "btnYellow";
            this.btnYellow.Size = new System.Drawing.Size(40, 40);
            this.btnYellow.TabIndex = 3;
            this.btnYellow.Tag = "Yellow";
            this.btnYellow.UseVisualStyleBackColor = false;
            this.btnYellow.Click += new System.EventHandler(this.AsignColor_Click);
            // 
            // btnMagenta
            // 
            this.btnMagenta.BackColor = System.Drawing.Color.Magenta;
            this.btnMagenta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMagenta.Location = new System.Drawing.Point(230, 30);
            this.btnMagenta.Name = "btnMagenta";
            this.btnMagenta.Size = new System.Drawing.Size(40, 40);
            this.btnMagenta.TabIndex = 2;
            this.btnMagenta.Tag = "Magenta";
            this.btnMagenta.UseVisualStyleBackColor = false;
            this.btnMagenta.Click += new System.EventHandler(this.AsignColor_Click);
            // 
            // btnCyan
            // 
            this.btnCyan.BackColor = System.Drawing.Color.Cyan;
            this.btnCyan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCyan.Location = new System.Drawing.Point(160, 30);
            this.btnCyan.Name = "btnCyan";
            this.btnCyan.Size = new System.Drawing.Size(40, 40);
            this.btnCyan.TabIndex = 1;
            this.btnCyan.Tag = "Cyan";
            this.btnCyan.UseVisualStyleBackColor = false;
            this.btnCyan.Click += new System.EventHandler(this.AsignColor_Click);
            // 
            // btnBlack
            // 
            this.btnBlack.BackColor = System.Drawing.Color.Black;
            this.btnBlack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlack.Location = new System.Drawing.Point(90, 30);
            this.btnBlack.Name = "btnBlack";
            this.btnBlack.Size = new System.Drawing.Size(40, 40);
            this.btnBlack.TabIndex = 0;
            this.btnBlack.Tag = "Black";
            this.btnBlack.UseVisualStyleBackColor = false;
            this.btnBlack.Click += new System.EventHandler(this.AsignColor_Click);
            // 
            // frmCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1349, 865);
            this.Controls.Add(this.panelUnitColors);
            this.Controls.Add(this.tablePanelUnits);
            this.Controls.Add(this.chartLoop);
            this.Controls.Add(this.panelModif);
            this.Controls.Add(this.textBox1);
            this.Name = "frmCreate";
            this.Text = "frmCreate";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCreate_FormClosed);
            this.Load += new System.EventHandler(this.frmCreate_Load);
            this.Click += new System.EventHandler(this.frmCreate_Click);
            this.panelModif.ResumeLayout(false);
            this.panelModif.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartLoop)).EndInit();
            this.panelUnitColors.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDuctor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
