namespace MelmeRia.Forms
{
    partial class frmUnits
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblJobName = new System.Windows.Forms.Label();
            this.tablePanelUnits = new System.Windows.Forms.TableLayoutPanel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panelClose = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelBottomRight = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.pctOK = new System.Windows.Forms.PictureBox();
            this.pctClose = new System.Windows.Forms.PictureBox();
            this.panelTitle.SuspendLayout();
            this.panelClose.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lblJobName
            // 
            this.lblJobName.BackColor = System.Drawing.SystemColors.Control;
            this.lblJobName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblJobName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblJobName.Location = new System.Drawing.Point(0, 0);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblJobName.Size = new System.Drawing.Size(1080, 85);
            this.lblJobName.TabIndex = 7;
            this.lblJobName.Text = "label1";
            this.lblJobName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tablePanelUnits
            // 
            this.tablePanelUnits.BackColor = System.Drawing.SystemColors.Window;
            this.tablePanelUnits.ColumnCount = 3;
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tablePanelUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelUnits.Location = new System.Drawing.Point(0, 0);
            this.tablePanelUnits.Name = "tablePanelUnits";
            this.tablePanelUnits.RowCount = 1;
            this.tablePanelUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 423F));
            this.tablePanelUnits.Size = new System.Drawing.Size(1080, 364);
            this.tablePanelUnits.TabIndex = 8;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.panelClose);
            this.panelTitle.Controls.Add(this.lblJobName);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1080, 85);
            this.panelTitle.TabIndex = 9;
            this.panelTitle.Visible = true;
            // 
            // panelClose
            // 
            this.panelClose.BackColor = System.Drawing.SystemColors.Control;
            this.panelClose.Controls.Add(this.pctOK);
            this.panelClose.Controls.Add(this.pctClose);
            this.panelClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelClose.Location = new System.Drawing.Point(1005, 0);
            this.panelClose.Name = "panelClose";
            this.panelClose.Size = new System.Drawing.Size(75, 85);
            this.panelClose.TabIndex = 8;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tablePanelUnits);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 85);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1080, 423);
            this.panelMain.TabIndex = 10;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnExport);
            this.panelBottom.Controls.Add(this.panelBottomRight);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 364);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1080, 59);
            this.panelBottom.TabIndex = 9;
            // 
            // panelBottomRight
            // 
            this.panelBottomRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBottomRight.Location = new System.Drawing.Point(994, 0);
            this.panelBottomRight.Name = "panelBottomRight";
            this.panelBottomRight.Size = new System.Drawing.Size(86, 59);
            this.panelBottomRight.TabIndex = 1;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.SystemColors.Window;
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExport.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnExport.FlatAppearance.BorderSize = 2;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Image = global::MelmeRia.Properties.Resources.SendKeys1;
            this.btnExport.Location = new System.Drawing.Point(909, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(85, 59);
            this.btnExport.TabIndex = 0;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.button1_Click);
            // 
            // pctOK
            // 
            this.pctOK.BackColor = System.Drawing.Color.Transparent;
            this.pctOK.Image = global::MelmeRia.Properties.Resources.ok_green1;
            this.pctOK.Location = new System.Drawing.Point(0, 25);
            this.pctOK.Name = "pctOK";
            this.pctOK.Size = new System.Drawing.Size(45, 45);
            this.pctOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctOK.TabIndex = 2;
            this.pctOK.TabStop = false;
            this.pctOK.Visible = false;
            // 
            // pctClose
            // 
            this.pctClose.BackColor = System.Drawing.SystemColors.Control;
            this.pctClose.Image = global::MelmeRia.Properties.Resources.close;
            this.pctClose.Location = new System.Drawing.Point(46, 3);
            this.pctClose.Name = "pctClose";
            this.pctClose.Size = new System.Drawing.Size(28, 19);
            this.pctClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctClose.TabIndex = 0;
            this.pctClose.TabStop = false;
            this.pctClose.Click += new System.EventHandler(this.pctClose_Click);
            // 
            // frmUnits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1080, 508);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTitle);
            this.Name = "frmUnits";
            this.Text = "frmUnits";
            this.Load += new System.EventHandler(this.frmUnits_Load);
            this.Click += new System.EventHandler(this.frmUnits_Click);
            this.panelTitle.ResumeLayout(false);
            this.panelClose.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblJobName;
        private System.Windows.Forms.TableLayoutPanel tablePanelUnits;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panelClose;
        private System.Windows.Forms.PictureBox pctClose;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.PictureBox pctOK;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel panelBottomRight;
    }
}
