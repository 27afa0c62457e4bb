/*
 * Shows one reusable modal message form and returns the button the user picks. Every caller goes
 * through the lazily created shared instance. Each call to the five-argument Show rewrites the
 * caption, text, icon and button visibility before calling ShowDialog, and the helper overloads
 * all pass fixed buttons, icon and default button into it. The click handlers and the Enter and
 * Backspace keys set DialogResult, which ends ShowDialog and becomes its return value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Media;

namespace DorvaTor.ControlLib
{
    /// <summary>
    /// 自定义的消息提示窗口
    /// </summary>
    public class MessageBoxEx : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created on first access to Instance and then reused for every message; the constructor
        /// is private, so Instance is the only way to get a form.
        /// </summary>
        private static MessageBoxEx instance = null;
        /// <summary>
        /// Lock object guarding the first creation of instance.
        /// </summary>
        private static readonly Object mutex = new object();

        #region 控件
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.PictureBox picImg;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnOK;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a 198 by 94 client area. The OK button spans x 63 to 135, so its centre at 99
        /// is the form's centre. Yes (22 to 94) and No (100 to 172) sit as a pair under the
        /// message. Show makes only one of these groups visible per call.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.picImg = new System.Windows.Forms.PictureBox();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            this.lblMsg.Location = new System.Drawing.Point(46, 14);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(148, 44);
            // 
            // picImg
            // 
            this.picImg.Location = new System.Drawing.Point(12, 13);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(31, 31);
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(22, 61);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(72, 25);
            this.btnYes.TabIndex = 4;
            this.btnYes.Text = "是(&Y)";
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(100, 61);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(72, 25);
            this.btnNo.TabIndex = 5;
            this.btnNo.Text = "否(&N)";
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(63, 61);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定(&OK)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // MessageBoxEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;

            this.ClientSize = new System.Drawing.Size(198, 94);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.picImg);
            this.KeyPreview = true;
            this.Name = "MessageBoxEx";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MessageBoxEx()
        {
            InitializeComponent();
        }
        /// <summary> 
        /// 单件实例
        /// </summary>
        public static MessageBoxEx Instance
        {
            get
            {
                // The outer null check skips the lock once the form exists; the second check
                // inside the lock stops two threads that both saw null from each building a form.
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new MessageBoxEx();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Maps the icon choice to an image resource; any value not listed falls back to the Msg
        /// image, so an unknown value looks the same as Msg.
        /// </summary>
        private static System.Drawing.Image LoadIcon(MessageBoxExIcon icon)
        {
            switch (icon)
            {
                case MessageBoxExIcon.Ask:
                    return Properties.Resources.Ask;
                case MessageBoxExIcon.Success:
                    return Properties.Resources.Success;
                case MessageBoxExIcon.Error:
                    return Properties.Resources.Error;
                case MessageBoxExIcon.Msg:
                    return Properties.Resources.Msg;
                case MessageBoxExIcon.Warn:
                    return Properties.Resources.Warn;
                default:
                    return Properties.Resources.Msg;
                   
            }
        }

        /// <summary>指定text字符串以显示消息框。</summary>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        /// <param name="text">要在消息框中显示的文本。</param>
        /// <param name="caption">消息框标题。</param>
        /// <param name="buttons">System.Windows.Forms.MessageBoxEx 值之一，它指定要显示的按钮。</param>
        /// <param name="icon">System.Windows.Forms.MessageBoxExIcon 值之一，它指定要显示的图标。</param>
        /// <param name="defaultButton">System.Windows.Forms.MessageBoxExDefaultButton 值之一，它指定消息框的默认按钮。默认按钮是当用户按下 Enter 键时自动选择的按钮。</param>
        public DialogResult Show(string text, string caption, MessageBoxExButtons buttons, MessageBoxExIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            // The shared form keeps whatever the last call set, so every property that differs
            // between messages is assigned here before the form is shown.
            this.Text = caption;
            this.lblMsg.Text = text;
            this.picImg.Image = LoadIcon(icon);
            ControlUtility.SetControlCenterScreen(this);
            // OK shows only the single centred button, YesNo shows the pair, and any other value
            // falls back to the OK layout. Both groups are set every time because a previous YesNo
            // call would otherwise leave Yes and No visible.
            switch (buttons)
            {
                case MessageBoxExButtons.OK:
                    this.btnOK.Visible = true;
                    this.btnYes.Visible = this.btnNo.Visible = false;
                    break;
                case MessageBoxExButtons.YesNo:
                    this.btnYes.Visible = this.btnNo.Visible = true;
                    this.btnOK.Visible = false;
                    break;
                default:
                    this.btnOK.Visible = true;
                    this.btnYes.Visible = this.btnNo.Visible = false;
                    break;
            }
            // Button1 focuses Yes and Button2 focuses No; None, used by every OK-style overload,
            // moves no focus.
            switch (defaultButton)
            {
                case MessageBoxExDefaultButton.Button1:
                    this.btnYes.Focus();
                    break;
                case MessageBoxExDefaultButton.Button2:
                    this.btnNo.Focus();
                    break;
            }
            MessageBoxEx.PlaySound(icon);
            // Blocks until a handler assigns DialogResult, then returns that value; for example,
            // ShowAsk followed by Enter returns DialogResult.Yes.
            return this.ShowDialog();
        }

        /// <summary>指定文本和主体。</summary>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        /// <param name="text">要在消息框中显示的文本。</param>
        /// <param name="caption">消息框标题。</param>
        public DialogResult Show(string text, string caption)
        {
            return this.Show(text, caption, MessageBoxExButtons.OK, MessageBoxExIcon.Msg, MessageBoxExDefaultButton.None);
        }
        /// <summary>指定显示文本。</summary>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        /// <param name="text">要在消息框中显示的文本。</param>
        public DialogResult Show(string text)
        {
            // Same as the two-argument form, but with the fixed default caption that ShowAsk,
            // ShowWarning and ShowError also use.
            return this.Show(text, "系统提示", MessageBoxExButtons.OK, MessageBoxExIcon.Msg, MessageBoxExDefaultButton.None);
        }
        /// <summary>指定文本和主体，并带有同步提示样式。</summary>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        /// <param name="text">要在消息框中显示的文本。</param>
        /// <param name="caption">消息框标题。</param>
        public DialogResult ShowAsk(string text, string caption)
        {
            // Only the ask overloads use YesNo, so they are the only calls where a button click
            // can return Yes or No; the others return OK from a click.
            return this.Show(text, caption, MessageBoxExButtons.YesNo, MessageBoxExIcon.Ask, MessageBoxExDefaultButton.Button1);
        }

        /// <summary>指定显示文本，并带有同步提示样式。</summary>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        /// <param name="text">要在消息框中显示的文本。</param>
        public DialogResult ShowAsk(string text)
        {
            return ShowAsk(text, "系统提示");
        }

        /// <summary>指定文本和主体，带有警告样式。</summary>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        /// <param name="text">要在消息框中显示的文本。</param>
        /// <param name="caption">消息框标题。</param>
        public DialogResult ShowWarning(string text, string caption)
        {
            return this.Show(text, caption, MessageBoxExButtons.OK, MessageBoxExIcon.Warn, MessageBoxExDefaultButton.None);
        }
        /// <summary>指定显示文本，带有警告样式。</summary>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        /// <param name="text">要在消息框中显示的文本。</param>
        public DialogResult ShowWarning(string text)
        {
            return ShowWarning(text, "系统提示");
        }
        /// <summary>指定文本和主体，并带有错误提示样式。</summary>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        /// <param name="text">要在消息框中显示的文本。</param>
        /// <param name="caption">消息框标题。</param>
        public DialogResult ShowError(string text, string caption)
        {
            return this.Show(text, caption, MessageBoxExButtons.OK, MessageBoxExIcon.Error, MessageBoxExDefaultButton.None);
        }

        /// <summary>指定显示文本，并带有错误提示样式。</summary>
        /// <returns>System.Windows.Forms.DialogResult 值之一。</returns>
        /// <param name="text">要在消息框中显示的文本。</param>
        public DialogResult ShowError(string text)
        {
            return ShowError(text, "系统提示");
        }

        #region 属性方法

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first so any KeyDown subscribers still see the key.
            base.OnKeyDown(e);
            // Key value 13 is Enter and 8 is Backspace. Enter picks OK when that button is shown
            // and Yes otherwise, while Backspace always picks No, whichever buttons are visible.
            // The handlers are called with null arguments because they never read sender or e.
            switch (e.KeyValue)
            {
                case (int)Keys.Enter:
                    if (this.btnOK.Visible)
                    {
                        btnOK_Click(null, null);
                    }
                    else
                    {
                        btnYes_Click(null, null);
                    }
                    break;
                case (int)Keys.Back:
                    btnNo_Click(null, null);
                    break;
            }
        }

        private void btnYes_Click(object sender, System.EventArgs e)
        {
            // Assigning DialogResult on a modal form closes it and makes ShowDialog return this
            // value; the other two handlers work the same way.
            this.DialogResult = DialogResult.Yes;
            return;
        }
        private void btnNo_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            return;
        }
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            return;
        }

        /// <summary>播放系统声音</summary>
        public static void PlaySound(MessageBoxExIcon icon)
        {
            // Picks the sound resource that matches the icon and wraps its bytes in a memory
            // stream. Success and Msg share the same sound, and a value not listed leaves s null.
            MemoryStream s = null;
            switch (icon)
            {
                case MessageBoxExIcon.Ask:
                    s = new MemoryStream(Properties.Resources.Question);
                    break;
                case MessageBoxExIcon.Error:
                    s = new MemoryStream(Properties.Resources.Error1);
                    break;
                case MessageBoxExIcon.Warn:
                    s = new MemoryStream(Properties.Resources.Warning);
                    break;
                case MessageBoxExIcon.Success:
                case MessageBoxExIcon.Msg:
                    s = new MemoryStream(Properties.Resources.Infomation);
                    break;
            }
            try
            {
                if (s != null)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
