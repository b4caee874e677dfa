/*
 * A fixed-border dialog for a width, a height and an interpolation choice. OK and Cancel close it
 * with their DialogResult, and Enter and Escape press them.
 */
using System;
using System.Windows.Forms;

namespace ViewAndEditImage
{
	/// <summary>
	/// Asks for a width, a height and, for Change Image Size, the interpolation method.
	/// </summary>
	public class frmImageSize : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblNewWidth;
		private System.Windows.Forms.Label lblNewHeight;
		private System.Windows.Forms.Label lblInterpolation;
		public System.Windows.Forms.TextBox txtNewWidth;
		public System.Windows.Forms.TextBox txtNewHeight;
		/// <summary>
		/// The entries follow the DWTInterpolationMethod order: NearestNeighbour, Bilinear,
		/// Bicubic. DropDownList allows only these, and SelectedIndex stays -1 until one is picked.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbImterpolation;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		public frmImageSize()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblNewWidth = new System.Windows.Forms.Label();
			this.lblNewHeight = new System.Windows.Forms.Label();
			this.lblInterpolation = new System.Windows.Forms.Label();
			this.txtNewWidth = new System.Windows.Forms.TextBox();
			this.txtNewHeight = new System.Windows.Forms.TextBox();
			this.cmbImterpolation = new System.Windows.Forms.ComboBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblNewWidth
			// 
			this.lblNewWidth.Location = new System.Drawing.Point(12, 15);
			this.lblNewWidth.Size = new System.Drawing.Size(80, 12);
			this.lblNewWidth.Text = "New Width";
			// 
			// lblNewHeight
			// 
			this.lblNewHeight.Location = new System.Drawing.Point(12, 42);
			this.lblNewHeight.Size = new System.Drawing.Size(80, 12);
			this.lblNewHeight.Text = "New Height";
			// 
			// lblInterpolation
			// 
			this.lblInterpolation.Location = new System.Drawing.Point(12, 69);
			this.lblInterpolation.Size = new System.Drawing.Size(80, 12);
			this.lblInterpolation.Text = "Interpolation";
			// 
			// txtNewWidth
			// 
			this.txtNewWidth.Location = new System.Drawing.Point(98, 12);
			this.txtNewWidth.Size = new System.Drawing.Size(120, 21);
			this.txtNewWidth.TabIndex = 0;
			// 
			// txtNewHeight
			// 
			this.txtNewHeight.Location = new System.Drawing.Point(98, 39);
			this.txtNewHeight.Size = new System.Drawing.Size(120, 21);
			this.txtNewHeight.TabIndex = 1;
			// 
			// cmbImterpolation
			// 
			this.cmbImterpolation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbImterpolation.Items.AddRange(new object[] {
			"Nearest Neighbour",
			"Bilinear",
			"Bicubic"});
			this.cmbImterpolation.Location = new System.Drawing.Point(98, 66);
			this.cmbImterpolation.Size = new System.Drawing.Size(120, 20);
			this.cmbImterpolation.TabIndex = 2;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(62, 99);
			this.cmdOK.Size = new System.Drawing.Size(75, 21);
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(143, 99);
			this.cmdCancel.Size = new System.Drawing.Size(75, 21);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmImageSize
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(232, 133);
			this.Controls.Add(this.lblNewWidth);
			this.Controls.Add(this.lblNewHeight);
			this.Controls.Add(this.lblInterpolation);
			this.Controls.Add(this.txtNewWidth);
			this.Controls.Add(this.txtNewHeight);
			this.Controls.Add(this.cmbImterpolation);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmImageSize";
			this.Text = "Image Size";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
