/*
 * A fixed-border dialog whose public title box and two check boxes carry the editor settings to
 * the caller. OK or Cancel closes it with that DialogResult.
 */
using System;
using System.Windows.Forms;

namespace ViewAndEditImage
{
	/// <summary>
	/// Asks for the image editor's window title and options before it opens.
	/// </summary>
	public class frmShowImageEditor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		public System.Windows.Forms.TextBox txtTitle;
		/// <summary>
		/// The check boxes start unchecked here, so any other starting state comes from the caller.
		/// </summary>
		public System.Windows.Forms.CheckBox chkImageEditorReadonly;
		public System.Windows.Forms.CheckBox chkImageEnumeratorEnabled;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		public frmShowImageEditor()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.chkImageEditorReadonly = new System.Windows.Forms.CheckBox();
			this.chkImageEnumeratorEnabled = new System.Windows.Forms.CheckBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(12, 15);
			this.lblTitle.Size = new System.Drawing.Size(40, 12);
			this.lblTitle.Text = "Title";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(58, 12);
			this.txtTitle.Size = new System.Drawing.Size(160, 21);
			this.txtTitle.TabIndex = 0;
			// 
			// chkImageEditorReadonly
			// 
			this.chkImageEditorReadonly.Location = new System.Drawing.Point(12, 42);
			this.chkImageEditorReadonly.Size = new System.Drawing.Size(206, 18);
			this.chkImageEditorReadonly.TabIndex = 1;
			this.chkImageEditorReadonly.Text = "Read only";
			// 
			// chkImageEnumeratorEnabled
			// 
			this.chkImageEnumeratorEnabled.Location = new System.Drawing.Point(12, 66);
			this.chkImageEnumeratorEnabled.Size = new System.Drawing.Size(206, 18);
			this.chkImageEnumeratorEnabled.TabIndex = 2;
			this.chkImageEnumeratorEnabled.Text = "Enable enumerator";
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(62, 96);
			this.cmdOK.Size = new System.Drawing.Size(75, 21);
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(143, 96);
			this.cmdCancel.Size = new System.Drawing.Size(75, 21);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmShowImageEditor
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(232, 130);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.chkImageEditorReadonly);
			this.Controls.Add(this.chkImageEnumeratorEnabled);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmShowImageEditor";
			this.Text = "Image Editor";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
