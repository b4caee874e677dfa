/*
 * A fixed-border dialog with four text boxes for the crop edges. OK and Cancel close it with their
 * DialogResult, and Enter and Escape press them through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;

namespace ViewAndEditImage
{
	/// <summary>
	/// Asks for the edges of the area to crop, in page pixels.
	/// </summary>
	public class frmCrop : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblLeft;
		private System.Windows.Forms.Label lblTop;
		private System.Windows.Forms.Label lblRight;
		private System.Windows.Forms.Label lblBottom;
		/// <summary>
		/// These are public so the calling form can read the typed edges as text. Nothing here
		/// checks that they are numbers.
		/// </summary>
		public System.Windows.Forms.TextBox txtLeft;
		public System.Windows.Forms.TextBox txtTop;
		public System.Windows.Forms.TextBox txtRight;
		public System.Windows.Forms.TextBox txtBottom;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		public frmCrop()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblLeft = new System.Windows.Forms.Label();
			this.lblTop = new System.Windows.Forms.Label();
			this.lblRight = new System.Windows.Forms.Label();
			this.lblBottom = new System.Windows.Forms.Label();
			this.txtLeft = new System.Windows.Forms.TextBox();
			this.txtTop = new System.Windows.Forms.TextBox();
			this.txtRight = new System.Windows.Forms.TextBox();
			this.txtBottom = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLeft
			// 
			this.lblLeft.Location = new System.Drawing.Point(12, 15);
			this.lblLeft.Size = new System.Drawing.Size(50, 12);
			this.lblLeft.Text = "Left";
			// 
			// lblTop
			// 
			this.lblTop.Location = new System.Drawing.Point(12, 42);
			this.lblTop.Size = new System.Drawing.Size(50, 12);
			this.lblTop.Text = "Top";
			// 
			// lblRight
			// 
			this.lblRight.Location = new System.Drawing.Point(12, 69);
			this.lblRight.Size = new System.Drawing.Size(50, 12);
			this.lblRight.Text = "Right";
			// 
			// lblBottom
			// 
			this.lblBottom.Location = new System.Drawing.Point(12, 96);
			this.lblBottom.Size = new System.Drawing.Size(50, 12);
			this.lblBottom.Text = "Bottom";
			// 
			// txtLeft
			// 
			this.txtLeft.Location = new System.Drawing.Point(68, 12);
			this.txtLeft.Size = new System.Drawing.Size(80, 21);
			this.txtLeft.TabIndex = 0;
			// 
			// txtTop
			// 
			this.txtTop.Location = new System.Drawing.Point(68, 39);
			this.txtTop.Size = new System.Drawing.Size(80, 21);
			this.txtTop.TabIndex = 1;
			// 
			// txtRight
			// 
			this.txtRight.Location = new System.Drawing.Point(68, 66);
			this.txtRight.Size = new System.Drawing.Size(80, 21);
			this.txtRight.TabIndex = 2;
			// 
			// txtBottom
			// 
			this.txtBottom.Location = new System.Drawing.Point(68, 93);
			this.txtBottom.Size = new System.Drawing.Size(80, 21);
			this.txtBottom.TabIndex = 3;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(12, 126);
			this.cmdOK.Size = new System.Drawing.Size(65, 21);
			this.cmdOK.TabIndex = 4;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(83, 126);
			this.cmdCancel.Size = new System.Drawing.Size(65, 21);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmCrop
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(162, 160);
			this.Controls.Add(this.lblLeft);
			this.Controls.Add(this.lblTop);
			this.Controls.Add(this.lblRight);
			this.Controls.Add(this.lblBottom);
			this.Controls.Add(this.txtLeft);
			this.Controls.Add(this.txtTop);
			this.Controls.Add(this.txtRight);
			this.Controls.Add(this.txtBottom);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmCrop";
			this.Text = "Crop";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
