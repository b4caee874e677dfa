// Stand-in for the commercial imaging and TWAIN scanning control that the main form uses: only the
// members that the form calls. It keeps a buffer of pages as System.Drawing bitmaps and edits them
// for real. The scanner is a device and is not rebuilt: AcquireImage reads the image files of the
// folder that the environment variable SCANNER_DIR names.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dynamsoft.DotNet.TWAIN.Delegate;
using Dynamsoft.DotNet.TWAIN.Enums;

namespace Dynamsoft.DotNet.TWAIN.Enums
{
	public enum DWTInterpolationMethod { NearestNeighbour = 1, Bilinear = 2, Bicubic = 3 }
}

namespace Dynamsoft.DotNet.TWAIN.Delegate
{
	public delegate void OnPostTransferHandler();
	public delegate void OnMouseClickHandler(short sImageIndex);
	public delegate void OnImageAreaSelectedHandler(short sImageIndex, int left, int top, int right, int bottom);
	public delegate void OnImageAreaDeselectedHandler(short sImageIndex);
}

namespace Dynamsoft.DotNet.TWAIN
{
	/// <summary>
	/// A buffer of pages shown as columns x rows thumbnails, or, in view mode -1, -1, the current
	/// page alone.
	/// </summary>
	public class DynamicDotNetTwain : Control
	{
		private static readonly string[] imageExtensions = { ".bmp", ".png", ".jpg", ".jpeg", ".gif", ".tif", ".tiff" };
		private readonly List<Bitmap> pages = new List<Bitmap>();
		private short current = -1, columns = -1, rows = -1;
		private int firstRow;
		private bool ifFitWindow, mouseShape, dragging;
		// pan is where the page's corner stands at 1:1; dragStart is where the left button went down.
		private Point pan, dragStart;
		// The selected area in page pixels, drawn over the page.
		private Rectangle selection;

		public event OnPostTransferHandler OnPostTransfer;
		public new event OnMouseClickHandler OnMouseClick;
		public event OnImageAreaSelectedHandler OnImageAreaSelected;
		public event OnImageAreaDeselectedHandler OnImageAreaDeselected;

		public DynamicDotNetTwain()
		{
			this.DoubleBuffered = true;
			this.BackColor = SystemColors.ControlDark;
		}

		public short MaxImagesInBuffer { get; set; } = short.MaxValue;
		public short HowManyImagesInBuffer { get { return (short)pages.Count; } }
		public short CurrentImageIndexInBuffer { get { return current; } set { current = value; Repaint(); } }
		public bool IfFitWindow { get { return ifFitWindow; } set { ifFitWindow = value; Invalidate(); } }
		public bool MouseShape { get { return mouseShape; } set { mouseShape = value; Cursor = value ? Cursors.Hand : Cursors.Default; } }
		public bool IfDisableSourceAfterAcquire { get; set; }
		public string ImageEditorWindowTitle { get; set; } = "Image Editor";
		public bool ImageEditorIfReadonly { get; set; }
		public bool ImageEditorIfEnableEnumerator { get; set; } = true;

		public void SetViewMode(short columns, short rows)
		{
			this.columns = columns;
			this.rows = rows;
			Repaint();
		}

		/// <summary>
		/// The scanner stand-in: each page is an image file of SCANNER_DIR, in name order, until the
		/// buffer is full.
		/// </summary>
		public void AcquireImage()
		{
			string folder = Environment.GetEnvironmentVariable("SCANNER_DIR");
			string[] files = string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? new string[0]
				: Directory.GetFiles(folder).Where(f => imageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f, StringComparer.Ordinal).ToArray();
			if (files.Length == 0)
			{
				MessageBox.Show(this, "No scanner source is found.");
				return;
			}
			foreach (string file in files)
			{
				if (pages.Count >= MaxImagesInBuffer) break;
				using (Image image = Image.FromFile(file)) Add(Draw(image, image.Width, image.Height, InterpolationMode.NearestNeighbor));
				if (OnPostTransfer != null) OnPostTransfer();
			}
		}

		public void CopyToClipboard(short index)
		{
			if (index >= 0 && index < pages.Count) Clipboard.SetDataObject(new DataObject(Copy(pages[index])));
		}

		public void LoadDibFromClipboard()
		{
			IDataObject data = Clipboard.GetDataObject();
			Bitmap bitmap = data == null ? null : data.GetData(typeof(Bitmap)) as Bitmap;
			if (bitmap != null && pages.Count < MaxImagesInBuffer) Add(Copy(bitmap));
		}

		public void RemoveImage(short index)
		{
			if (index == current) Deselect();
			pages[index].Dispose();
			pages.RemoveAt(index);
			if (current >= pages.Count) current = (short)(pages.Count - 1);
			Repaint();
		}

		public void RemoveAllImages()
		{
			Deselect();
			pages.ForEach(page => page.Dispose());
			pages.Clear();
			current = -1;
			Repaint();
		}

		public void RotateLeft(short index) { Turn(index, RotateFlipType.Rotate270FlipNone); }
		public void RotateRight(short index) { Turn(index, RotateFlipType.Rotate90FlipNone); }
		public void Flip(short index) { Turn(index, RotateFlipType.RotateNoneFlipY); }
		public void Mirror(short index) { Turn(index, RotateFlipType.RotateNoneFlipX); }

		/// <summary>
		/// The page becomes the rectangle; right and bottom are exclusive.
		/// </summary>
		public bool Crop(short index, int left, int top, int right, int bottom)
		{
			Rectangle area = Rectangle.FromLTRB(left, top, right, bottom);
			if (!IsInside(index, area)) return false;
			Replace(index, Cut(pages[index], area));
			return true;
		}

		public bool CropToClipboard(short index, int left, int top, int right, int bottom)
		{
			Rectangle area = Rectangle.FromLTRB(left, top, right, bottom);
			if (!IsInside(index, area)) return false;
			Clipboard.SetDataObject(new DataObject(Cut(pages[index], area)));
			return true;
		}

		public bool ChangeImageSize(short index, int width, int height, DWTInterpolationMethod method)
		{
			if (width <= 0 || height <= 0) return false;
			InterpolationMode[] modes = { InterpolationMode.NearestNeighbor, InterpolationMode.Bilinear, InterpolationMode.Bicubic };
			Replace(index, Draw(pages[index], width, height, modes[(int)method - 1]));
			return true;
		}

		/// <summary>
		/// The bytes of the page as a device-independent bitmap of that size: rows padded to 4 bytes.
		/// </summary>
		public int GetImageSize(short index, int width, int height)
		{
			return (width * Image.GetPixelFormatSize(pages[index].PixelFormat) + 31) / 32 * 4 * height;
		}

		public void SwitchImage(short index1, short index2)
		{
			Bitmap page = pages[index1];
			pages[index1] = pages[index2];
			pages[index2] = page;
			Repaint();
		}

		/// <summary>
		/// A modal window showing the current page, with &lt; and &gt; to step through the buffer when
		/// the enumerator is on, and Rotate unless it is read-only.
		/// </summary>
		public void ShowImageEditor()
		{
			if (current < 0) return;
			short shown = current;
			using (Form editor = new Form())
			{
				PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = pages[shown] };
				FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
				Action<string, Func<int>> add = (text, step) =>
				{
					Button button = new Button { Text = text };
					button.Click += delegate { shown = (short)Math.Max(0, Math.Min(step(), pages.Count - 1)); picture.Image = pages[shown]; picture.Invalidate(); };
					buttons.Controls.Add(button);
				};
				if (ImageEditorIfEnableEnumerator)
				{
					add("<", () => shown - 1);
					add(">", () => shown + 1);
				}
				if (!ImageEditorIfReadonly) add("Rotate", () => { RotateRight(shown); return shown; });
				editor.Text = ImageEditorWindowTitle;
				editor.Controls.Add(picture);
				editor.Controls.Add(buttons);
				editor.ShowDialog(FindForm());
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			dragging = e.Button == MouseButtons.Left;
			dragStart = e.Location;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!dragging || columns != -1 || current < 0) return;
			if (!mouseShape) selection = SelectedArea(e.Location);
			else if (!ifFitWindow)
			{
				pan = new Point(Math.Max(Math.Min(pan.X + e.X - dragStart.X, 0), Math.Min(ClientSize.Width - pages[current].Width, 0)),
					Math.Max(Math.Min(pan.Y + e.Y - dragStart.Y, 0), Math.Min(ClientSize.Height - pages[current].Height, 0)));
				dragStart = e.Location;
			}
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!dragging) return;
			dragging = false;
			if (columns != -1)
			{
				int column = e.X / (ClientSize.Width / columns), index = (e.Y / (ClientSize.Height / rows) + firstRow) * columns + column;
				if (column < columns && index < pages.Count && OnMouseClick != null) OnMouseClick((short)index);
				return;
			}
			if (mouseShape || current < 0) return;
			selection = SelectedArea(e.Location);
			if (selection.Width == 0 || selection.Height == 0) Deselect();
			else if (OnImageAreaSelected != null) OnImageAreaSelected(current, selection.Left, selection.Top, selection.Right, selection.Bottom);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (columns == -1)
			{
				if (current < 0) return;
				RectangleF area = PageArea();
				e.Graphics.DrawImage(pages[current], area);
				float scale = area.Width / pages[current].Width;
				if (!selection.IsEmpty) e.Graphics.DrawRectangle(Pens.Red, area.X + selection.X * scale, area.Y + selection.Y * scale, selection.Width * scale, selection.Height * scale);
				return;
			}
			int width = ClientSize.Width / columns, height = ClientSize.Height / rows;
			for (int i = firstRow * columns; i < pages.Count && i < (firstRow + rows) * columns; i++)
			{
				Rectangle cell = new Rectangle(i % columns * width, (i / columns - firstRow) * height, width, height);
				float scale = Math.Min((width - 8f) / pages[i].Width, (height - 8f) / pages[i].Height);
				e.Graphics.DrawImage(pages[i], cell.X + (width - pages[i].Width * scale) / 2, cell.Y + (height - pages[i].Height * scale) / 2, pages[i].Width * scale, pages[i].Height * scale);
				if (i == current) e.Graphics.DrawRectangle(Pens.Blue, cell.X + 1, cell.Y + 1, width - 3, height - 3);
			}
		}

		/// <summary>
		/// Where the current page stands in the single view: fitted keeping its aspect, or 1:1 at
		/// the pan offset.
		/// </summary>
		private RectangleF PageArea()
		{
			Size size = pages[current].Size;
			float scale = ifFitWindow ? Math.Min((float)ClientSize.Width / size.Width, (float)ClientSize.Height / size.Height) : 1;
			return ifFitWindow ? new RectangleF(0, 0, size.Width * scale, size.Height * scale) : new RectangleF(pan, size);
		}

		/// <summary>
		/// The rectangle dragged from dragStart to the point, mapped back to page pixels and kept
		/// inside the page.
		/// </summary>
		private Rectangle SelectedArea(Point point)
		{
			RectangleF area = PageArea();
			Size size = pages[current].Size;
			Func<int, float, int> toPage = (at, start) => (int)Math.Round((at - start) * size.Width / area.Width);
			Rectangle dragged = Rectangle.FromLTRB(toPage(Math.Min(dragStart.X, point.X), area.X), toPage(Math.Min(dragStart.Y, point.Y), area.Y),
				toPage(Math.Max(dragStart.X, point.X), area.X), toPage(Math.Max(dragStart.Y, point.Y), area.Y));
			return Rectangle.Intersect(dragged, new Rectangle(Point.Empty, size));
		}

		private void Deselect()
		{
			selection = Rectangle.Empty;
			if (current >= 0 && OnImageAreaDeselected != null) OnImageAreaDeselected(current);
		}

		private void Add(Bitmap page)
		{
			pages.Add(page);
			current = (short)(pages.Count - 1);
			pan = Point.Empty;
			Repaint();
		}

		private void Turn(short index, RotateFlipType type)
		{
			// libgdiplus frees memory twice when it turns a 24-bit bitmap that has been drawn on or
			// painted; a fresh copy turns safely.
			Bitmap page = Copy(pages[index]);
			page.RotateFlip(type);
			Replace(index, page);
		}

		private void Replace(short index, Bitmap page)
		{
			pages[index].Dispose();
			pages[index] = page;
			Repaint();
		}

		private bool IsInside(short index, Rectangle area)
		{
			return area.Width > 0 && area.Height > 0 && new Rectangle(Point.Empty, pages[index].Size).Contains(area);
		}

		/// <summary>
		/// Scrolls the thumbnails so that the current page is in view, and repaints.
		/// </summary>
		private void Repaint()
		{
			if (columns > 0 && current >= 0) firstRow = Math.Max(0, Math.Min(Math.Max(firstRow, current / columns - rows + 1), current / columns));
			Invalidate();
		}

		private static Bitmap Cut(Bitmap page, Rectangle area)
		{
			return page.Clone(area, page.PixelFormat);
		}

		private static Bitmap Copy(Bitmap page)
		{
			return Cut(page, new Rectangle(Point.Empty, page.Size));
		}

		/// <summary>
		/// A 24-bit copy of the image resampled to width x height, as a scanner delivers it.
		/// </summary>
		private static Bitmap Draw(Image image, int width, int height, InterpolationMode mode)
		{
			Bitmap page = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			using (Graphics graphics = Graphics.FromImage(page))
			{
				graphics.InterpolationMode = mode;
				graphics.PixelOffsetMode = PixelOffsetMode.Half;
				graphics.DrawImage(image, new Rectangle(0, 0, width, height));
			}
			return page;
		}
	}
}
