/*
 * Shows a modal wait window that runs caller-supplied work on a background thread with a progress
 * bar, then closes itself. ShowMessage stores the work, the completion callback and the autoClose
 * flag in fields, and ShowDialog raises Load, which starts WorkingFunction on a new thread. The
 * work receives the form, so it can call ChangeMessage from its own thread. ChangeMessage and
 * UpdateControl hand their updates to the UI thread through Invoke. On success, ReleaseForm runs
 * the completion callback on the UI thread and closes the form. On an exception, the message and
 * OK button are shown instead, and the timer closes the form after 500 ms only if autoClose was
 * set.
 */
using System;

namespace DorvaTor.ControlLib
{
    public class AsyncExecuteForm : System.Windows.Forms.Form
    {
        private BasicControl.ProgressBarEx progressBarEx1;
        private System.Windows.Forms.PictureBox picImg;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnOK;

        private AsyncExecuteForm()
        {
            this.InitializeComponent();
            System.Windows.Forms.Cursor.Hide();
        }


        /// <summary>
        /// The instance is built when the type is initialized, so Instance normally returns it
        /// directly. The double null check under mutex lets only one thread create a replacement if
        /// the field is ever null.
        /// </summary>
        private static AsyncExecuteForm instance = new AsyncExecuteForm();
        private static object mutex = new object();
        public static AsyncExecuteForm Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new AsyncExecuteForm();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// The timer fires once because it disables itself on the first tick. With its 500 ms
        /// interval, the form closes about half a second after UpdateControl starts it, and only
        /// when autoClose was passed true.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            if (autoClose == true)
            {
                this.Close();
            }
        }

        public void ChangeMessage(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateMessage(ChangeMessage), new object[] { text });
            }
            else
            {
                this.lblMsg.Text = text;
            }
        }

        /// <summary>
        /// Switches the form to its error state: the message is replaced, OK is shown so the user
        /// can dismiss the form, the progress bar is hidden and the close timer starts.
        /// </summary>
        public void UpdateControl(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateMessage(UpdateControl), new object[] { msg });
            }
            else
            {
                this.lblMsg.Text = msg;
                this.btnOK.Visible = true;
                timer1.Enabled = true;
                this.progressBarEx1.Visible = false;
            }

        }

        /// <summary>
        /// Resets the timer and progress bar that a previous use of the shared instance may have
        /// left changed. ShowDialog blocks the caller until the form closes, and its Load handler
        /// starts the work thread.
        /// </summary>
        public void ShowMessage(string caption, string text, WorkingHandler work, WorkCompleteHandler complete, bool autoClose)
        {
            timer1.Enabled = false;
            this.progressBarEx1.Visible = true;
            success = false;

            message = this.lblMsg.Text = text;
            this.Text = caption;

            this.work = work;
            this.complete = complete;
            this.autoClose = autoClose;

            System.Windows.Forms.Application.DoEvents();

            this.ShowDialog();

        }


        WorkingHandler work = null;
        WorkCompleteHandler complete = null;
        private string message = string.Empty;


        private bool success = false;
        bool autoClose = false;
        /// <summary>
        /// Runs on the background thread. success is set only when work returns without throwing.
        /// Completion goes through Invoke because the callback and Close must run on the form's
        /// thread.
        /// </summary>
        void WorkingFunction()
        {
            try
            {
                if (this.work != null)
                {
                    this.work(this);
                }
                success = true;
            }
            catch (Exception ex)
            {

                string msg = String.Format("发生异常:{0}", ex.Message);
                this.UpdateControl(msg);
            }

            if (success)
            {
                Invoke(new WorkCompleteHandler(ReleaseForm));
            }
        }

        /// <summary>
        /// Close runs whether or not the completion callback throws, and the catch discards that
        /// exception.
        /// </summary>
        void ReleaseForm()
        {
            try
            {
                if (this.complete != null) complete();
                this.Close();
            }
            catch
            {
                this.Close();
            }
        }


        /// <summary>
        /// Aborting here stops a worker that is still running when the form closes.
        /// </summary>
        private void AsyncExecuteForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.progressBarEx1.Visible = false;
            timer1.Enabled = false;
            if (this.t != null)
            {
                this.t.Abort();
            }
        }

        private void AsyncExecuteForm_Load(object sender, EventArgs e)
        {
            btnOK.Visible = false;
            ControlUtility.SetControlCenterScreen(this);
            System.Windows.Forms.Application.DoEvents();

            try
            {
                // A thread left from an earlier showing is aborted before a new one starts, and
                // any exception from the abort is ignored.
                if (this.t != null)
                {
                    this.t.Abort();
                }
            }
            catch
            {
            }
            t = null;
            t = new System.Threading.Thread(WorkingFunction);
            // A background thread does not keep the process alive on exit.
            t.IsBackground = true;
            t.Start();
        }

        System.Threading.Thread t = null;

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter acts as OK only while the button is visible, which happens after an error.
        /// KeyPreview lets the form see the key before its child controls do.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyValue)
            {
                case (int)System.Windows.Forms.Keys.Enter:
                    {
                        if (this.btnOK.Visible)
                        {
                            this.btnOK_Click(null, null);
                        }
                        break;
                    }
            }
        }



        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsyncExecuteForm));
            this.picImg = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.btnOK = new System.Windows.Forms.Button();
            this.progressBarEx1 = new DorvaTor.ControlLib.BasicControl.ProgressBarEx();
            this.SuspendLayout();
            // 
            // picImg
            // 
            this.picImg.Image = ((System.Drawing.Image)(resources.GetObject("picImg.Image")));
            this.picImg.Location = new System.Drawing.Point(162, 4);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(31, 31);
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(6, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(152, 32);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(64, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 25);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定(&OK)";
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // progressBarEx1
            // 
            this.progressBarEx1.Location = new System.Drawing.Point(3, 58);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(192, 8);
            this.progressBarEx1.TabIndex = 0;
            // 
            // AsyncExecuteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(198, 73);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.picImg);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.progressBarEx1);
            this.KeyPreview = true;
            this.Name = "AsyncExecuteForm";
            this.Load += new System.EventHandler(this.AsyncExecuteForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AsyncExecuteForm_Closing);
            this.ResumeLayout(false);
        }
        #endregion

    }

    public enum MessageBoxExButtons
    {
        /// <summary>
        /// 标准对话框，顺序为确定、取消
        /// </summary>
        OK,
        /// <summary>
        /// 询问对话框，顺序为是、否
        /// </summary>
        YesNo
    }

    public enum MessageBoxExDefaultButton
    {
        Button1 = 1,
        Button2 = 2,
        None = 0
    }

    public enum MessageBoxExIcon
    {
        Ask = 0,
        Success,
        Error,
        Msg,
        Warn
    }

    public enum TextAlign
    {
        /// <summary>
        /// 中左
        /// </summary>
        MidleLeft = 0,

        /// <summary>
        /// 中右
        /// </summary>
        MidleRight = 1,

        /// <summary>
        /// 中中
        /// </summary>
        MidleCenter = 2,

        /// <summary>
        /// 中上
        /// </summary>
        MidleTop = 3,

        /// <summary>
        /// 左上
        /// </summary>
        LeftTop = 4,

        /// <summary>
        /// 右上
        /// </summary>
        RightTop = 5,

        /// <summary>
        /// 中下
        /// </summary>
        MidleBottom = 6,

        /// <summary>
        /// 左下
        /// </summary>
        LeftBottom = 7,

        /// <summary>
        /// 右下
        /// </summary>
        RightBottom = 8,
    }

    public enum BorderType
    {
        None = 0,

        Normal = 1,

        ForthCorner = 2
    }


    public delegate void WorkCompleteHandler();

    #region Delegate
    public delegate void WorkingHandler(AsyncExecuteForm exe);

    public delegate void UpdateMessage(string text);
    #endregion
}
