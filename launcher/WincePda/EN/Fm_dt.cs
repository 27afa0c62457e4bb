/*
 * A dialog that lists saved backups from a DataTable, one item per row showing its "riqi" value.
 * Double-clicking an item records that row's "ID" and closes the form, and the public isOK and
 * nCloundid fields hold the result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WincePda.EN
{
    public class Fm_dt : Form
    {
        private System.ComponentModel.IContainer components = null;
        public bool isOK = false;
        public string nCloundid = "";
        private TextBox textBox1;
        private ListView listView1;

        private DataTable dt_show;
        private ColumnHeader columnHeader1;
        /// <summary>
        /// isOK is reset to false here, so a form closed without a pick reports no selection.
        /// </summary>
        public Fm_dt(DataTable dt_in)
        {
            InitializeComponent();
            dt_show = dt_in;
            init_listView(dt_show);
            isOK = false;
        }

        private void init_listView(DataTable dt_in)
        {
            listView1.Items.Clear();
            for (int i = 0; i < dt_in.Rows.Count; i++)
            {
                // Items are added in row order, so an item's list index equals its row index in
                // dt_show.
                ListViewItem lvt = new ListViewItem(new string[] { dt_in.Rows[i]["riqi"].ToString() });
                listView1.Items.Add(lvt);
            }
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(3, 221);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(232, 46);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "Double click to select";
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.columnHeader1);
            this.listView1.Location = new System.Drawing.Point(5, 8);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(230, 200);
            this.listView1.TabIndex = 2;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "backup data";
            this.columnHeader1.Width = 225;
            // 
            // Fm_dt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.textBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_dt";
            this.Text = "Backup list";
            this.ResumeLayout(false);

        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            int nIndex = listView1.Items.IndexOf(listView1.FocusedItem);
            // A negative index means no item has focus, and the form then stays open.
            if (nIndex < 0) return;
            isOK = true;
            nCloundid = dt_show.Rows[nIndex]["ID"].ToString();
            Close();
        }
    }
}
