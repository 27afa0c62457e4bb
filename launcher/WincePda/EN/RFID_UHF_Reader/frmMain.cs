/*
 * UHF reader demo: opens the reader (UHF_API.dll) on load and frees it on close. Start runs an
 * inventory round on every timer tick until Stop; the list shows each tag's EPC in hex with the
 * number of times it was read. Clear empties the list.
 * Each record of the native inventory buffer is the EPC length followed by the EPC.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace WincePda.EN.RFID_UHF_Reader {
    /// <summary>
    /// Load disables Stop, and if UHF_init returns anything other than 0 it also disables Start, so
    /// the timer cannot be started while the reader is not open. Start and Stop switch the 100 ms
    /// timer and swap which of the two buttons is enabled. Each tick merges one inventory round
    /// into listView1, using the EPC text as the key and the second column as a running count.
    /// Closing turns the timer off before calling UHF_free.
    /// </summary>
    public class frmMain :System.Windows.Forms.Form{
        [DllImport("UHF_API.dll")]
        private static extern int UHF_init();

        [DllImport("UHF_API.dll")]
        private static extern void UHF_free();

        [DllImport("UHF_API.dll")]
        private static extern int UHF_inventory(byte[] pszData, int size);

        private ListView listView1;
        private ColumnHeader columnEpc;
        private ColumnHeader columnCount;
        private Button buttonStart;
        private Button buttonStop;
        private Button buttonClear;
        private Timer timer1;
		private System.ComponentModel.IContainer components = null;
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            buttonStop.Enabled = false;
            if (UHF_init() != 0)
            {
                MessageBox.Show("Open UHF reader failed");
                buttonStart.Enabled = false;
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
            buttonStart.Enabled = false;
            buttonStop.Enabled = true;
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            buttonStart.Enabled = true;
            buttonStop.Enabled = false;
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            byte[] pszData = new byte[4096];
            int n = UHF_inventory(pszData, pszData.Length);
            // The return value is the record count. pos skips over each length byte plus its EPC,
            // so with 12-byte EPCs the records start at 0, 13 and 26.
            for (int i = 0, pos = 0; i < n; i++, pos += 1 + pszData[pos])
            {
                string epc = BitConverter.ToString(pszData, pos + 1, pszData[pos]).Replace("-", "");
                ListViewItem item = null;
                // Every row is compared for each record, and a later match replaces an earlier
                // one.
                foreach (ListViewItem it in listView1.Items)
                    if (it.Text == epc)
                        item = it;
                if (item == null)
                    listView1.Items.Add(new ListViewItem(new string[] { epc, "1" }));
                else
                    item.SubItems[1].Text = (int.Parse(item.SubItems[1].Text) + 1).ToString();
            }
        }

        private void frmMain_Closed(object sender, EventArgs e)
        {
            // Stopping the timer first keeps a tick from calling UHF_inventory after the reader
            // has been freed.
            timer1.Enabled = false;
            UHF_free();
        }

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
            this.components = new System.ComponentModel.Container();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnEpc = new System.Windows.Forms.ColumnHeader();
            this.columnCount = new System.Windows.Forms.ColumnHeader();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.columnEpc);
            this.listView1.Columns.Add(this.columnCount);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(5, 5);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(228, 222);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnEpc
            // 
            this.columnEpc.Text = "EPC";
            this.columnEpc.Width = 170;
            // 
            // columnCount
            // 
            this.columnCount.Text = "Count";
            this.columnCount.Width = 50;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(5, 236);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(72, 26);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(83, 236);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(72, 26);
            this.buttonStop.TabIndex = 2;
            this.buttonStop.Text = "Stop";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(161, 236);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(72, 26);
            this.buttonClear.TabIndex = 3;
            this.buttonClear.Text = "Clear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.listView1);
            this.Location = new System.Drawing.Point(0, 25);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Text = "UHF";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Closed += new System.EventHandler(this.frmMain_Closed);
            this.ResumeLayout(false);

        }
    }
}
