namespace MelmeRia.Forms
{
    partial class frmAPI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.panelBottom = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.pct1d = new System.Windows.Forms.PictureBox();
            this.pct7d = new System.Windows.Forms.PictureBox();
            this.pct30d = new System.Windows.Forms.PictureBox();
            this.panelBottomLeft = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1d)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct7d)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30d)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.pictureBox1);
            this.panelBottom.Controls.Add(this.txtSearch);
            this.panelBottom.Controls.Add(this.pct1d);
            this.panelBottom.Controls.Add(this.pct7d);
            this.panelBottom.Controls.Add(this.pct30d);
            this.panelBottom.Controls.Add(this.panelBottomLeft);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 392);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1280, 75);
            this.panelBottom.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MelmeRia.Properties.Resources.search_blue;
            this.pictureBox1.Location = new System.Drawing.Point(24, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtSearch.Location = new System.Drawing.Point(74, 25);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(487, 29);
            this.txtSearch.TabIndex = 4;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // pct1d
            // 
            this.pct1d.Dock = System.Windows.Forms.DockStyle.Right;
            this.pct1d.Image = global::MelmeRia.Properties.Resources.calendar_1;
            this.pct1d.InitialImage = null;
            this.pct1d.Location = new System.Drawing.Point(957, 0);
            this.pct1d.Name = "pct1d";
            this.pct1d.Size = new System.Drawing.Size(75, 75);
            this.pct1d.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pct1d.TabIndex = 3;
            this.pct1d.TabStop = false;
            this.pct1d.Click += new System.EventHandler(this.pct1d_Click);
            // 
            // pct7d
            // 
            this.pct7d.Dock = System.Windows.Forms.DockStyle.Right;
            this.pct7d.Image = global::MelmeRia.Properties.Resources.calendar_7;
            this.pct7d.InitialImage = null;
            this.pct7d.Location = new System.Drawing.Point(1032, 0);
            this.pct7d.Name = "pct7d";
            this.pct7d.Size = new System.Drawing.Size(75, 75);
            this.pct7d.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pct7d.TabIndex = 2;
            this.pct7d.TabStop = false;
            this.pct7d.Click += new System.EventHandler(this.pct7d_Click);
            // 
            // pct30d
            // 
            this.pct30d.Dock = System.Windows.Forms.DockStyle.Right;
            this.pct30d.Image = global::MelmeRia.Properties.Resources.calendar_30;
            this.pct30d.InitialImage = global::MelmeRia.Properties.Resources.calendar_30s;
            this.pct30d.Location = new System.Drawing.Point(1107, 0);
            this.pct30d.Name = "pct30d";
            this.pct30d.Size = new System.Drawing.Size(75, 75);
            this.pct30d.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pct30d.TabIndex = 0;
            this.pct30d.TabStop = false;
            this.pct30d.Click += new System.EventHandler(this.pct30d_Click);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBottomLeft.Location = new System.Drawing.Point(1182, 0);
            this.panelBottomLeft.Name = "panelBottomLeft";
            this.panelBottomLeft.Size = new System.Drawing.Size(98, 75);
            this.panelBottomLeft.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dataGridView1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1280, 392);
            this.panelMain.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllHeaders;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 50;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1280, 392);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            // 
            // frmAPI
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1280, 467);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelBottom);
            this.Name = "frmAPI";
            this.Load += new System.EventHandler(this.frmAPI_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1d)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct7d)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct30d)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelMain;
        private ListViewEx listView1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.PictureBox pct30d;
        private System.Windows.Forms.Panel panelBottomLeft;
        private System.Windows.Forms.PictureBox pct1d;
        private System.Windows.Forms.PictureBox pct7d;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtSearch;
    }
}
