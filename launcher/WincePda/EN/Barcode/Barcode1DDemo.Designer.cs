namespace WincePda.EN.Barcode
{
    partial class Barcode1DDemo
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Barcode1DDemo));
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.btnScan = new System.Windows.Forms.Button();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemData = new System.Windows.Forms.MenuItem();
            this.menuClear = new System.Windows.Forms.MenuItem();
            this.menuSaveData = new System.Windows.Forms.MenuItem();
            this.menuReadData = new System.Windows.Forms.MenuItem();
            this.menuMode = new System.Windows.Forms.MenuItem();
            this.menuSingle = new System.Windows.Forms.MenuItem();
            this.menuCon = new System.Windows.Forms.MenuItem();
            this.menuItemCloud = new System.Windows.Forms.MenuItem();
            this.menuItemUpload = new System.Windows.Forms.MenuItem();
            this.menuItemDownload = new System.Windows.Forms.MenuItem();
            this.menuItemCloudHelp = new System.Windows.Forms.MenuItem();
            this.menuHelp = new System.Windows.Forms.MenuItem();
            this.listViewData = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.labelInterval = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.labeltime = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.timer2 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            //
            // statusBar
            //
            this.statusBar.Location = new System.Drawing.Point(0, 246);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(238, 24);
            //
            // btnScan
            //
            this.btnScan.Location = new System.Drawing.Point(75, 207);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(89, 33);
            this.btnScan.TabIndex = 6;
            this.btnScan.Text = "SCAN";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            //
            // mainMenu1
            //
            this.mainMenu1.MenuItems.Add(this.menuItemData);
            this.mainMenu1.MenuItems.Add(this.menuMode);
            this.mainMenu1.MenuItems.Add(this.menuItemCloud);
            this.mainMenu1.MenuItems.Add(this.menuHelp);
            //
            // menuItemData
            //
            this.menuItemData.MenuItems.Add(this.menuClear);
            this.menuItemData.MenuItems.Add(this.menuSaveData);
            this.menuItemData.MenuItems.Add(this.menuReadData);
            this.menuItemData.Text = "Data";
            //
            // menuClear
            //
            this.menuClear.Text = "Clear";
            this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
            //
            // menuSaveData
            //
            this.menuSaveData.Text = "Save Data";
            this.menuSaveData.Click += new System.EventHandler(this.menuSaveData_Click);
            //
            // menuReadData
            //
            this.menuReadData.Text = "Read Data";
            this.menuReadData.Click += new System.EventHandler(this.menuReadData_Click);
            //
            // menuMode
            //
            this.menuMode.MenuItems.Add(this.menuSingle);
            this.menuMode.MenuItems.Add(this.menuCon);
            this.menuMode.Text = "Mode";
            //
            // menuSingle
            //
            this.menuSingle.Checked = true;
            this.menuSingle.Text = "Single scan";
            this.menuSingle.Click += new System.EventHandler(this.menuSingle_Click);
            //
            // menuCon
            //
            this.menuCon.Text = "Continuously";
            this.menuCon.Click += new System.EventHandler(this.menuCon_Click);
            //
            //menuItemCloud
            //
            this.menuItemCloud.MenuItems.Add(this.menuItemUpload);
            this.menuItemCloud.MenuItems.Add(this.menuItemDownload);
            this.menuItemCloud.MenuItems.Add(this.menuItemCloudHelp);
            this.menuItemCloud.Text = "Cloud";
            //
            //menuItemUpload
            //
            this.menuItemUpload.Text = "Upload";
            this.menuItemUpload.Click += new System.EventHandler(this.menuItemUpload_Click);
            //
            //menuItemDownload
            //
            this.menuItemDownload.Text = "Download";
            this.menuItemDownload.Click += new System.EventHandler(this.menuItemDownload_Click);
            //
            //menuItemCloudHelp
            //
            this.menuItemCloudHelp.Text = "CloudHelp";
            this.menuItemCloudHelp.Click += new System.EventHandler(this.menuItemCloudHelp_Click);
            //
            // menuHelp
            //
            this.menuHelp.Text = "Help";
            this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
            //
            // listViewData
            //
            this.listViewData.BackColor = System.Drawing.SystemColors.HighlightText;
            this.listViewData.Columns.Add(this.columnHeader1);
            this.listViewData.Columns.Add(this.columnHeader2);
            this.listViewData.FullRowSelect = true;
            this.listViewData.Location = new System.Drawing.Point(6, 58);
            this.listViewData.Name = "listViewData";
            this.listViewData.Size = new System.Drawing.Size(227, 143);
            this.listViewData.TabIndex = 8;
            this.listViewData.View = System.Windows.Forms.View.Details;
            this.listViewData.ItemActivate += new System.EventHandler(this.listViewData_ItemActivate);
            //
            // columnHeader1
            //
            this.columnHeader1.Text = "1D Content";
            this.columnHeader1.Width = 170;
            //
            // columnHeader2
            //
            this.columnHeader2.Text = "sum";
            this.columnHeader2.Width = 40;
            //
            // labelInterval
            //
            this.labelInterval.Location = new System.Drawing.Point(11, 31);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(100, 20);
            this.labelInterval.Text = "Time interval:";
            //
            // numericUpDown1
            //
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(107, 28);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(88, 24);
            this.numericUpDown1.TabIndex = 12;
            this.numericUpDown1.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            //
            // labeltime
            //
            this.labeltime.Location = new System.Drawing.Point(199, 31);
            this.labeltime.Name = "labeltime";
            this.labeltime.Size = new System.Drawing.Size(100, 20);
            this.labeltime.Text = "ms";
            //
            //timer1
            //
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            //timer2
            //
            this.timer2.Interval = 20;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            //
            // Barcode1DDemo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.labeltime);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.labelInterval);
            this.Controls.Add(this.listViewData);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.btnScan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Barcode1DDemo";
            this.Text = "1Dbarcode";
            this.Load += new System.EventHandler(this.Barcode1DDemo_Load);
            this.Closed += new System.EventHandler(this.Barcode1DDemo_Closed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Barcode_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Barcode_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemData;
        private System.Windows.Forms.MenuItem menuSaveData;
        private System.Windows.Forms.Timer timer1;
        private System.Threading.Thread scanThread;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label labeltime;
        private System.Windows.Forms.MenuItem menuMode;
        private System.Windows.Forms.MenuItem menuSingle;
        private System.Windows.Forms.MenuItem menuCon;
        private System.Windows.Forms.MenuItem menuHelp;
        private System.Windows.Forms.MenuItem menuClear;
        private System.Windows.Forms.MenuItem menuReadData;
        private System.Windows.Forms.MenuItem menuItemCloud;
        private System.Windows.Forms.MenuItem menuItemUpload;
        private System.Windows.Forms.MenuItem menuItemDownload;
        private System.Windows.Forms.MenuItem menuItemCloudHelp;
        private System.Windows.Forms.Timer timer2;
    }
}
