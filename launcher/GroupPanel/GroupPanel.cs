/*
 * Draws a group-box style frame on a Panel: a rectangle outline whose top edge is broken by a text
 * caption. The constructor hooks the paint handler, which measures the caption with a temporary
 * Graphics and draws the caption near the top-left. It then draws the border lines with LineColor,
 * starting at half the caption height.
 */
using System.Drawing;
using System.Windows.Forms;


namespace GroupPanel
{
    public class GroupPanel : Panel
    {
        private System.ComponentModel.IContainer components = null;
        public enum aligntype { TopLeft, TopCenter, TopRight };
        public aligntype txtalign = aligntype.TopLeft;

        Color color = Color.Black;
        string txt = "";
        Font font = new Font(FontFamily.GenericMonospace, 9f,FontStyle.Regular);

        public GroupPanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Releases the designer component container only when disposing from code, then lets Panel
        /// free its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public Color LineColor
        {
            get { return color; }
            set { color = value; }
        }
        public string Content
        {
            get { return txt; }
            set { txt = value; }
        }
        public aligntype TextAlign
        {
            get { return txtalign; }
            set { txtalign = value; }
        }

        public System.Drawing.Font FontType
        {
            get { return font; }
            set { font = value; }
        }
     

        /// <summary>
        /// For a caption measured 14 pixels high, the top edge sits at y=7, running through the
        /// caption's vertical middle.
        /// </summary>
        private void GroupPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen p = new Pen(LineColor);

            //using a graphics based on the control that is creating this, 
            //this is easier that g.mesaure string cause i can use grpc instead of g
            Graphics grpc = this.CreateGraphics();
            //the size in pixel of our text (size of box)            
            SizeF tmpsize = grpc.MeasureString(Content, FontType);
            grpc.Dispose();

            g.DrawLine(p, 0, (int)tmpsize.Height / 2, 2, (int)tmpsize.Height / 2);
            // The caption always uses a black brush, whatever LineColor is.
            g.DrawString(Content, FontType, Brushes.Black, new RectangleF(2, 0, tmpsize.Width, tmpsize.Height));
            g.DrawLine(p, (int)tmpsize.Width, (int)tmpsize.Height / 2, this.Width - 1, (int)tmpsize.Height / 2);

            // Width-1 and Height-1 keep the right and bottom edges on the last visible pixel
            // column and row.
            g.DrawLine(p, 0, (int)tmpsize.Height / 2, 0, this.Height - 1);
            g.DrawLine(p, 0, this.Height - 1, this.Width - 1, this.Height - 1);
            g.DrawLine(p, this.Width - 1, (int)tmpsize.Height / 2, this.Width - 1, this.Height - 1);
            // A new pen is created on every paint, so it is released here.
            p.Dispose();
        }

 
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GroupPanel
            // 
            this.Paint += new PaintEventHandler(this.GroupPanel_Paint);
            this.ResumeLayout(false);

        }
    }
}
