using System.Drawing;
using System.Windows.Forms;

namespace WincePda.EN.RFID14443A
{
	public partial class ultra_light : Form
	{
		private System.Windows.Forms.TextBox textUlt_Uid;
		private System.Windows.Forms.Button buttonUltRead;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.Button buttonUltWrite;
		private System.Windows.Forms.TextBox textBoxUltWrite;
		private System.Windows.Forms.TextBox textBoxRes;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;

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
		
		private void InitializeComponent() {
			this.textUlt_Uid = new System.Windows.Forms.TextBox();
			this.buttonUltRead = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.btnRead = new System.Windows.Forms.Button();
			this.buttonUltWrite = new System.Windows.Forms.Button();
			this.textBoxUltWrite = new System.Windows.Forms.TextBox();
			this.textBoxRes = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textUlt_Uid
			// 
			this.textUlt_Uid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textUlt_Uid.Location = new System.Drawing.Point(55, 4);
			this.textUlt_Uid.Name = "textUlt_Uid";
			this.textUlt_Uid.Size = new System.Drawing.Size(120, 23);
			this.textUlt_Uid.TabIndex = 1;
			// 
			// buttonUltRead
			// 
			this.buttonUltRead.Location = new System.Drawing.Point(177, 4);
			this.buttonUltRead.Name = "buttonUltRead";
			this.buttonUltRead.Size = new System.Drawing.Size(58, 24);
			this.buttonUltRead.TabIndex = 0;
			this.buttonUltRead.Text = "Read ID";
			this.buttonUltRead.Click += this.buttonUltRead_Click;
			// 
			// comboBox1
			// 
			this.comboBox1.Location = new System.Drawing.Point(55, 32);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(71, 23);
			this.comboBox1.TabIndex = 8;
			// 
			// btnRead
			// 
			this.btnRead.Location = new System.Drawing.Point(130, 32);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(50, 24);
			this.btnRead.TabIndex = 9;
			this.btnRead.Text = "Read";
			this.btnRead.Click += this.btnRead_Click;
			// 
			// buttonUltWrite
			// 
			this.buttonUltWrite.Location = new System.Drawing.Point(184, 32);
			this.buttonUltWrite.Name = "buttonUltWrite";
			this.buttonUltWrite.Size = new System.Drawing.Size(50, 24);
			this.buttonUltWrite.TabIndex = 4;
			this.buttonUltWrite.Text = "Write";
			this.buttonUltWrite.Click += this.buttonUltWrite_Click;
			// 
			// textBoxUltWrite
			// 
			this.textBoxUltWrite.Location = new System.Drawing.Point(55, 58);
			this.textBoxUltWrite.Name = "textBoxUltWrite";
			this.textBoxUltWrite.Size = new System.Drawing.Size(108, 23);
			this.textBoxUltWrite.TabIndex = 3;
			this.textBoxUltWrite.Text = "00000000";
			// 
			// textBoxRes
			// 
			this.textBoxRes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxRes.Location = new System.Drawing.Point(8, 88);
			this.textBoxRes.Multiline = true;
			this.textBoxRes.Name = "textBoxRes";
			this.textBoxRes.Size = new System.Drawing.Size(224, 147);
			this.textBoxRes.TabIndex = 17;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Silver;
			this.label1.Location = new System.Drawing.Point(2, 242);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(232, 20);
			this.label1.Text = "Read ID successfully,W/R can run";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(18, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 20);
			this.label2.Text = "ID:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 20);
			this.label3.Text = "Block:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 60);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(46, 20);
			this.label4.Text = "Data:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(164, 62);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(46, 20);
			this.label5.Text = "(Hex)";
			// 
			// ultra_light
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(238, 270);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxRes);
			this.Controls.Add(this.textBoxUltWrite);
			this.Controls.Add(this.btnRead);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.buttonUltWrite);
			this.Controls.Add(this.textUlt_Uid);
			this.Controls.Add(this.buttonUltRead);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ultra_light";
			this.Text = "Ultra light";
			this.Load += this.ultra_light_Load;
			this.Closed += this.ultra_light_Closed;
			this.KeyDown += this.ultra_light_KeyDown;
			this.ResumeLayout(false);
		}
	}
}
