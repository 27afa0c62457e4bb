/*
 * Declares a parameterless delegate type and an enum of three input kinds: string, integer and
 * decimal.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace DorvaTor.ControlLib.BasicControl
{
    delegate void ChangeProgressHandler();

    /// <summary>
    /// 输入类型
    /// </summary>
    public enum InputTypeEnum
    {
        String = 0,
        Integer = 1,
        Decimal = 2
    }
}

namespace DorvaTor.ControlLib.BasicControl
{
    /// <summary>
    /// 自动滚动的进度条:可见时一个色块在条内循环移动
    /// </summary>
    public class ProgressBarEx : Control
    {
        /// <summary>
        /// Ticks every 100 ms from construction on and drives the animation; Dispose releases it.
        /// </summary>
        private Timer timer = new Timer();
        /// <summary>
        /// Right edge of the moving block in pixels, from 0 up to just under Width + Width/4.
        /// </summary>
        private int position = 0;

        public ProgressBarEx()
        {
            timer.Interval = 100;
            timer.Tick += delegate { ChangeProgress(); };
            timer.Enabled = true;
        }

        private void ChangeProgress()
        {
            // While hidden the timer keeps ticking, but the block neither moves nor repaints.
            if (!this.Visible) return;
            // The extra quarter width lets the block leave the right edge fully before wrapping:
            // with Width 200 the modulus is 250, so 248 becomes 256 % 250 = 6.
            position = (position + 8) % (this.Width + this.Width / 4);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int w = this.Width / 4;
            e.Graphics.Clear(System.Drawing.Color.White);
            e.Graphics.DrawRectangle(System.Drawing.Pens.Gray, 0, 0, this.Width - 1, this.Height - 1);
            // The block is a quarter of the width wide and ends at position, so it starts partly
            // off the left edge when position is below w.
            using (System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.SteelBlue))
                e.Graphics.FillRectangle(b, position - w, 1, w, this.Height - 2);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the timer stops its ticks from calling ChangeProgress on a released
            // control.
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
