/*
 * xUnit tests that open the main window over a temporary scanner folder and drive it through its
 * private buttons and viewer controls, reached by reflection. The constructor writes the page
 * files and sets SCANNER_DIR before the form is built, and Dispose closes the form and deletes the
 * folder. A timer set up by Answer before a click fills in the modal dialogs that the click opens.
 * Page contents are read back by copying a page to the clipboard. Parallel runs are off because
 * the clipboard, the environment variable and the open forms are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dynamsoft.DotNet.TWAIN;
using ViewAndEditImage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ViewAndEditImage.Tests
{
	/// <summary>
	/// Drives the main window as a user would: SCANNER_DIR holds three white pages, 20, 30 and 40
	/// pixels wide and 10 high, each with a red pixel at its top-left corner.
	/// </summary>
	public class FormTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own random folder, and
		/// pages from one test cannot reach the next.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly frmViewAndEditImage form;

		public FormTests()
		{
			Directory.CreateDirectory(folder);
			// The widths 20, 30 and 40 let a page be recognised by its width after paging,
			// switching or removing.
			for (int i = 0; i < 3; i++)
				using (Bitmap page = new Bitmap(20 + 10 * i, 10))
				{
					// The page is cleared to white before the corner is marked, so the red pixel
					// is the only red one and IsRed can follow where turns move it.
					using (Graphics graphics = Graphics.FromImage(page)) graphics.Clear(Color.White);
					page.SetPixel(0, 0, Color.Red);
					// The names page0 to page2 sort in scan order, because AcquireImage takes
					// files in ordinal name order.
					page.Save(Path.Combine(folder, "page" + i + ".png"));
				}
			// AcquireImage looks the variable up at each call, so every scan in this test reads
			// this folder.
			Environment.SetEnvironmentVariable("SCANNER_DIR", folder);
			form = new frmViewAndEditImage();
			// PerformClick only clicks a button that can be selected, which needs the window
			// shown. A click on a disabled button is ignored.
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// A wrong name gives a null FieldInfo and a NullReferenceException. A wrong T gives an
		/// InvalidCastException.
		/// </summary>
		private T Get<T>(string name)
		{
			return (T)typeof(frmViewAndEditImage).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// The buttons are clicked in the order given, so cmdScan then cmdFirst runs as a user
		/// would.
		/// </summary>
		private void Click(params string[] buttons)
		{
			foreach (string button in buttons) Get<Button>(button).PerformClick();
		}

		/// <summary>
		/// For example, one scan of three pages reads "3 / 3".
		/// </summary>
		private string Counter { get { return Get<TextBox>("txtCurrentImage").Text + " / " + Get<TextBox>("txtTotalImage").Text; } }

		/// <summary>
		/// Joins, with spaces, the names of the Button fields whose Enabled matches the flag. The
		/// names come in the order GetFields returns them, and the string assertions depend on that
		/// order.
		/// </summary>
		private string Enabled(bool enabled = true)
		{
			return string.Join(" ", typeof(frmViewAndEditImage).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
				.Where(f => f.FieldType == typeof(Button)).Select(f => (Button)f.GetValue(form)).Where(b => b.Enabled == enabled).Select(b => b.Name));
		}

		/// <summary>
		/// The clipboard is cleared first so that a copy that does nothing gives null, not an
		/// earlier page. CopyToClipboard copies nothing for an index outside the buffer.
		/// </summary>
		private Bitmap Page(string control, int index)
		{
			Clipboard.Clear();
			Get<DynamicDotNetTwain>(control).CopyToClipboard((short)index);
			return Clipboard.GetDataObject()?.GetData(typeof(Bitmap)) as Bitmap;
		}

		/// <summary>
		/// Index 0 of the viewer control, which the tests treat as the page it shows. It is null
		/// once the viewer is empty.
		/// </summary>
		private Bitmap Viewed { get { return Page("dynamicDotNetTwainView", 0); } }

		/// <summary>
		/// Red above 200 with green below 50 tells the marked pixel from white, which has both
		/// channels high.
		/// </summary>
		private static bool IsRed(Bitmap page, int x, int y)
		{
			Color color = page.GetPixel(x, y);
			return color.R > 200 && color.G < 50;
		}

		/// <summary>
		/// Invokes the protected Control method by reflection with a left-button event at the
		/// point. The virtual call reaches the control's own override.
		/// </summary>
		private void Mouse(string control, string method, Point at)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Get<DynamicDotNetTwain>(control), new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
		}

		/// <summary>
		/// The move builds the selection. The up then raises OnImageAreaSelected, or deselects when
		/// the area has no width or height.
		/// </summary>
		private void Drag(Point from, Point to)
		{
			Mouse("dynamicDotNetTwainView", "OnMouseDown", from);
			Mouse("dynamicDotNetTwainView", "OnMouseMove", to);
			Mouse("dynamicDotNetTwainView", "OnMouseUp", to);
		}

		/// <summary>
		/// Each step answers the next modal window that opens, while a button's handler waits for it.
		/// The test fails afterwards if a step was left unused.
		/// </summary>
		private Queue<Action<Form>> Answer(params Action<Form>[] steps)
		{
			Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
			HashSet<Form> answered = new HashSet<Form>();
			// A WinForms timer ticks on the UI message loop, which keeps running inside
			// ShowDialog, so it reaches the dialog while the click handler is blocked.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				// Takes the newest visible modal form not yet answered. A message box opened over
				// a dialog, or a second dialog after the first closes, gets the next step, and
				// each form is answered once.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
				if (dialog == null) return;
				answered.Add(dialog);
				if (queue.Count > 0) queue.Dequeue()(dialog);
				// Once the queue is empty the timer is disposed. A queue that still holds steps
				// means a dialog never opened.
				if (queue.Count == 0) timer.Dispose();
			};
			timer.Start();
			return queue;
		}

		private static Action<Form> OK(Action<Form> fill)
		{
			// The dialog is filled first. Setting DialogResult then closes the modal dialog with
			// OK.
			return dialog => { fill(dialog); dialog.DialogResult = DialogResult.OK; };
		}

		private static string Message(Form box)
		{
			// Reads the message box's text through its private msgbox_text field. The box's form
			// type must have that field.
			return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
		}

		[Fact]
		public void StartsWithOnlyScanEnabled()
		{
			Assert.Equal("cmdScan", Enabled());
			Assert.Equal("0 / 0", Counter);
		}

		[Fact]
		public void ScanFillsTheStripAndTheViewerUpToFourPages()
		{
			Click("cmdScan");
			Assert.Equal("3 / 3", Counter);
			Assert.Equal(new Size(40, 10), Viewed.Size);
			Assert.True(Get<Button>("cmdScan").Enabled);

			// The second scan stops at four pages. The fourth is the 20-pixel page0, and Scan
			// turns off when the buffer is full.
			Click("cmdScan");
			Assert.Equal("4 / 4", Counter);
			Assert.Equal(new Size(20, 10), Viewed.Size);
			Assert.False(Get<Button>("cmdScan").Enabled);
		}

		[Fact]
		public void PagingMovesTheCurrentPageIntoTheViewer()
		{
			// cmdFirst makes the 20-pixel page current, and the viewer then shows it.
			Click("cmdScan", "cmdFirst");
			Assert.Equal("1 / 3", Counter);
			Assert.Equal(20, Viewed.Width);
			Click("cmdNext");
			Assert.Equal(30, Viewed.Width);
			Click("cmdLast");
			Assert.Equal("3 / 3", Counter);
			Click("cmdPre");
			Assert.Equal("2 / 3", Counter);

			// A press and release at 5,5 fall in the top-left thumbnail cell, which holds the
			// first page here.
			Mouse("dynamicDotNetTwainThum", "OnMouseDown", new Point(5, 5));
			Mouse("dynamicDotNetTwainThum", "OnMouseUp", new Point(5, 5));
			Assert.Equal("1 / 3", Counter);
			Assert.Equal(20, Viewed.Width);
		}

		[Fact]
		public void FitAndPointerPairsEnableTheOtherMode()
		{
			DynamicDotNetTwain view = Get<DynamicDotNetTwain>("dynamicDotNetTwainView");
			// cmdFact switches to 1:1 and cmdHand to panning. Each leaves the other button of its
			// pair enabled.
			Click("cmdScan", "cmdFact", "cmdHand");
			Assert.False(view.IfFitWindow);
			Assert.True(view.MouseShape);
			Assert.Equal(new[] { true, false, true, false }, new[] { "cmdFit", "cmdFact", "cmdPointer", "cmdHand" }.Select(b => Get<Button>(b).Enabled));

			// A fresh scan after 1:1 must let F bring fit mode back.
			Click("cmdRemoveAllImages", "cmdScan");
			Assert.True(Get<Button>("cmdFit").Enabled);
			Assert.False(Get<Button>("cmdFact").Enabled);
		}

		[Fact]
		public void CropsTheSelectedAreaThenTypedCoordinates()
		{
			Click("cmdScan");
			DynamicDotNetTwain view = Get<DynamicDotNetTwain>("dynamicDotNetTwainView");
			// The page is fitted keeping its aspect, so scale turns page pixels into client
			// pixels. Page point 10,2 becomes the drag start.
			float scale = Math.Min(view.ClientSize.Width / 40f, view.ClientSize.Height / 10f);
			// The drag runs past the page, so the selection is kept inside it.
			Drag(new Point((int)Math.Round(10 * scale), (int)Math.Round(2 * scale)), new Point(view.ClientSize.Width + 50, view.ClientSize.Height + 50));
			// With a selection, Crop uses it without a dialog. The area from 10,2 to the 40,10
			// corner gives 30 x 8, and the thumbnail copy changes too.
			Click("cmdCrop");
			Assert.Equal(new Size(30, 8), Page("dynamicDotNetTwainThum", 2).Size);

			// This time Crop opens the edge dialog. Cancel leaves the page at 30 x 8.
			Answer(dialog => dialog.DialogResult = DialogResult.Cancel);
			Click("cmdCrop");
			Assert.Equal(new Size(30, 8), Viewed.Size);

			// The edges 5,1 to 25,5 give 20 x 4, so Right and Bottom are exclusive.
			Answer(OK(dialog => { frmCrop crop = (frmCrop)dialog; crop.txtLeft.Text = "5"; crop.txtTop.Text = "1"; crop.txtRight.Text = "25"; crop.txtBottom.Text = "5"; }));
			Click("cmdCrop");
			Assert.Equal(new Size(20, 4), Page("dynamicDotNetTwainThum", 2).Size);
			Assert.Equal(new Size(20, 4), Viewed.Size);
		}

		[Fact]
		public void RotatesFlipsAndMirrorsTheCurrentPage()
		{
			// Turning the 40 x 10 page right makes it 10 x 40 and moves the red top-left pixel to
			// the top-right, 9,0.
			Click("cmdScan", "cmdRotateRight");
			Assert.Equal(new Size(10, 40), Viewed.Size);
			Assert.True(IsRed(Viewed, 9, 0));
			// The first left turn undoes the right turn. The second puts the red pixel at the
			// bottom-left, 0,39.
			Click("cmdRotateLeft", "cmdRotateLeft");
			Assert.True(IsRed(Viewed, 0, 39));
			// The right turn returns the page to 40 x 10 with red at 0,0. The vertical flip then
			// moves it to 0,9.
			Click("cmdRotateRight", "cmdFlip");
			Assert.True(IsRed(Viewed, 0, 9));
			Click("cmdMirror");
			Assert.True(IsRed(Viewed, 39, 9));
			// The thumbnail strip's copy of page 3 was mirrored too.
			Assert.True(IsRed(Page("dynamicDotNetTwainThum", 2), 39, 9));
		}

		[Fact]
		public void ChangesTheImageSize()
		{
			Click("cmdScan");
			// Index 2 is Bicubic. The page is resampled to exactly 25 x 5 in both controls.
			Answer(OK(dialog => { frmImageSize size = (frmImageSize)dialog; size.txtNewWidth.Text = "25"; size.txtNewHeight.Text = "5"; size.cmbImterpolation.SelectedIndex = 2; }));
			Click("cmdChangeImageSize");
			Assert.Equal(new Size(25, 5), Viewed.Size);
			Assert.Equal(new Size(25, 5), Page("dynamicDotNetTwainThum", 2).Size);
		}

		[Fact]
		public void ShowsTheBytesOfThePageAtAGivenSize()
		{
			string shown = null;
			Click("cmdScan");
			// 5 pixels of 24 bits are 15 bytes, padded to 16, times 3 rows.
			Answer(OK(dialog => { frmImageSize size = (frmImageSize)dialog; size.txtNewWidth.Text = "5"; size.txtNewHeight.Text = "3"; }),
				box => { shown = Message(box); box.Close(); });
			// The first step fills the size dialog. The second reads the message box that shows
			// the byte count.
			Click("cmdGetImageSize");
			Assert.Equal("48", shown);
		}

		[Fact]
		public void SwitchesTwoPagesButNotAPageWithItself()
		{
			Click("cmdScan");
			// Only the second list is set, and the first keeps what the form chose. Pages 1 and 3
			// trade places, so the strip starts with the 40-pixel page and the viewer shows the
			// 20-pixel one.
			Answer(OK(dialog => ((frmSwitch)dialog).cmbImage2.SelectedIndex = 2));
			Click("cmdSwitch");
			Assert.Equal(40, Page("dynamicDotNetTwainThum", 0).Width);
			Assert.Equal(20, Viewed.Width);

			string shown = null;
			// Here both choices name the same page. A message box says Invalid Operation, and the
			// order 40, 30, 20 stays.
			Answer(OK(dialog => ((frmSwitch)dialog).cmbImage1.SelectedIndex = 1), box => { shown = Message(box); box.Close(); });
			Click("cmdSwitch");
			Assert.Equal("Invalid Operation", shown);
			Assert.Equal(new[] { 40, 30, 20 }, new[] { 0, 1, 2 }.Select(i => Page("dynamicDotNetTwainThum", i).Width));
		}

		[Fact]
		public void ImageEditorSettingsReachTheEditorAndTheNextDialog()
		{
			Form editor = null;
			string title = null;
			Click("cmdScan");
			Answer(OK(dialog =>
				{
					frmShowImageEditor settings = (frmShowImageEditor)dialog;
					settings.txtTitle.Text = "Pages";
					settings.chkImageEditorReadonly.Checked = true;
					settings.chkImageEnumeratorEnabled.Checked = false;
				}),
				window => { editor = window; title = window.Text; window.Close(); });
			// The settings dialog is answered first, then the editor window it opens. Closing the
			// editor lets the click return.
			Click("cmdShowImageEditor");
			// Read only hides Rotate and no enumerator hides < and >.
			Assert.Equal("Pages", title);
			// The editor's buttons sit in its child panel, so the search looks one level down.
			// Finding none means both options reached the editor.
			Assert.Empty(editor.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()));

			frmShowImageEditor again = null;
			// Closing without OK still lets the test inspect the dialog, which opens with the
			// settings chosen last time.
			Answer(dialog => { again = (frmShowImageEditor)dialog; dialog.Close(); });
			Click("cmdShowImageEditor");
			Assert.Equal("Pages", again.txtTitle.Text);
			Assert.True(again.chkImageEditorReadonly.Checked);
			Assert.False(again.chkImageEnumeratorEnabled.Checked);
		}

		[Fact]
		public void RemovesTheCurrentPageThenAll()
		{
			// Removing page 1 of three leaves two pages, with the 30-pixel page current at
			// position 1.
			Click("cmdScan", "cmdFirst", "cmdRemoveCurrentImage");
			Assert.Equal("1 / 2", Counter);
			Assert.Equal(30, Viewed.Width);
			// Removing the last page moves the current page back to the new last one.
			Click("cmdLast", "cmdRemoveCurrentImage");
			Assert.Equal("1 / 1", Counter);
			Click("cmdRemoveAllImages");
			Assert.Equal("0 / 0", Counter);
			Assert.Null(Viewed);
			Assert.Equal("cmdScan", Enabled());
		}

		[Fact]
		public void ButtonStatesFollowTheCurrentPageAndTheCount()
		{
			Click("cmdScan");
			// At the last page Next and Last are off. Fit and pointer are already on, so their
			// buttons are off too.
			Assert.Equal("cmdPointer cmdFit cmdLast cmdNext", Enabled(false));
			Click("cmdFirst");
			Assert.True(Get<Button>("cmdNext").Enabled && Get<Button>("cmdLast").Enabled);
			Assert.False(Get<Button>("cmdPre").Enabled || Get<Button>("cmdFirst").Enabled);
			// Two removals from page 1 leave a single page, so Switch and Next turn off.
			Click("cmdRemoveCurrentImage", "cmdRemoveCurrentImage");
			Assert.False(Get<Button>("cmdSwitch").Enabled || Get<Button>("cmdNext").Enabled);
		}

		[Fact]
		public void CropOutsideThePageOrAfterDeselectingChangesNothing()
		{
			Click("cmdScan");
			// The first drag selects an area. The zero-size drag at 5,5 deselects it, so Crop
			// falls back to the dialog.
			Drag(new Point(1, 1), new Point(30, 30));
			Drag(new Point(5, 5), new Point(5, 5));
			// A right edge of 41 passes the 40-pixel page, so the crop is refused and page 3 stays
			// 40 x 10. The empty queue shows the dialog did open.
			Queue<Action<Form>> left = Answer(OK(dialog => { frmCrop crop = (frmCrop)dialog; crop.txtLeft.Text = "0"; crop.txtTop.Text = "0"; crop.txtRight.Text = "41"; crop.txtBottom.Text = "10"; }));
			Click("cmdCrop");
			Assert.Empty(left);
			Assert.Equal(new Size(40, 10), Page("dynamicDotNetTwainThum", 2).Size);
			Assert.Equal("3 / 3", Counter);
		}
	}
}
