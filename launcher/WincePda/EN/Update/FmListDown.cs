/*
 * The "Update" dialog: lists the files the update service offers for this device's build
 * (pdaService.GetDownFilesByStr, the build string comes from the launcher) and downloads the chosen
 * one from its url into the launcher's application folder \Flash Disk\App_EN.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using WincePda_EN.pdaService;

namespace WincePda.EN.Update
{
    public partial class FmListDown : Form
    {
        /// <summary>
        /// The launcher's application folder, where downloaded files go.
        /// </summary>
        string appPath = @"\Flash Disk\App_EN";
        /// <summary>
        /// Build string kept from the constructor and sent unchanged to GetDownFilesByStr when the
        /// form loads.
        /// </summary>
        string miaoshu;

        public FmListDown(string miaoshu)
        {
            InitializeComponent();
            this.miaoshu = miaoshu;
        }

        private void FmListDown_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The service call blocks the UI thread under the wait cursor, and any exception
                // from it skips the list refresh and ends in the "please check net" message.
                itemDown[] items = new pdaService().GetDownFilesByStr(miaoshu);
                listView1.Items.Clear();
                // A null result is handled like an empty array, so the label then reads "No file
                // to update".
                if (items != null)
                {
                    foreach (itemDown item in items)
                    {
                        ListViewItem lvi = new ListViewItem(new string[] { item.fileName, item.bz });
                        // The whole itemDown rides on the row so the download handler can read its
                        // url and fileName from the selection.
                        lvi.Tag = item;
                        listView1.Items.Add(lvi);
                    }
                }
                // For example, three returned items give "3 file(s), choose one to download".
                lblInfo.Text = listView1.Items.Count == 0 ? "No file to update" : listView1.Items.Count + " file(s), choose one to download";
            }
            catch (Exception)
            {
                lblInfo.Text = "please check net";
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please select a file");
                return;
            }
            // Only the first selected row is used, even if several are selected.
            itemDown item = (itemDown)listView1.Items[listView1.SelectedIndices[0]].Tag;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The whole file is held in memory first, so a failed download writes nothing,
                // while a file of the same name already in appPath is overwritten.
                byte[] data = new WebClient().DownloadData(item.url);
                File.WriteAllBytes(Path.Combine(appPath, item.fileName), data);
                // The cursor is reset before each message box in both branches, because the box
                // blocks until dismissed.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Download success");
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Download failed");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
