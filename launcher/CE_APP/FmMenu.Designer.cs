namespace CE_APP
{
    partial class FmMenu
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMenu));
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.listView1 = new System.Windows.Forms.ListView();
            this.btnHardWare = new System.Windows.Forms.Button();
            this.btnNet = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItemWiFi = new System.Windows.Forms.MenuItem();
            this.menuItemGPRS = new System.Windows.Forms.MenuItem();
            this.menuItemCe = new System.Windows.Forms.MenuItem();
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.menuItemUpdata = new System.Windows.Forms.MenuItem();
            this.menuItemTime = new System.Windows.Forms.MenuItem();
            this.menuItemPing = new System.Windows.Forms.MenuItem();
            this.menuItemSocket = new System.Windows.Forms.MenuItem();
            this.contextMenu3 = new System.Windows.Forms.ContextMenu();
            this.menuItemBackLight = new System.Windows.Forms.MenuItem();
            this.menuItemScreen = new System.Windows.Forms.MenuItem();
            this.menuItemKeyboard = new System.Windows.Forms.MenuItem();
            this.menuItemSer = new System.Windows.Forms.MenuItem();
            this.contextMenu4 = new System.Windows.Forms.ContextMenu();
            this.menuItemUSB = new System.Windows.Forms.MenuItem();
            this.menuItemAddLink = new System.Windows.Forms.MenuItem();
            this.menuItemRest = new System.Windows.Forms.MenuItem();
            this.menuItemPowerOff = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            // 
            // listView1
            // 
            this.listView1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(238, 248);
            this.listView1.TabIndex = 0;
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // btnHardWare
            // 
            this.btnHardWare.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.btnHardWare.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnHardWare.Location = new System.Drawing.Point(119, 248);
            this.btnHardWare.Name = "btnHardWare";
            this.btnHardWare.Size = new System.Drawing.Size(60, 22);
            this.btnHardWare.TabIndex = 3;
            this.btnHardWare.Text = "Hardware";
            this.btnHardWare.Click += new System.EventHandler(this.btnHardWare_Click);
            // 
            // btnNet
            // 
            this.btnNet.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.btnNet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnNet.Location = new System.Drawing.Point(60, 248);
            this.btnNet.Name = "btnNet";
            this.btnNet.Size = new System.Drawing.Size(60, 22);
            this.btnNet.TabIndex = 2;
            this.btnNet.Text = "Network";
            this.btnNet.Click += new System.EventHandler(this.btnNet_Click);
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.btnSet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnSet.Location = new System.Drawing.Point(178, 248);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(60, 22);
            this.btnSet.TabIndex = 4;
            this.btnSet.Text = "Other";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.btnStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnStart.Location = new System.Drawing.Point(0, 248);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(61, 22);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "AutoStart";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuItemWiFi);
            this.contextMenu1.MenuItems.Add(this.menuItemGPRS);
            this.contextMenu1.MenuItems.Add(this.menuItemCe);
            // 
            // menuItemWiFi
            // 
            this.menuItemWiFi.Text = "WIFI auto start";
            this.menuItemWiFi.Click += new System.EventHandler(this.menuItemWiFi_Click);
            // 
            // menuItemGPRS
            // 
            this.menuItemGPRS.Text = "GPRS auto start";
            this.menuItemGPRS.Click += new System.EventHandler(this.menuItemGPRS_Click);
            // 
            // menuItemCe
            // 
            this.menuItemCe.Text = "C_Emulator auto start";
            this.menuItemCe.Click += new System.EventHandler(this.menuItemCe_Click);
            // 
            // contextMenu2
            // 
            this.contextMenu2.MenuItems.Add(this.menuItemUpdata);
            this.contextMenu2.MenuItems.Add(this.menuItemTime);
            this.contextMenu2.MenuItems.Add(this.menuItemPing);
            this.contextMenu2.MenuItems.Add(this.menuItemSocket);
            // 
            // menuItemUpdata
            // 
            this.menuItemUpdata.Text = "Update";
            this.menuItemUpdata.Click += new System.EventHandler(this.menuItemUpdata_Click);
            // 
            // menuItemTime
            // 
            this.menuItemTime.Text = "SetTime";
            this.menuItemTime.Click += new System.EventHandler(this.menuItemTime_Click);
            // 
            // menuItemPing
            // 
            this.menuItemPing.Text = "Ping Test";
            this.menuItemPing.Click += new System.EventHandler(this.menuItemPing_Click);
            // 
            // menuItemSocket
            // 
            this.menuItemSocket.Text = "Socket Test";
            this.menuItemSocket.Click += new System.EventHandler(this.menuItemSocket_Click);
            // 
            // contextMenu3
            // 
            this.contextMenu3.MenuItems.Add(this.menuItemBackLight);
            this.contextMenu3.MenuItems.Add(this.menuItemScreen);
            this.contextMenu3.MenuItems.Add(this.menuItemKeyboard);
            this.contextMenu3.MenuItems.Add(this.menuItemSer);
            // 
            // menuItemBackLight
            // 
            this.menuItemBackLight.Text = "BackLight Test";
            this.menuItemBackLight.Click += new System.EventHandler(this.menuItemBackLight_Click);
            // 
            // menuItemScreen
            // 
            this.menuItemScreen.Text = "Screen Test";
            this.menuItemScreen.Click += new System.EventHandler(this.menuItemScreen_Click);
            // 
            // menuItemKeyboard
            // 
            this.menuItemKeyboard.Text = "Keyboard Test";
            this.menuItemKeyboard.Click += new System.EventHandler(this.menuItemKeyboard_Click);
            // 
            // menuItemSer
            // 
            this.menuItemSer.Text = "Serial Test";
            this.menuItemSer.Click += new System.EventHandler(this.menuItemSer_Click);
            // 
            // contextMenu4
            // 
            this.contextMenu4.MenuItems.Add(this.menuItemUSB);
            this.contextMenu4.MenuItems.Add(this.menuItemAddLink);
            this.contextMenu4.MenuItems.Add(this.menuItemRest);
            this.contextMenu4.MenuItems.Add(this.menuItemPowerOff);
            // 
            // menuItemUSB
            // 
            this.menuItemUSB.Text = "USBModeSwitch";
            this.menuItemUSB.Click += new System.EventHandler(this.menuItemUSB_Click);
            // 
            // menuItemAddLink
            // 
            this.menuItemAddLink.Text = "Add App";
            this.menuItemAddLink.Click += new System.EventHandler(this.menuItemAddLink_Click);
            // 
            // menuItemRest
            // 
            this.menuItemRest.Text = "Restart";
            this.menuItemRest.Click += new System.EventHandler(this.menuItemRest_Click);
            // 
            // menuItemPowerOff
            // 
            this.menuItemPowerOff.Text = "Power Off";
            this.menuItemPowerOff.Click += new System.EventHandler(this.menuItemPowerOff_Click);
            // 
            // FmMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnHardWare);
            this.Controls.Add(this.btnNet);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.listView1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FmMenu";
            this.Text = "AppCenter";
            this.Closed += new System.EventHandler(this.FmMenu_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmMenu_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button btnHardWare;
        private System.Windows.Forms.Button btnNet;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItemWiFi;
        private System.Windows.Forms.MenuItem menuItemGPRS;
        private System.Windows.Forms.MenuItem menuItemCe;
        private System.Windows.Forms.ContextMenu contextMenu2;
        private System.Windows.Forms.MenuItem menuItemUpdata;
        private System.Windows.Forms.MenuItem menuItemPing;
        private System.Windows.Forms.MenuItem menuItemSocket;
        private System.Windows.Forms.ContextMenu contextMenu3;
        private System.Windows.Forms.MenuItem menuItemBackLight;
        private System.Windows.Forms.MenuItem menuItemScreen;
        private System.Windows.Forms.MenuItem menuItemKeyboard;
        private System.Windows.Forms.MenuItem menuItemSer;
        private System.Windows.Forms.ContextMenu contextMenu4;
        private System.Windows.Forms.MenuItem menuItemUSB;
        private System.Windows.Forms.MenuItem menuItemAddLink;
        private System.Windows.Forms.MenuItem menuItemRest;
        private System.Windows.Forms.MenuItem menuItemPowerOff;
        private System.Windows.Forms.MenuItem menuItemTime;
    }
}
