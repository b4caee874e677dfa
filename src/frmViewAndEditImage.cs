/*
 * Runs a Windows Forms window built on two DynamicDotNetTwain controls: a thumbnail strip that
 * stores the scanned images, capped at four, and a view control that shows a copy of the current
 * image. Scanning, navigation, editing and removal all act on the thumbnail control's buffer at
 * its current index. After a change, the current image is copied through the clipboard into the
 * view control, and UpdateImageInfo refreshes the counters and which buttons are enabled. A
 * rectangle selected in the view is kept in four public fields, so the next Crop click can use it
 * without asking for coordinates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Dynamsoft.DotNet.TWAIN;
using Dynamsoft.DotNet.TWAIN.Enums;
using Dynamsoft.DotNet.TWAIN.Delegate;

namespace ViewAndEditImage
{
	/// <summary>
	/// Summary description for frmViewAndEditImage.
	/// </summary>
	public class frmViewAndEditImage : System.Windows.Forms.Form
	{
		/// <summary>
		/// The last area selected in the view control, set by the selection events. All four at
		/// zero means no selection, which sends cmdCrop_Click to the frmCrop dialog instead.
		/// </summary>
		public int iLeft, iTop, iRight, iBottom;

		private System.Windows.Forms.GroupBox frmThumbnails;
		private System.Windows.Forms.GroupBox frmView;
		private System.Windows.Forms.GroupBox frmViewImage;
		private System.Windows.Forms.GroupBox frmEditImage;
		private System.Windows.Forms.GroupBox frmDeleteImage;

		private System.Windows.Forms.Button cmdHand;
		private System.Windows.Forms.Button cmdPointer;
		private System.Windows.Forms.Button cmdFact;
		private System.Windows.Forms.Button cmdFit;
		private System.Windows.Forms.Button cmdLast;
		private System.Windows.Forms.Button cmdNext;
		private System.Windows.Forms.Button cmdPre;
		private System.Windows.Forms.Button cmdFirst;
		private System.Windows.Forms.Label lbl;
		private System.Windows.Forms.TextBox txtTotalImage;
		private System.Windows.Forms.TextBox txtCurrentImage;
		private System.Windows.Forms.Button cmdGetImageSize;
		private System.Windows.Forms.Button cmdChangeImageSize;
		private System.Windows.Forms.Button cmdMirror;
		private System.Windows.Forms.Button cmdCrop;
		private System.Windows.Forms.Button cmdFlip;
		private System.Windows.Forms.Button cmdRotateRight;
		private System.Windows.Forms.Button cmdRotateLeft;
		private System.Windows.Forms.Button cmdSwitch;
		private System.Windows.Forms.Button cmdShowImageEditor;
		private System.Windows.Forms.Button cmdRemoveAllImages;
		private System.Windows.Forms.Button cmdRemoveCurrentImage;
		private System.Windows.Forms.Button cmdScan;
		/// <summary>
		/// The thumbnail control is the real image store; every edit and removal goes to its
		/// buffer.
		/// </summary>
		private Dynamsoft.DotNet.TWAIN.DynamicDotNetTwain dynamicDotNetTwainThum;
		/// <summary>
		/// Holds only a display copy of the thumbnail control's current image, reloaded from the
		/// clipboard after each change.
		/// </summary>
		private Dynamsoft.DotNet.TWAIN.DynamicDotNetTwain dynamicDotNetTwainView;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Sets up both controls and then calls UpdateImageInfo so the buttons and counters match
		/// the buffer from the start.
		/// </summary>
		public frmViewAndEditImage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			iLeft = 0;
			iTop = 0;
			iRight = 0;
			iBottom = 0;

			dynamicDotNetTwainThum.MouseShape = true;
			dynamicDotNetTwainThum.MaxImagesInBuffer = 4;
			dynamicDotNetTwainThum.SetViewMode(1, 3);

			// A one-image buffer is enough here because each reload calls RemoveAllImages before
			// loading the new copy.
			dynamicDotNetTwainView.MaxImagesInBuffer = 1;
			dynamicDotNetTwainView.SetViewMode(-1, -1);
			dynamicDotNetTwainView.IfFitWindow = true;
			dynamicDotNetTwainView.MouseShape = false;

			this.UpdateImageInfo();
		}

		/// <summary>
		/// Copies the current thumbnail into the view control by way of the clipboard, then sets
		/// the counters and button states. The clipboard is cleared before and after, so anything
		/// the user had copied is lost. Every handler that changes the buffer or the index calls
		/// this afterwards.
		/// </summary>
		private void UpdateImageInfo()
		{
			Clipboard.Clear();
			dynamicDotNetTwainThum.CopyToClipboard(dynamicDotNetTwainThum.CurrentImageIndexInBuffer); 
			dynamicDotNetTwainView.RemoveAllImages();
			dynamicDotNetTwainView.LoadDibFromClipboard();
			Clipboard.Clear();

			// The buffer index is zero-based and the display is one-based; index 2 in a four-image
			// buffer shows "3" and "4".
			txtCurrentImage.Text = Convert.ToString(dynamicDotNetTwainThum.CurrentImageIndexInBuffer + 1);
			txtTotalImage.Text = Convert.ToString(dynamicDotNetTwainThum.HowManyImagesInBuffer);
			this.cmdScan.Enabled = true;

			// Scanning is blocked once the buffer holds MaxImagesInBuffer images, which is four
			// from the constructor.
			if (dynamicDotNetTwainThum.HowManyImagesInBuffer == dynamicDotNetTwainThum.MaxImagesInBuffer) this.cmdScan.Enabled = false;

			// With no images, every button except Scan is disabled, and the method returns before
			// the per-image rules below.
			if (dynamicDotNetTwainThum.HowManyImagesInBuffer == 0)
			{
				cmdFirst.Enabled = false;
				cmdPre.Enabled = false;
				cmdNext.Enabled = false;
				cmdLast.Enabled = false;
				cmdFit.Enabled = false;
				cmdFact.Enabled = false;
				cmdPointer.Enabled = false;
				cmdHand.Enabled = false;
				cmdShowImageEditor.Enabled = false;
				cmdRotateRight.Enabled = false;
				cmdRotateLeft.Enabled = false;
				cmdFlip.Enabled = false;
				cmdMirror.Enabled = false;
				cmdCrop.Enabled = false;
				cmdChangeImageSize.Enabled = false;
				cmdGetImageSize.Enabled = false;
				cmdSwitch.Enabled = false;
				cmdRemoveCurrentImage.Enabled = false;
				cmdRemoveAllImages.Enabled = false;
				return;
			}

			cmdFact.Enabled = dynamicDotNetTwainView.IfFitWindow;
			cmdPointer.Enabled = dynamicDotNetTwainView.MouseShape;
			cmdShowImageEditor.Enabled = true;
			cmdRotateRight.Enabled = true;
			cmdRotateLeft.Enabled = true;
			cmdFlip.Enabled = true;
			cmdMirror.Enabled = true;
			cmdCrop.Enabled = true;
			cmdChangeImageSize.Enabled = true;
			cmdGetImageSize.Enabled = true;
			cmdRemoveCurrentImage.Enabled = true;
			cmdRemoveAllImages.Enabled = true;

			cmdFit.Enabled = !cmdFact.Enabled;
			// Hand is enabled when Pointer is off, matching the mouse mode the view control is
			// currently in.
			if (!cmdPointer.Enabled) cmdHand.Enabled = true;

			// Switch needs at least two images because cmdSwitch_Click preselects the second combo
			// entry.
			if (dynamicDotNetTwainThum.HowManyImagesInBuffer >= 2) cmdSwitch.Enabled = true;
			else cmdSwitch.Enabled = false;

			// For example, index 0 of 3 disables First and Previous and enables Next and Last;
			// index 2 of 3 does the reverse.
			if (dynamicDotNetTwainThum.CurrentImageIndexInBuffer >= 1) {cmdFirst.Enabled = true; cmdPre.Enabled = true;}
			else { cmdFirst.Enabled = false; cmdPre.Enabled = false;}

			if (dynamicDotNetTwainThum.CurrentImageIndexInBuffer < dynamicDotNetTwainThum.HowManyImagesInBuffer - 1) {cmdNext.Enabled = true; cmdLast.Enabled = true;}
			else { cmdNext.Enabled = false; cmdLast.Enabled = false;}
		}

		private void cmdFirst_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainThum.CurrentImageIndexInBuffer = 0;
			this.UpdateImageInfo();
		}

		private void cmdPre_Click(object sender, System.EventArgs e)
		{
			// The arithmetic yields an int, so it is converted back to Int16 for the index
			// property. The disabled edge buttons keep the index in range.
			dynamicDotNetTwainThum.CurrentImageIndexInBuffer = Convert.ToInt16(dynamicDotNetTwainThum.CurrentImageIndexInBuffer - 1);
			this.UpdateImageInfo();
		}

		private void cmdNext_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainThum.CurrentImageIndexInBuffer = Convert.ToInt16(dynamicDotNetTwainThum.CurrentImageIndexInBuffer + 1);
			this.UpdateImageInfo();
		}

		private void cmdLast_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainThum.CurrentImageIndexInBuffer = Convert.ToInt16(dynamicDotNetTwainThum.HowManyImagesInBuffer - 1);
			this.UpdateImageInfo();
		}

		/// <summary>
		/// Fit and 1:1 only flip the view's zoom mode and swap which button is enabled; the image
		/// itself is not reloaded.
		/// </summary>
		private void cmdFit_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainView.IfFitWindow = true;
			cmdFit.Enabled = false;
			cmdFact.Enabled = true;
		}

		private void cmdFact_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainView.IfFitWindow = false;
			cmdFact.Enabled = false;
			cmdFit.Enabled = true;
		}

		/// <summary>
		/// Pointer and Hand switch the view control's MouseShape mode and swap their enabled
		/// states, the same way as Fit and 1:1.
		/// </summary>
		private void cmdPointer_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainView.MouseShape = false;
			cmdPointer.Enabled = false;
			cmdHand.Enabled = true;
		}

		private void cmdHand_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainView.MouseShape = true;
			cmdHand.Enabled = false;
			cmdPointer.Enabled = true;
		}

		private void cmdShowImageEditor_Click(object sender, System.EventArgs e)
		{
			// The dialog is filled with the current editor settings. They are written back, and
			// the editor opened, only when the user presses OK.
			frmShowImageEditor ofrmShowImageEditor = new frmShowImageEditor();
			ofrmShowImageEditor.Activate();
			ofrmShowImageEditor.txtTitle.Text = dynamicDotNetTwainThum.ImageEditorWindowTitle;
			ofrmShowImageEditor.chkImageEditorReadonly.Checked = dynamicDotNetTwainThum.ImageEditorIfReadonly;
			ofrmShowImageEditor.chkImageEnumeratorEnabled.Checked = dynamicDotNetTwainThum.ImageEditorIfEnableEnumerator;

			if(ofrmShowImageEditor.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				dynamicDotNetTwainThum.ImageEditorWindowTitle = ofrmShowImageEditor.txtTitle.Text;
                dynamicDotNetTwainThum.ImageEditorIfReadonly = ofrmShowImageEditor.chkImageEditorReadonly.Checked;
                dynamicDotNetTwainThum.ImageEditorIfEnableEnumerator = ofrmShowImageEditor.chkImageEnumeratorEnabled.Checked;
				dynamicDotNetTwainThum.ShowImageEditor();
			}
		}

		private void cmdSwitch_Click(object sender, System.EventArgs e)
		{
			frmSwitch ofrmSwitch = new frmSwitch();
			ofrmSwitch.Activate();

			// Each combo lists the images as one-based labels, so each SelectedIndex is directly
			// the zero-based buffer index passed to SwitchImage.
			for (int i = 0; i < dynamicDotNetTwainThum.HowManyImagesInBuffer; i ++)
			{
                ofrmSwitch.cmbImage1.Items.Insert(i, (i + 1).ToString());
                ofrmSwitch.cmbImage2.Items.Insert(i, (i + 1).ToString());
			}
            ofrmSwitch.cmbImage1.SelectedIndex = 0;
            ofrmSwitch.cmbImage2.SelectedIndex = 1;

			if(ofrmSwitch.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
                // Swapping an image with itself is refused with a message, and nothing changes.
                if (ofrmSwitch.cmbImage1.SelectedIndex == ofrmSwitch.cmbImage2.SelectedIndex)
                {
                    MessageBox.Show("Invalid Operation");
                    return;
                }
                dynamicDotNetTwainThum.SwitchImage(Convert.ToInt16(ofrmSwitch.cmbImage1.SelectedIndex),
                    Convert.ToInt16(ofrmSwitch.cmbImage2.SelectedIndex));

				// The current index stays the same after the swap, but the image at that index may
				// be a different one, so the view is reloaded.
				Clipboard.Clear();
				dynamicDotNetTwainThum.CopyToClipboard(dynamicDotNetTwainThum.CurrentImageIndexInBuffer); 
				dynamicDotNetTwainView.RemoveAllImages();
				dynamicDotNetTwainView.LoadDibFromClipboard();
				Clipboard.Clear();
			}
		}

		private void cmdRotateLeft_Click(object sender, System.EventArgs e)
		{
			// Rotate, flip and mirror act on the current image in the thumbnail buffer;
			// UpdateImageInfo then shows the result in the view.
			dynamicDotNetTwainThum.RotateLeft(dynamicDotNetTwainThum.CurrentImageIndexInBuffer);
			this.UpdateImageInfo();
		}

		private void cmdRotateRight_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainThum.RotateRight(dynamicDotNetTwainThum.CurrentImageIndexInBuffer);
			this.UpdateImageInfo();
		}

		private void cmdFlip_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainThum.Flip(dynamicDotNetTwainThum.CurrentImageIndexInBuffer);
			this.UpdateImageInfo();
		}

		private void cmdCrop_Click(object sender, System.EventArgs e)
		{
			// With no selected area, coordinates come from the dialog; otherwise the stored
			// selection is used directly.
			if(iLeft == 0 && iRight == 0 && iTop == 0 && iBottom == 0) 
			{
				frmCrop ofrmCrop = new frmCrop();
				ofrmCrop.Activate();
				if(ofrmCrop.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					Clipboard.Clear();
					// CropToClipboard puts the cropped region on the clipboard first, and Crop
					// then applies the same rectangle to the stored image. The view loads that
					// region from the clipboard. Non-numeric text in any field makes
					// Convert.ToInt32 throw.
					dynamicDotNetTwainThum.CropToClipboard(dynamicDotNetTwainThum.CurrentImageIndexInBuffer, System.Convert.ToInt32(ofrmCrop.txtLeft.Text), System.Convert.ToInt32(ofrmCrop.txtTop.Text), System.Convert.ToInt32(ofrmCrop.txtRight.Text), System.Convert.ToInt32(ofrmCrop.txtBottom.Text));
					dynamicDotNetTwainThum.Crop(dynamicDotNetTwainThum.CurrentImageIndexInBuffer, System.Convert.ToInt32(ofrmCrop.txtLeft.Text), System.Convert.ToInt32(ofrmCrop.txtTop.Text), System.Convert.ToInt32(ofrmCrop.txtRight.Text), System.Convert.ToInt32(ofrmCrop.txtBottom.Text));
					dynamicDotNetTwainView.RemoveAllImages();
					dynamicDotNetTwainView.LoadDibFromClipboard();
					Clipboard.Clear();
				}
			}
			else 
			{
				// The selection was made on the view control, which shows a copy of the current
				// image, so its coordinates are applied to that same image in the thumbnail
				// buffer.
				dynamicDotNetTwainThum.Crop(dynamicDotNetTwainThum.CurrentImageIndexInBuffer, iLeft, iTop, iRight, iBottom);
				// Clearing the fields means the next Crop click asks for coordinates again, unless
				// a new area is selected first.
				this.iLeft = 0;
				this.iTop = 0;
				this.iRight = 0;
				this.iBottom = 0;

				this.UpdateImageInfo();
			}
		}

		private void cmdMirror_Click(object sender, System.EventArgs e)
		{
			dynamicDotNetTwainThum.Mirror(dynamicDotNetTwainThum.CurrentImageIndexInBuffer);
			this.UpdateImageInfo();
		}

		private void cmdChangeImageSize_Click(object sender, System.EventArgs e)
		{
			frmImageSize ofrmImageSize = new frmImageSize();
            ofrmImageSize.Activate();
            // The size fields start at "0".
            ofrmImageSize.txtNewWidth.Text = "0";
            ofrmImageSize.txtNewHeight.Text = "0";
            ofrmImageSize.cmbImterpolation.SelectedIndex = 0; 
            if (ofrmImageSize.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // The interpolation value is the list position plus one, so the first entry maps
                // to enum value 1.
                dynamicDotNetTwainThum.ChangeImageSize(dynamicDotNetTwainThum.CurrentImageIndexInBuffer,
                     Convert.ToInt32(ofrmImageSize.txtNewWidth.Text), Convert.ToInt32(ofrmImageSize.txtNewHeight.Text),
                    (Dynamsoft.DotNet.TWAIN.Enums.DWTInterpolationMethod)(ofrmImageSize.cmbImterpolation.SelectedIndex + 1));
                Clipboard.Clear();
                dynamicDotNetTwainThum.CopyToClipboard(dynamicDotNetTwainThum.CurrentImageIndexInBuffer);
                dynamicDotNetTwainView.RemoveAllImages();
                dynamicDotNetTwainView.LoadDibFromClipboard();
                Clipboard.Clear();
            }
		}

		private void cmdGetImageSize_Click(object sender, System.EventArgs e)
		{
			// The same size dialog is reused to ask for a width and height. The interpolation list
			// is disabled because GetImageSize does not take a method.
			frmImageSize ofrmImageSize = new frmImageSize();
			ofrmImageSize.txtNewWidth.Text = "0";
			ofrmImageSize.txtNewHeight.Text = "0";
			ofrmImageSize.cmbImterpolation.SelectedIndex = 0;
			ofrmImageSize.cmbImterpolation.Enabled = false;
			ofrmImageSize.Activate();
			if (ofrmImageSize.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
                // The index is read back from the displayed one-based counter; "3" becomes buffer
                // index 2. The returned value is shown as text.
                MessageBox.Show(this, Convert.ToString(dynamicDotNetTwainThum.GetImageSize(Convert.ToInt16(Convert.ToInt32(txtCurrentImage.Text) - 1), Convert.ToInt32(ofrmImageSize.txtNewWidth.Text), Convert.ToInt32(ofrmImageSize.txtNewHeight.Text))));
			}
		}

		private void cmdRemoveCurrentImage_Click(object sender, System.EventArgs e)
		{
			// After removal, UpdateImageInfo reloads the view from whatever index the control now
			// reports as current.
			dynamicDotNetTwainThum.RemoveImage(dynamicDotNetTwainThum.CurrentImageIndexInBuffer);
			this.UpdateImageInfo();
		}

		private void cmdRemoveAllImages_Click(object sender, System.EventArgs e)
		{
			// Once the buffer is empty, UpdateImageInfo disables every button except Scan.
			dynamicDotNetTwainThum.RemoveAllImages();
			this.UpdateImageInfo();
		}

		private void cmdScan_Click(object sender, System.EventArgs e)
		{
            // Images are not added here. Each transferred page raises OnPostTransfer, which
            // refreshes the view and buttons.
            dynamicDotNetTwainThum.IfDisableSourceAfterAcquire = true;
            dynamicDotNetTwainThum.AcquireImage();
		}

		/// <summary>
		/// Runs after each page is transferred into the thumbnail buffer, so the counters and the
		/// Scan cap update page by page.
		/// </summary>
		private void dynamicDotNetTwainThum_OnPostTransfer()
		{
			this.UpdateImageInfo();
		}

        private void dynamicDotNetTwainThum_OnMouseClick(short sImageIndex)
		{
			// A clicked thumbnail becomes the current image and is shown in the view.
			dynamicDotNetTwainThum.CurrentImageIndexInBuffer = sImageIndex;
        	this.UpdateImageInfo();
		}

		/// <summary>
		/// sImageIndex is ignored because the view control only ever holds one image.
		/// </summary>
		private void dynamicDotNetTwainView_OnImageAreaSelected(short sImageIndex, int left, int top, int right, int bottom)
		{
			iLeft = left;
			iTop = top;
			iRight = right;
			iBottom = bottom;
		}

        private void dynamicDotNetTwainView_OnImageAreaDeselected(short sImageIndex)
		{
			// Zeroing all four fields marks that there is no selection, which sends the next Crop
			// click back to the dialog.
			iLeft = 0;
			iTop = 0;
			iRight = 0;
			iBottom = 0;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
{
			this.frmThumbnails = new System.Windows.Forms.GroupBox();
			this.dynamicDotNetTwainThum = new Dynamsoft.DotNet.TWAIN.DynamicDotNetTwain();
			this.frmView = new System.Windows.Forms.GroupBox();
			this.dynamicDotNetTwainView = new Dynamsoft.DotNet.TWAIN.DynamicDotNetTwain();
			this.frmViewImage = new System.Windows.Forms.GroupBox();
			this.lbl = new System.Windows.Forms.Label();
			this.txtTotalImage = new System.Windows.Forms.TextBox();
			this.txtCurrentImage = new System.Windows.Forms.TextBox();
			this.cmdHand = new System.Windows.Forms.Button();
			this.cmdPointer = new System.Windows.Forms.Button();
			this.cmdFact = new System.Windows.Forms.Button();
			this.cmdFit = new System.Windows.Forms.Button();
			this.cmdLast = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdPre = new System.Windows.Forms.Button();
			this.cmdFirst = new System.Windows.Forms.Button();
			this.frmEditImage = new System.Windows.Forms.GroupBox();
			this.cmdGetImageSize = new System.Windows.Forms.Button();
			this.cmdChangeImageSize = new System.Windows.Forms.Button();
			this.cmdMirror = new System.Windows.Forms.Button();
			this.cmdCrop = new System.Windows.Forms.Button();
			this.cmdFlip = new System.Windows.Forms.Button();
			this.cmdRotateRight = new System.Windows.Forms.Button();
			this.cmdRotateLeft = new System.Windows.Forms.Button();
			this.cmdSwitch = new System.Windows.Forms.Button();
			this.cmdShowImageEditor = new System.Windows.Forms.Button();
			this.frmDeleteImage = new System.Windows.Forms.GroupBox();
			this.cmdRemoveAllImages = new System.Windows.Forms.Button();
			this.cmdRemoveCurrentImage = new System.Windows.Forms.Button();
			this.cmdScan = new System.Windows.Forms.Button();
			this.frmThumbnails.SuspendLayout();
			this.frmView.SuspendLayout();
			this.frmViewImage.SuspendLayout();
			this.frmEditImage.SuspendLayout();
			this.frmDeleteImage.SuspendLayout();
			this.SuspendLayout();
			// 
			// frmThumbnails
			// 
			this.frmThumbnails.Controls.Add(this.dynamicDotNetTwainThum);
			this.frmThumbnails.Location = new System.Drawing.Point(12, 11);
			this.frmThumbnails.Name = "frmThumbnails";
			this.frmThumbnails.Size = new System.Drawing.Size(126, 362);
			this.frmThumbnails.TabIndex = 0;
			this.frmThumbnails.TabStop = false;
			this.frmThumbnails.Text = "Thumbnails";
			// 
			// dynamicDotNetTwainThum
			// 
			this.dynamicDotNetTwainThum.Location = new System.Drawing.Point(6, 18);
			this.dynamicDotNetTwainThum.Name = "dynamicDotNetTwainThum";
			this.dynamicDotNetTwainThum.Size = new System.Drawing.Size(114, 340);
			this.dynamicDotNetTwainThum.TabIndex = 4;
			this.dynamicDotNetTwainThum.OnPostTransfer += new Dynamsoft.DotNet.TWAIN.Delegate.OnPostTransferHandler(this.dynamicDotNetTwainThum_OnPostTransfer);
			this.dynamicDotNetTwainThum.OnMouseClick += new Dynamsoft.DotNet.TWAIN.Delegate.OnMouseClickHandler(this.dynamicDotNetTwainThum_OnMouseClick);
			// 
			// frmView
			// 
			this.frmView.Controls.Add(this.dynamicDotNetTwainView);
			this.frmView.Location = new System.Drawing.Point(144, 11);
			this.frmView.Name = "frmView";
			this.frmView.Size = new System.Drawing.Size(318, 362);
			this.frmView.TabIndex = 1;
			this.frmView.TabStop = false;
			this.frmView.Text = "View";
			// 
			// dynamicDotNetTwainView
			// 
			this.dynamicDotNetTwainView.Location = new System.Drawing.Point(6, 18);
			this.dynamicDotNetTwainView.Name = "dynamicDotNetTwainView";
			this.dynamicDotNetTwainView.Size = new System.Drawing.Size(306, 339);
			this.dynamicDotNetTwainView.TabIndex = 0;
			this.dynamicDotNetTwainView.OnImageAreaDeselected += new Dynamsoft.DotNet.TWAIN.Delegate.OnImageAreaDeselectedHandler(this.dynamicDotNetTwainView_OnImageAreaDeselected);
			this.dynamicDotNetTwainView.OnImageAreaSelected += new Dynamsoft.DotNet.TWAIN.Delegate.OnImageAreaSelectedHandler(this.dynamicDotNetTwainView_OnImageAreaSelected);
			// 
			// frmViewImage
			// 
			this.frmViewImage.Controls.Add(this.lbl);
			this.frmViewImage.Controls.Add(this.txtTotalImage);
			this.frmViewImage.Controls.Add(this.txtCurrentImage);
			this.frmViewImage.Controls.Add(this.cmdHand);
			this.frmViewImage.Controls.Add(this.cmdPointer);
			this.frmViewImage.Controls.Add(this.cmdFact);
			this.frmViewImage.Controls.Add(this.cmdFit);
			this.frmViewImage.Controls.Add(this.cmdLast);
			this.frmViewImage.Controls.Add(this.cmdNext);
			this.frmViewImage.Controls.Add(this.cmdPre);
			this.frmViewImage.Controls.Add(this.cmdFirst);
			this.frmViewImage.Location = new System.Drawing.Point(468, 11);
			this.frmViewImage.Name = "frmViewImage";
			this.frmViewImage.Size = new System.Drawing.Size(234, 92);
			this.frmViewImage.TabIndex = 1;
			this.frmViewImage.TabStop = false;
			this.frmViewImage.Text = "View Image";
			// 
			// lbl
			// 
			this.lbl.AutoSize = true;
			this.lbl.Location = new System.Drawing.Point(112, 28);
			this.lbl.Name = "lbl";
			this.lbl.Size = new System.Drawing.Size(11, 12);
			this.lbl.TabIndex = 10;
			this.lbl.Text = "/";
			// 
			// txtTotalImage
			// 
			this.txtTotalImage.Location = new System.Drawing.Point(130, 26);
			this.txtTotalImage.Name = "txtTotalImage";
			this.txtTotalImage.Size = new System.Drawing.Size(24, 21);
			this.txtTotalImage.TabIndex = 9;
			// 
			// txtCurrentImage
			// 
			this.txtCurrentImage.Location = new System.Drawing.Point(82, 25);
			this.txtCurrentImage.Name = "txtCurrentImage";
			this.txtCurrentImage.Size = new System.Drawing.Size(24, 21);
			this.txtCurrentImage.TabIndex = 8;
			// 
			// cmdHand
			// 
			this.cmdHand.Location = new System.Drawing.Point(160, 54);
			this.cmdHand.Name = "cmdHand";
			this.cmdHand.Size = new System.Drawing.Size(54, 21);
			this.cmdHand.TabIndex = 7;
			this.cmdHand.Text = "Hand";
			this.cmdHand.UseVisualStyleBackColor = true;
			this.cmdHand.Click += new System.EventHandler(this.cmdHand_Click);
			// 
			// cmdPointer
			// 
			this.cmdPointer.Location = new System.Drawing.Point(101, 54);
			this.cmdPointer.Name = "cmdPointer";
			this.cmdPointer.Size = new System.Drawing.Size(53, 21);
			this.cmdPointer.TabIndex = 6;
			this.cmdPointer.Text = "Pointer";
			this.cmdPointer.UseVisualStyleBackColor = true;
			this.cmdPointer.Click += new System.EventHandler(this.cmdPointer_Click);
			// 
			// cmdFact
			// 
			this.cmdFact.Location = new System.Drawing.Point(56, 54);
			this.cmdFact.Name = "cmdFact";
			this.cmdFact.Size = new System.Drawing.Size(31, 21);
			this.cmdFact.TabIndex = 5;
			this.cmdFact.Text = "1:1";
			this.cmdFact.UseVisualStyleBackColor = true;
			this.cmdFact.Click += new System.EventHandler(this.cmdFact_Click);
			// 
			// cmdFit
			// 
			this.cmdFit.Location = new System.Drawing.Point(19, 54);
			this.cmdFit.Name = "cmdFit";
			this.cmdFit.Size = new System.Drawing.Size(31, 21);
			this.cmdFit.TabIndex = 4;
			this.cmdFit.Text = "F";
			this.cmdFit.UseVisualStyleBackColor = true;
			this.cmdFit.Click += new System.EventHandler(this.cmdFit_Click);
			// 
			// cmdLast
			// 
			this.cmdLast.Location = new System.Drawing.Point(184, 23);
			this.cmdLast.Name = "cmdLast";
			this.cmdLast.Size = new System.Drawing.Size(31, 21);
			this.cmdLast.TabIndex = 3;
			this.cmdLast.Text = ">|";
			this.cmdLast.UseVisualStyleBackColor = true;
			this.cmdLast.Click += new System.EventHandler(this.cmdLast_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.Location = new System.Drawing.Point(160, 23);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(18, 21);
			this.cmdNext.TabIndex = 2;
			this.cmdNext.Text = ">";
			this.cmdNext.UseVisualStyleBackColor = true;
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// cmdPre
			// 
			this.cmdPre.Location = new System.Drawing.Point(56, 23);
			this.cmdPre.Name = "cmdPre";
			this.cmdPre.Size = new System.Drawing.Size(20, 21);
			this.cmdPre.TabIndex = 1;
			this.cmdPre.Text = "<";
			this.cmdPre.UseVisualStyleBackColor = true;
			this.cmdPre.Click += new System.EventHandler(this.cmdPre_Click);
			// 
			// cmdFirst
			// 
			this.cmdFirst.Location = new System.Drawing.Point(19, 23);
			this.cmdFirst.Name = "cmdFirst";
			this.cmdFirst.Size = new System.Drawing.Size(31, 21);
			this.cmdFirst.TabIndex = 0;
			this.cmdFirst.Text = "|<";
			this.cmdFirst.UseVisualStyleBackColor = true;
			this.cmdFirst.Click += new System.EventHandler(this.cmdFirst_Click);
			// 
			// frmEditImage
			// 
			this.frmEditImage.Controls.Add(this.cmdGetImageSize);
			this.frmEditImage.Controls.Add(this.cmdChangeImageSize);
			this.frmEditImage.Controls.Add(this.cmdMirror);
			this.frmEditImage.Controls.Add(this.cmdCrop);
			this.frmEditImage.Controls.Add(this.cmdFlip);
			this.frmEditImage.Controls.Add(this.cmdRotateRight);
			this.frmEditImage.Controls.Add(this.cmdRotateLeft);
			this.frmEditImage.Controls.Add(this.cmdSwitch);
			this.frmEditImage.Controls.Add(this.cmdShowImageEditor);
			this.frmEditImage.Location = new System.Drawing.Point(468, 109);
			this.frmEditImage.Name = "frmEditImage";
			this.frmEditImage.Size = new System.Drawing.Size(234, 130);
			this.frmEditImage.TabIndex = 1;
			this.frmEditImage.TabStop = false;
			this.frmEditImage.Text = "Edit Image";
			// 
			// cmdGetImageSize
			// 
			this.cmdGetImageSize.Location = new System.Drawing.Point(129, 99);
			this.cmdGetImageSize.Name = "cmdGetImageSize";
			this.cmdGetImageSize.Size = new System.Drawing.Size(99, 21);
			this.cmdGetImageSize.TabIndex = 8;
			this.cmdGetImageSize.Text = "Get Image Size";
			this.cmdGetImageSize.UseVisualStyleBackColor = true;
			this.cmdGetImageSize.Click += new System.EventHandler(this.cmdGetImageSize_Click);
			// 
			// cmdChangeImageSize
			// 
			this.cmdChangeImageSize.Location = new System.Drawing.Point(6, 99);
			this.cmdChangeImageSize.Name = "cmdChangeImageSize";
			this.cmdChangeImageSize.Size = new System.Drawing.Size(117, 21);
			this.cmdChangeImageSize.TabIndex = 7;
			this.cmdChangeImageSize.Text = "Change Image Size";
			this.cmdChangeImageSize.UseVisualStyleBackColor = true;
			this.cmdChangeImageSize.Click += new System.EventHandler(this.cmdChangeImageSize_Click);
			// 
			// cmdMirror
			// 
			this.cmdMirror.Location = new System.Drawing.Point(112, 72);
			this.cmdMirror.Name = "cmdMirror";
			this.cmdMirror.Size = new System.Drawing.Size(55, 21);
			this.cmdMirror.TabIndex = 6;
			this.cmdMirror.Text = "Mirror";
			this.cmdMirror.UseVisualStyleBackColor = true;
			this.cmdMirror.Click += new System.EventHandler(this.cmdMirror_Click);
			// 
			// cmdCrop
			// 
			this.cmdCrop.Location = new System.Drawing.Point(56, 72);
			this.cmdCrop.Name = "cmdCrop";
			this.cmdCrop.Size = new System.Drawing.Size(50, 21);
			this.cmdCrop.TabIndex = 5;
			this.cmdCrop.Text = "Crop";
			this.cmdCrop.UseVisualStyleBackColor = true;
			this.cmdCrop.Click += new System.EventHandler(this.cmdCrop_Click);
			// 
			// cmdFlip
			// 
			this.cmdFlip.Location = new System.Drawing.Point(6, 72);
			this.cmdFlip.Name = "cmdFlip";
			this.cmdFlip.Size = new System.Drawing.Size(44, 21);
			this.cmdFlip.TabIndex = 4;
			this.cmdFlip.Text = "Flip";
			this.cmdFlip.UseVisualStyleBackColor = true;
			this.cmdFlip.Click += new System.EventHandler(this.cmdFlip_Click);
			// 
			// cmdRotateRight
			// 
			this.cmdRotateRight.Location = new System.Drawing.Point(87, 45);
			this.cmdRotateRight.Name = "cmdRotateRight";
			this.cmdRotateRight.Size = new System.Drawing.Size(75, 21);
			this.cmdRotateRight.TabIndex = 3;
			this.cmdRotateRight.Text = "Rotate Right";
			this.cmdRotateRight.UseVisualStyleBackColor = true;
			this.cmdRotateRight.Click += new System.EventHandler(this.cmdRotateRight_Click);
			// 
			// cmdRotateLeft
			// 
			this.cmdRotateLeft.Location = new System.Drawing.Point(6, 45);
			this.cmdRotateLeft.Name = "cmdRotateLeft";
			this.cmdRotateLeft.Size = new System.Drawing.Size(75, 21);
			this.cmdRotateLeft.TabIndex = 2;
			this.cmdRotateLeft.Text = "Rotate Left";
			this.cmdRotateLeft.UseVisualStyleBackColor = true;
			this.cmdRotateLeft.Click += new System.EventHandler(this.cmdRotateLeft_Click);
			// 
			// cmdSwitch
			// 
			this.cmdSwitch.Location = new System.Drawing.Point(130, 18);
			this.cmdSwitch.Name = "cmdSwitch";
			this.cmdSwitch.Size = new System.Drawing.Size(48, 21);
			this.cmdSwitch.TabIndex = 1;
			this.cmdSwitch.Text = "Switch";
			this.cmdSwitch.UseVisualStyleBackColor = true;
			this.cmdSwitch.Click += new System.EventHandler(this.cmdSwitch_Click);
			// 
			// cmdShowImageEditor
			// 
			this.cmdShowImageEditor.Location = new System.Drawing.Point(6, 18);
			this.cmdShowImageEditor.Name = "cmdShowImageEditor";
			this.cmdShowImageEditor.Size = new System.Drawing.Size(118, 21);
			this.cmdShowImageEditor.TabIndex = 0;
			this.cmdShowImageEditor.Text = "Show Image Editor";
			this.cmdShowImageEditor.UseVisualStyleBackColor = true;
			this.cmdShowImageEditor.Click += new System.EventHandler(this.cmdShowImageEditor_Click);
			// 
			// frmDeleteImage
			// 
			this.frmDeleteImage.Controls.Add(this.cmdRemoveAllImages);
			this.frmDeleteImage.Controls.Add(this.cmdRemoveCurrentImage);
			this.frmDeleteImage.Location = new System.Drawing.Point(468, 245);
			this.frmDeleteImage.Name = "frmDeleteImage";
			this.frmDeleteImage.Size = new System.Drawing.Size(234, 81);
			this.frmDeleteImage.TabIndex = 2;
			this.frmDeleteImage.TabStop = false;
			this.frmDeleteImage.Text = "Delete Image";
			// 
			// cmdRemoveAllImages
			// 
			this.cmdRemoveAllImages.Location = new System.Drawing.Point(45, 44);
			this.cmdRemoveAllImages.Name = "cmdRemoveAllImages";
			this.cmdRemoveAllImages.Size = new System.Drawing.Size(122, 21);
			this.cmdRemoveAllImages.TabIndex = 2;
			this.cmdRemoveAllImages.Text = "Remove All Images";
			this.cmdRemoveAllImages.UseVisualStyleBackColor = true;
			this.cmdRemoveAllImages.Click += new System.EventHandler(this.cmdRemoveAllImages_Click);
			// 
			// cmdRemoveCurrentImage
			// 
			this.cmdRemoveCurrentImage.Location = new System.Drawing.Point(43, 18);
			this.cmdRemoveCurrentImage.Name = "cmdRemoveCurrentImage";
			this.cmdRemoveCurrentImage.Size = new System.Drawing.Size(135, 21);
			this.cmdRemoveCurrentImage.TabIndex = 1;
			this.cmdRemoveCurrentImage.Text = "Remove Current Image";
			this.cmdRemoveCurrentImage.UseVisualStyleBackColor = true;
			this.cmdRemoveCurrentImage.Click += new System.EventHandler(this.cmdRemoveCurrentImage_Click);
			// 
			// cmdScan
			// 
			this.cmdScan.Location = new System.Drawing.Point(534, 346);
			this.cmdScan.Name = "cmdScan";
			this.cmdScan.Size = new System.Drawing.Size(88, 21);
			this.cmdScan.TabIndex = 3;
			this.cmdScan.Text = "Scan";
			this.cmdScan.UseVisualStyleBackColor = true;
			this.cmdScan.Click += new System.EventHandler(this.cmdScan_Click);
			// 
			// frmViewAndEditImage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(718, 387);
			this.Controls.Add(this.cmdScan);
			this.Controls.Add(this.frmViewImage);
			this.Controls.Add(this.frmEditImage);
			this.Controls.Add(this.frmDeleteImage);
			this.Controls.Add(this.frmView);
			this.Controls.Add(this.frmThumbnails);
			this.Name = "frmViewAndEditImage";
			this.Text = "View and Edit Image";
			this.frmThumbnails.ResumeLayout(false);
			this.frmView.ResumeLayout(false);
			this.frmViewImage.ResumeLayout(false);
			this.frmViewImage.PerformLayout();
			this.frmEditImage.ResumeLayout(false);
			this.frmDeleteImage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
