/*
 * Shows a message dialog with either an OK panel or a Yes/No panel, both stacked at the same spot
 * on the form. The constructor picks the panel from the MessageBoxButtons value, fills its
 * read-only text box and title, and focuses its default button. Each button's click handler sets
 * DialogResult to report the choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace WelnoRel.SAMS.REPORTS
{
	/// <summary>
	/// Summary description for Message.
	/// </summary>
	public class frmMessage : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components=null;
		public string Message="";
		public string header="";
		private System.Windows.Forms.Panel pnlYesNo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblpnlYN;
		private System.Windows.Forms.Label lblpnlOk;
		private System.Windows.Forms.TextBox txtpnlOk;
		private System.Windows.Forms.TextBox txtpnlYN;
		private System.Windows.Forms.Button btnOkpnlOk;
		private System.Windows.Forms.Button btnNopnlYN;
		private System.Windows.Forms.Button btnYespnlYN;
		
		public frmMessage(string msg,string title,MessageBoxButtons msb)
		{
			InitializeComponent();
			// Any value other than OK or YesNo leaves both panels hidden, so the form shows empty.
			if(msb==MessageBoxButtons.OK)
			{
				pnlOk.Visible=true;
				pnlOk.BringToFront();
				txtpnlOk.Text=msg;
				//switching between the show of scroll bar.......
				if(msg.Length > 90)
					txtpnlOk.ScrollBars=ScrollBars.Vertical;
				else
					txtpnlOk.ScrollBars=ScrollBars.None;

				// A blank or whitespace-only title falls back to the application name. A null msg
				// fails earlier at msg.Length, and a null title fails at Trim.
				if(title.Trim()==string.Empty)
					lblpnlOk.Text=SAMS.Common.CommonValidatars.AppName;
				else
					lblpnlOk.Text=title;
				ActiveControl=btnOkpnlOk;
			}
			else if(msb==MessageBoxButtons.YesNo)
			{
				pnlYesNo.Visible=true;
				pnlYesNo.BringToFront();
				txtpnlYN.Text=msg;

				// Over 90 characters a vertical scroll bar is shown in the 228 by 65 text box;
				// exactly 90 gets none.
				if(msg.Length > 90)
					txtpnlYN.ScrollBars=ScrollBars.Vertical;
				else
					txtpnlYN.ScrollBars=ScrollBars.None;

				if(title.Trim()==string.Empty)
					lblpnlYN.Text=SAMS.Common.CommonValidatars.AppName;
				else
					lblpnlYN.Text=title;
				ActiveControl=btnYespnlYN;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessage));
			this.pnlOk = new System.Windows.Forms.Panel();
			this.btnOkpnlOk = new System.Windows.Forms.Button();
			this.lblpnlOk = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtpnlOk = new System.Windows.Forms.TextBox();
			this.pnlYesNo = new System.Windows.Forms.Panel();
			this.btnNopnlYN = new System.Windows.Forms.Button();
			this.btnYespnlYN = new System.Windows.Forms.Button();
			this.lblpnlYN = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtpnlYN = new System.Windows.Forms.TextBox();
			this.pnlOk.SuspendLayout();
			this.pnlYesNo.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlOk
			// 
			this.pnlOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOk.BackgroundImage")));
			this.pnlOk.Controls.Add(this.btnOkpnlOk);
			this.pnlOk.Controls.Add(this.lblpnlOk);
			this.pnlOk.Controls.Add(this.label1);
			this.pnlOk.Controls.Add(this.txtpnlOk);
			this.pnlOk.Location = new System.Drawing.Point(0, 0);
			this.pnlOk.Name = "pnlOk";
			this.pnlOk.Size = new System.Drawing.Size(379, 140);
			this.pnlOk.TabIndex = 17;
			this.pnlOk.Visible = false;
			// 
			// btnOkpnlOk
			// 
			this.btnOkpnlOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOkpnlOk.FlatAppearance.BorderSize = 0;
			this.btnOkpnlOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOkpnlOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOkpnlOk.Image")));
			this.btnOkpnlOk.Location = new System.Drawing.Point(314, 116);
			this.btnOkpnlOk.Name = "btnOkpnlOk";
			this.btnOkpnlOk.Size = new System.Drawing.Size(56, 17);
			this.btnOkpnlOk.TabIndex = 5;
			this.btnOkpnlOk.UseVisualStyleBackColor = true;
			this.btnOkpnlOk.Click += new System.EventHandler(this.btnOkpnlOk_Click);
			// 
			// lblpnlOk
			// 
			this.lblpnlOk.BackColor = System.Drawing.Color.Transparent;
			this.lblpnlOk.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblpnlOk.ForeColor = System.Drawing.Color.Maroon;
			this.lblpnlOk.Location = new System.Drawing.Point(4, 4);
			this.lblpnlOk.Name = "lblpnlOk";
			this.lblpnlOk.Size = new System.Drawing.Size(371, 18);
			this.lblpnlOk.TabIndex = 3;
			this.lblpnlOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(293, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79, 21);
			this.label1.TabIndex = 0;
			// 
			// txtpnlOk
			// 
			this.txtpnlOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(224)), ((System.Byte)(233)));
			this.txtpnlOk.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtpnlOk.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtpnlOk.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(98)), ((System.Byte)(130)));
			this.txtpnlOk.Location = new System.Drawing.Point(142, 39);
			this.txtpnlOk.Multiline = true;
			this.txtpnlOk.Name = "txtpnlOk";
			this.txtpnlOk.ReadOnly = true;
			this.txtpnlOk.Size = new System.Drawing.Size(228, 65);
			this.txtpnlOk.TabIndex = 4;
			// 
			// pnlYesNo
			// 
			this.pnlYesNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlYesNo.BackgroundImage")));
			this.pnlYesNo.Controls.Add(this.btnNopnlYN);
			this.pnlYesNo.Controls.Add(this.btnYespnlYN);
			this.pnlYesNo.Controls.Add(this.lblpnlYN);
			this.pnlYesNo.Controls.Add(this.label2);
			this.pnlYesNo.Controls.Add(this.txtpnlYN);
			this.pnlYesNo.Location = new System.Drawing.Point(0, 0);
			this.pnlYesNo.Name = "pnlYesNo";
			this.pnlYesNo.Size = new System.Drawing.Size(379, 140);
			this.pnlYesNo.TabIndex = 18;
			this.pnlYesNo.Visible = false;
			// 
			// btnNopnlYN
			// 
			this.btnNopnlYN.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNopnlYN.FlatAppearance.BorderSize = 0;
			this.btnNopnlYN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNopnlYN.Image = ((System.Drawing.Image)(resources.GetObject("btnNopnlYN.Image")));
			this.btnNopnlYN.Location = new System.Drawing.Point(314, 119);
			this.btnNopnlYN.Name = "btnNopnlYN";
			this.btnNopnlYN.Size = new System.Drawing.Size(56, 17);
			this.btnNopnlYN.TabIndex = 10;
			this.btnNopnlYN.UseVisualStyleBackColor = true;
			this.btnNopnlYN.Click += new System.EventHandler(this.btnNopnlYN_Click);
			// 
			// btnYespnlYN
			// 
			this.btnYespnlYN.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnYespnlYN.FlatAppearance.BorderSize = 0;
			this.btnYespnlYN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnYespnlYN.Image = ((System.Drawing.Image)(resources.GetObject("btnYespnlYN.Image")));
			this.btnYespnlYN.Location = new System.Drawing.Point(252, 119);
			this.btnYespnlYN.Name = "btnYespnlYN";
			this.btnYespnlYN.Size = new System.Drawing.Size(56, 17);
			this.btnYespnlYN.TabIndex = 9;
			this.btnYespnlYN.UseVisualStyleBackColor = true;
			this.btnYespnlYN.Click += new System.EventHandler(this.btnYespnlYN_Click);
			// 
			// lblpnlYN
			// 
			this.lblpnlYN.BackColor = System.Drawing.Color.Transparent;
			this.lblpnlYN.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblpnlYN.ForeColor = System.Drawing.Color.Maroon;
			this.lblpnlYN.Location = new System.Drawing.Point(4, 4);
			this.lblpnlYN.Name = "lblpnlYN";
			this.lblpnlYN.Size = new System.Drawing.Size(371, 18);
			this.lblpnlYN.TabIndex = 6;
			this.lblpnlYN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(293, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(79, 21);
			this.label2.TabIndex = 0;
			// 
			// txtpnlYN
			// 
			this.txtpnlYN.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(224)), ((System.Byte)(233)));
			this.txtpnlYN.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtpnlYN.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtpnlYN.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(98)), ((System.Byte)(130)));
			this.txtpnlYN.Location = new System.Drawing.Point(142, 39);
			this.txtpnlYN.Multiline = true;
			this.txtpnlYN.Name = "txtpnlYN";
			this.txtpnlYN.ReadOnly = true;
			this.txtpnlYN.Size = new System.Drawing.Size(228, 65);
			this.txtpnlYN.TabIndex = 8;
			// 
			// frmMessage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(379, 140);
			this.Controls.Add(this.pnlOk);
			this.Controls.Add(this.pnlYesNo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMessage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Secure Auditor";
			this.TopMost = true;
			this.pnlOk.ResumeLayout(false);
			this.pnlOk.PerformLayout();
			this.pnlYesNo.ResumeLayout(false);
			this.pnlYesNo.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Setting DialogResult closes a form shown with ShowDialog and hands this value back to
		/// the caller.
		/// </summary>
		private void btnOkpnlOk_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void btnYespnlYN_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.Yes;
		}

		private void btnNopnlYN_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.No;
		}
	}
}
