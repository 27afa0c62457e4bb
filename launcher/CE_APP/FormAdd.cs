/*
 * Lets the user pick a program file and the name its tile shows. OK raises add with the path and the
 * name, then closes the dialog; Cancel closes it without raising anything. The constructor flag
 * switches the texts to English, as in SerialSetForm.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CE_APP
{
    public partial class FormAdd : Form
    {
        public class FilePathEventArgs : EventArgs
        {
            public string FilePath;
            public string fileName;

            public FilePathEventArgs(string filePath, string fileName)
            {
                this.FilePath = filePath;
                this.fileName = fileName;
            }
        }

        public delegate void addEventHandler(object sender, FilePathEventArgs e);

        /// <summary>
        /// 确定添加程序时触发
        /// </summary>
        public event addEventHandler add;

        private bool isEnglish = false;

        public FormAdd(bool IsEnglish)
        {
            InitializeComponent();
            isEnglish = IsEnglish;
            if (isEnglish)
            {
                this.Text = "Add App";
                labelPath.Text = "Program:";
                labelName.Text = "Name:";
                buttonOK.Text = "OK";
                buttonCancel.Text = "Cancel";
            }
        }

        /// <summary>
        /// 选择程序文件，名称默认取文件名
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = isEnglish ? "Program (*.exe)|*.exe" : "程序 (*.exe)|*.exe";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                textBoxPath.Text = ofd.FileName;
                textBoxName.Text = Path.GetFileNameWithoutExtension(ofd.FileName);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!File.Exists(textBoxPath.Text))
            {
                MessageBox.Show(isEnglish ? "Please select a program" : "请选择程序");
                return;
            }
            if (add != null)
            {
                add(this, new FilePathEventArgs(textBoxPath.Text, textBoxName.Text));
            }
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
