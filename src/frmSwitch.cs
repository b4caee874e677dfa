/*
 * A fixed-border dialog with two drop-down lists that name the pages to exchange. OK or Cancel
 * closes it with that result.
 */
using System;
using System.Windows.Forms;

namespace ViewAndEditImage
{
	/// <summary>
	/// Asks for the two pages to exchange. The main form fills both lists with page numbers.
	/// </summary>
	public class frmSwitch : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblImage1;
		private System.Windows.Forms.Label lblImage2;
		/// <summary>
		/// DropDownList limits each choice to the entries the caller adds. Nothing here stops both
		/// lists from naming the same page.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbImage1;
		public System.Windows.Forms.ComboBox cmbImage2;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		public frmSwitch()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblImage1 = new System.Windows.Forms.Label();
			this.lblImage2 = new System.Windows.Forms.Label();
			this.cmbImage1 = new System.Windows.Forms.ComboBox();
			this.cmbImage2 = new System.Windows.Forms.ComboBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblImage1
			// 
			this.lblImage1.Location = new System.Drawing.Point(12, 15);
			this.lblImage1.Size = new System.Drawing.Size(50, 12);
			this.lblImage1.Text = "Image";
			// 
			// lblImage2
			// 
			this.lblImage2.Location = new System.Drawing.Point(12, 42);
			this.lblImage2.Size = new System.Drawing.Size(50, 12);
			this.lblImage2.Text = "With";
			// 
			// cmbImage1
			// 
			this.cmbImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbImage1.Location = new System.Drawing.Point(68, 12);
			this.cmbImage1.Size = new System.Drawing.Size(80, 20);
			this.cmbImage1.TabIndex = 0;
			// 
			// cmbImage2
			// 
			this.cmbImage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbImage2.Location = new System.Drawing.Point(68, 39);
			this.cmbImage2.Size = new System.Drawing.Size(80, 20);
			this.cmbImage2.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(12, 72);
			this.cmdOK.Size = new System.Drawing.Size(65, 21);
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(83, 72);
			this.cmdCancel.Size = new System.Drawing.Size(65, 21);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmSwitch
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(162, 106);
			this.Controls.Add(this.lblImage1);
			this.Controls.Add(this.lblImage2);
			this.Controls.Add(this.cmbImage1);
			this.Controls.Add(this.cmbImage2);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmSwitch";
			this.Text = "Switch";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
