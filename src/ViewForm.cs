/*
 * Shows the pages of a book, which may be a folder of images, a package file or a single image,
 * one at a time in a window. Pages turn by key, click, double-click, drag gesture or the space
 * bar, either at once or after one of two timers slides the page off screen. The constructor shows
 * the first page before the page list exists, and the Shown handler then loads the list and finds
 * the start index. loadImage is the one path by which a page becomes visible: it may split a wide
 * page into halves tracked by partRead, then sizes and places the picture box, sets the title,
 * refreshes the edge flags and records the page. Past either end of the list, paging can open the
 * neighbouring folder or package through showInstance, which closes the current viewer and opens a
 * new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using LocalManga.util;

namespace LocalManga
{
	public class ViewForm : Form
	{
		/// <summary>
		/// Result of ImageUtil.setCurrentViewIfDir in the constructor. It is passed to getImage and
		/// getImageList, and past either end of the book it picks sibling folders rather than
		/// sibling package files.
		/// </summary>
		private bool loadDir;

		/// <summary>
		/// Stays null until the Shown handler runs, and is null there if getImageList returns null.
		/// While it is null or empty, every page-turn method returns at once.
		/// </summary>
		private List<string> imgList;

		/// <summary>
		/// Index into imgList of the page shown. While a split page is shown, it stays the same for
		/// both halves.
		/// </summary>
		private int currentIdx;

		/// <summary>
		/// Edge flags set by checkBound, added together: 1 top edge reached, 2 right, 4 bottom, 8
		/// left. The long lists of values elsewhere each test one of these bits; for example 1, 3,
		/// 5, …, 15 are exactly the values with bit 1 set.
		/// </summary>
		private int isOnBound;

		/// <summary>
		/// The single live viewer. The constructor sets it and showInstance clears it when
		/// replacing the viewer.
		/// </summary>
		public static ViewForm instance;

		/// <summary>
		/// Page to open at. The Shown handler matches it against imgList to set currentIdx.
		/// </summary>
		private string initPath;

		/// <summary>
		/// Press point in the coordinates of the control that was pressed. MouseMove uses it as the
		/// drag offset.
		/// </summary>
		private Point mouseDownPoint;

		/// <summary>
		/// Screen position at the press. If the release is at the same position it counts as a
		/// click; any other release is a gesture.
		/// </summary>
		private Point mouseStartPoint;

		/// <summary>
		/// Set on a left press and cleared when the press is used. This way one press gives at most
		/// one click or gesture.
		/// </summary>
		private bool isMouseDown;

		private IContainer components;

		private PictureBox pictureBox1;

		private Timer timer_slide_next;

		private Timer timer_slide_prev;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem ToolStripMenuItem_ReturnShelf;

		private ToolStripMenuItem ToolStripMenuItem_gotoPage;

		private ToolStripMenuItem ToolStripMenuItem_ascover;

		/// <summary>
		/// Split state of the shown page: -1 not split, 1 first half shown, 0 second half shown.
		/// nextPage and lastPage keep currentIdx the same when moving within a page.
		/// </summary>
		private int partRead = -1;

		// Set by showInstance when another book takes this viewer's place, so that closing it does
		// not end the program.
		private bool replaced;

		private void loadImage(string path)
		{
			// Releases the previous page before the next one is read. The box keeps pointing at it
			// until the new bitmap is set below.
			pictureBox1.BackgroundImage.Dispose();
			Bitmap bitmap = null;
			try
			{
				// Any error while reading is swallowed, and the page then shows the built-in
				// placeholder.
				bitmap = ImageUtil.getImage(path, loadDir);
			}
			catch
			{
			}
			if (bitmap == null || bitmap.Width == 0 || bitmap.Height == 0)
			{
				bitmap = Properties.Resources.noimg;
			}
			else
			{
				// If the current book has no cover file yet, the first page that loads with a real
				// size becomes its cover.
				if (!File.Exists(BookInfo.getCoverPath(Record.currentView)))
				{
					BookInfo bookInfo = findBookInfo();
					if (bookInfo != null)
					{
						bookInfo.setCover(bitmap);
					}
				}
				bool split = false;
				int direction = Config.getInt("VIEW_DIRECTION");
				// VIEW_SPLITE 0 never splits, 1 splits every page and 2 splits only landscape
				// pages. Modes 1 and 2 split only in the two horizontal reading directions, and
				// any other value means no split.
				switch (Config.getInt("VIEW_SPLITE"))
				{
				case 0:
					split = false;
					break;
				case 1:
					split = (direction == 0 || direction == 1);
					break;
				case 2:
					if ((direction == 0 || direction == 1) && bitmap.Width > bitmap.Height)
					{
						split = true;
					}
					break;
				}
				// Pages 2 pixels wide or high or smaller are never split.
				if (split && bitmap.Width > 2 && bitmap.Height > 2)
				{
					// The half shown is a crop, and the whole page is disposed after it.
					Bitmap whole = bitmap;
					// Moves through the halves: -1 becomes 0, which is raised to 1 (first half); 1
					// becomes 2, which gives 0 (second half); 0 becomes 1 (first half again).
					this.partRead++;
					if (this.partRead <= 1)
					{
						this.partRead = 1;
						// In direction 0 the first half is the right half, so pages read right to
						// left. Example: width 1001 gives a crop starting at x 500 that is 500
						// wide, so the last column is dropped.
						if (direction == 0)
						{
							Rectangle rect = new Rectangle(bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height);
							bitmap = bitmap.Clone(rect, PixelFormat.Format32bppRgb);
						}
						// In direction 1 the first half is the left half.
						if (direction == 1)
						{
							Rectangle rect = new Rectangle(0, 0, bitmap.Width / 2, bitmap.Height);
							bitmap = bitmap.Clone(rect, PixelFormat.Format32bppRgb);
						}
					}
					else if (this.partRead > 1)
					{
						this.partRead = 0;
						if (direction == 0)
						{
							Rectangle rect = new Rectangle(0, 0, bitmap.Width / 2, bitmap.Height);
							bitmap = bitmap.Clone(rect, PixelFormat.Format32bppRgb);
						}
						if (direction == 1)
						{
							Rectangle rect = new Rectangle(bitmap.Width / 2, 0, bitmap.Width / 2, bitmap.Height);
							bitmap = bitmap.Clone(rect, PixelFormat.Format32bppRgb);
						}
					}
					whole.Dispose();
				}
				else
				{
					// A page that is not split resets the state, so the next split page starts at
					// its first half.
					this.partRead = -1;
				}
			}
			pictureBox1.BackgroundImage = bitmap;
			// Size must come before location, because setImageLocation centres or aligns by the
			// new box size.
			setImageSize(bitmap.Width, bitmap.Height);
			setImageLocation();
			// imgList is still null during the constructor, so the title waits for the Shown
			// handler on the first page.
			if (imgList != null && Record.currentView != null)
			{
				string text = Path.GetFileName(Record.currentView);
				if (ImageUtil.isPackageFile(Record.currentView))
				{
					// For a package file, the title drops the text after the last dot.
					text = text.Substring(0, text.LastIndexOf('.'));
				}
				Text = "[" + (currentIdx + 1) + "/" + imgList.Count + "] " + text;
			}
			Refresh();
			// Refreshes the edge flags for the new position, so a gesture or key that follows is
			// judged on the new page.
			checkBound();
			// Only image files are recorded. A folder path passed by the constructor is not
			// recorded.
			if (ImageUtil.isImageFile(path))
			{
				Record.setRecord(path);
			}
		}

		/// <summary>
		/// Sets the box size for the image size by VIEW_IMG_FIT: 0 natural size, 1 fill the client
		/// area, 2 fit height, 3 fit width, 4 scale by VIEW_ZOOM, 5 fit inside keeping shape. Any
		/// other value leaves the size as it was. Because the image layout is Stretch, the box size
		/// is the size shown.
		/// </summary>
		private void setImageSize(int width, int height)
		{
			switch (Config.getInt("VIEW_IMG_FIT"))
			{
			case 0:
				pictureBox1.Size = new Size(width, height);
				break;
			case 1:
				pictureBox1.Size = new Size(ClientRectangle.Width, ClientRectangle.Height);
				break;
			case 2:
				pictureBox1.Size = new Size((int)((double)ClientRectangle.Height * width / height), ClientRectangle.Height);
				break;
			case 3:
				pictureBox1.Size = new Size(ClientRectangle.Width, (int)((double)ClientRectangle.Width * height / width));
				break;
			case 4:
				pictureBox1.Size = new Size((int)(width * Config.getFloat("VIEW_ZOOM")), (int)(height * Config.getFloat("VIEW_ZOOM")));
				break;
			case 5:
				// Compares shapes. Example: a 1000x500 image in an 800x600 client area has ratio
				// 2.0 against 1.33, so it is fitted to width: 800x400.
				if ((double)width / height > (double)ClientRectangle.Width / ClientRectangle.Height)
				{
					pictureBox1.Size = new Size(ClientRectangle.Width, (int)((double)ClientRectangle.Width * height / width));
				}
				else
				{
					pictureBox1.Size = new Size((int)((double)ClientRectangle.Height * width / height), ClientRectangle.Height);
				}
				break;
			}
		}

		/// <summary>
		/// Centres the box on any axis where it is smaller than the client area. A taller box
		/// starts at the top.
		/// </summary>
		private void setImageLocation()
		{
			int x = 0;
			int y = 0;
			if (pictureBox1.Height < ClientRectangle.Height)
			{
				y = (ClientRectangle.Height - pictureBox1.Height) / 2;
			}
			if (pictureBox1.Width < ClientRectangle.Width)
			{
				x = (ClientRectangle.Width - pictureBox1.Width) / 2;
			}
			else
			{
				// When the box is wider than the client area, direction 0 shows its right edge
				// first and direction 2 centres it. Direction 1 keeps x at 0, which shows the left
				// edge.
				switch (Config.getInt("VIEW_DIRECTION"))
				{
				case 0:
					x = ClientRectangle.Width - pictureBox1.Width;
					break;
				case 2:
					x = (ClientRectangle.Width - pictureBox1.Width) / 2;
					break;
				}
			}
			pictureBox1.Location = new Point(x, y);
		}

		/// <summary>
		/// Keeps a dragged or key-moved box covering the client area on each axis where it is
		/// larger, and centred where it is smaller. Example: a box 1000 high in a client 600 high
		/// may have y only from -400 to 0.
		/// </summary>
		private Point clampImageLocation(Point location)
		{
			int x = location.X;
			int y = location.Y;
			if (pictureBox1.Height < ClientRectangle.Height)
			{
				y = (ClientRectangle.Height - pictureBox1.Height) / 2;
			}
			else if (y > 0)
			{
				y = 0;
			}
			else if (y + pictureBox1.Height < ClientRectangle.Height)
			{
				y = ClientRectangle.Height - pictureBox1.Height;
			}
			if (pictureBox1.Width < ClientRectangle.Width)
			{
				x = (ClientRectangle.Width - pictureBox1.Width) / 2;
			}
			else if (x > 0)
			{
				x = 0;
			}
			else if (x + pictureBox1.Width < ClientRectangle.Width)
			{
				x = ClientRectangle.Width - pictureBox1.Width;
			}
			return new Point(x, y);
		}

		private void nextPage()
		{
			if (imgList == null || imgList.Count == 0)
			{
				return;
			}
			// At the last index the book ends, unless the first half of a split page is showing,
			// since its second half still follows.
			if (currentIdx >= imgList.Count - 1 && this.partRead != 1)
			{
				if (!Config.getBool("VIEW_AUTO_NEXT"))
				{
					return;
				}
				if (loadDir)
				{
					// Lists the sibling folders of the current folder to find the next one.
					// Trailing separators are cut so the names can equal Record.currentView
					// exactly.
					DirectoryInfo parent = Directory.GetParent(Record.currentView);
					DirectoryInfo[] directories = parent.GetDirectories();
					string[] dirs = new string[directories.Length];
					for (int i = 0; i < directories.Length; i++)
					{
						string fullName = directories[i].FullName;
						while (fullName.EndsWith("/") || fullName.EndsWith("\\"))
						{
							fullName = fullName.Substring(0, fullName.Length - 1);
						}
						dirs[i] = fullName;
					}
					if (!Config.getBool("VIEW_ORDER_SYSTEM"))
					{
						// FileSort gives the sort order unless VIEW_ORDER_SYSTEM keeps the order
						// the system returned.
						Array.Sort(dirs, new FileSort());
					}
					int dirIdx;
					for (dirIdx = 0; dirIdx < dirs.Length && !dirs[dirIdx].Equals(Record.currentView); dirIdx++)
					{
					}
					// If the current path is not found, dirIdx becomes Length + 1 and the method
					// returns.
					dirIdx++;
					if (dirIdx >= dirs.Length)
					{
						return;
					}
					showInstance(dirs[dirIdx]);
					return;
				}
				// For a package, the next book is the next package file in the same directory.
				// Other files are left out before searching.
				string directoryName = Path.GetDirectoryName(Path.GetFullPath(Record.currentView));
				string[] files = Directory.GetFiles(directoryName);
				List<string> list = new List<string>();
				foreach (string file in files)
				{
					if (ImageUtil.isPackageFile(file))
					{
						list.Add(file);
					}
				}
				files = list.ToArray();
				if (!Config.getBool("VIEW_ORDER_SYSTEM"))
				{
					Array.Sort(files, new FileSort());
				}
				int fileIdx;
				for (fileIdx = 0; fileIdx < files.Length && !files[fileIdx].Equals(Record.currentView); fileIdx++)
				{
				}
				fileIdx++;
				if (fileIdx >= files.Length)
				{
					return;
				}
				showInstance(files[fileIdx]);
				return;
			}
			// Effect 0 stops any backward slide and starts the forward slide, whose tick moves the
			// index once the page has left the screen. Effect 1 moves the index at once. Any other
			// value does nothing.
			switch (Config.getInt("VIEW_TURNPAGE_EFFECT"))
			{
			case 0:
				timer_slide_prev.Stop();
				timer_slide_prev.Enabled = false;
				timer_slide_next.Enabled = true;
				timer_slide_next.Start();
				break;
			case 1:
				// On the first half of a split page the index stays the same, so reloading the
				// same page gives its second half.
				if (this.partRead != 1)
				{
					currentIdx++;
				}
				if (currentIdx < 0)
				{
					currentIdx = 0;
				}
				if (currentIdx > imgList.Count - 1)
				{
					currentIdx = imgList.Count - 1;
				}
				loadImage(imgList[currentIdx]);
				break;
			}
		}

		private void lastPage()
		{
			if (imgList == null || imgList.Count == 0)
			{
				return;
			}
			// At index 0 the book begins, unless the second half of a split page is showing, since
			// its first half comes before.
			if (currentIdx <= 0 && this.partRead != 0)
			{
				if (!Config.getBool("VIEW_AUTO_NEXT"))
				{
					return;
				}
				if (loadDir)
				{
					DirectoryInfo parent = Directory.GetParent(Record.currentView);
					DirectoryInfo[] directories = parent.GetDirectories();
					string[] dirs = new string[directories.Length];
					for (int i = 0; i < directories.Length; i++)
					{
						string fullName = directories[i].FullName;
						while (fullName.EndsWith("/") || fullName.EndsWith("\\"))
						{
							fullName = fullName.Substring(0, fullName.Length - 1);
						}
						dirs[i] = fullName;
					}
					if (!Config.getBool("VIEW_ORDER_SYSTEM"))
					{
						Array.Sort(dirs, new FileSort());
					}
					int dirIdx;
					for (dirIdx = 0; dirIdx < dirs.Length && !dirs[dirIdx].Equals(Record.currentView); dirIdx++)
					{
					}
					// Unlike nextPage, a current path that is not found is caught before the
					// decrement, because Length - 1 would be a valid index.
					if (dirIdx >= dirs.Length)
					{
						return;
					}
					dirIdx--;
					if (dirIdx < 0)
					{
						return;
					}
					showInstance(dirs[dirIdx]);
					return;
				}
				string directoryName = Path.GetDirectoryName(Path.GetFullPath(Record.currentView));
				string[] files = Directory.GetFiles(directoryName);
				List<string> list = new List<string>();
				foreach (string file in files)
				{
					if (ImageUtil.isPackageFile(file))
					{
						list.Add(file);
					}
				}
				files = list.ToArray();
				if (!Config.getBool("VIEW_ORDER_SYSTEM"))
				{
					Array.Sort(files, new FileSort());
				}
				int fileIdx;
				for (fileIdx = 0; fileIdx < files.Length && !files[fileIdx].Equals(Record.currentView); fileIdx++)
				{
				}
				if (fileIdx >= files.Length)
				{
					return;
				}
				fileIdx--;
				if (fileIdx < 0)
				{
					return;
				}
				showInstance(files[fileIdx]);
				return;
			}
			switch (Config.getInt("VIEW_TURNPAGE_EFFECT"))
			{
			case 0:
				timer_slide_next.Stop();
				timer_slide_next.Enabled = false;
				timer_slide_prev.Enabled = true;
				timer_slide_prev.Start();
				break;
			case 1:
				// From a second half the index stays the same, and the reload shows the first
				// half. From a first half, or from a page that is not split, the index goes back
				// one. Reloading a split page from a first half (partRead 1) gives that page's
				// second half.
				if (this.partRead != 0)
				{
					currentIdx--;
				}
				if (currentIdx < 0)
				{
					currentIdx = 0;
				}
				if (currentIdx > imgList.Count - 1)
				{
					currentIdx = imgList.Count - 1;
				}
				loadImage(imgList[currentIdx]);
				break;
			}
		}

		/// <summary>
		/// Turns the page when an edge has been reached. The bound codes are 0 top, 1 right, 2
		/// bottom, 3 left. Right-to-left reading (0) goes back at the right edge and forward at the
		/// left edge; direction 1 does the reverse, and vertical reading (2) uses top for back and
		/// bottom for forward. VIEW_KEYMOVE_WITHOUTTURN blocks turns from keys only. Clearing
		/// isOnBound first means a held arrow key turns at most one page until KeyUp checks the
		/// edges again.
		/// </summary>
		private void onBound(int bound, bool isByMouse)
		{
			isOnBound = 0;
			switch (bound)
			{
			case 0:
				switch (Config.getInt("VIEW_DIRECTION"))
				{
				case 2:
					if (!Config.getBool("VIEW_KEYMOVE_WITHOUTTURN") || isByMouse)
					{
						lastPage();
					}
					break;
				}
				break;
			case 1:
				switch (Config.getInt("VIEW_DIRECTION"))
				{
				case 0:
					if (!Config.getBool("VIEW_KEYMOVE_WITHOUTTURN") || isByMouse)
					{
						lastPage();
					}
					break;
				case 1:
					if (!Config.getBool("VIEW_KEYMOVE_WITHOUTTURN") || isByMouse)
					{
						nextPage();
					}
					break;
				}
				break;
			case 2:
				switch (Config.getInt("VIEW_DIRECTION"))
				{
				case 2:
					if (!Config.getBool("VIEW_KEYMOVE_WITHOUTTURN") || isByMouse)
					{
						nextPage();
					}
					break;
				}
				break;
			case 3:
				switch (Config.getInt("VIEW_DIRECTION"))
				{
				case 0:
					if (!Config.getBool("VIEW_KEYMOVE_WITHOUTTURN") || isByMouse)
					{
						nextPage();
					}
					break;
				case 1:
					if (!Config.getBool("VIEW_KEYMOVE_WITHOUTTURN") || isByMouse)
					{
						lastPage();
					}
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Builds the edge flags, with VIEW_MOUSE_BOUNDEXACT pixels of tolerance. Example: with
		/// tolerance 10 and box X at -5, -5 &gt; -10 holds, so bit 8 (left edge) is set even though
		/// 5 pixels are still hidden.
		/// </summary>
		private void checkBound()
		{
			isOnBound = 0;
			if (pictureBox1.Location.X > -Config.getInt("VIEW_MOUSE_BOUNDEXACT"))
			{
				isOnBound += 8;
			}
			if (pictureBox1.Location.X + pictureBox1.Width < ClientRectangle.Width + Config.getInt("VIEW_MOUSE_BOUNDEXACT"))
			{
				isOnBound += 2;
			}
			if (pictureBox1.Location.Y > -Config.getInt("VIEW_MOUSE_BOUNDEXACT"))
			{
				isOnBound++;
			}
			if (pictureBox1.Location.Y + pictureBox1.Height < ClientRectangle.Height + Config.getInt("VIEW_MOUSE_BOUNDEXACT"))
			{
				isOnBound += 4;
			}
		}

		/// <summary>
		/// Called on release, and on entering or leaving the form or the box. It returns unless a
		/// press is pending and no slide is running. ptInBox is in form client coordinates.
		/// </summary>
		private void MouseGestures(Point ptInBox)
		{
			if (!isMouseDown || timer_slide_next.Enabled || timer_slide_prev.Enabled)
			{
				return;
			}
			isMouseDown = false;
			Point mousePosition = Control.MousePosition;
			if (mousePosition.X == mouseStartPoint.X && mousePosition.Y == mouseStartPoint.Y)
			{
				// A click at the same screen position as the press. Function 0 turns by which half
				// of the window was clicked; function 4 does nothing here and leaves the click to
				// the double-click handler.
				switch (Config.getInt("VIEW_CLICK_FUNCTION"))
				{
				case 0:
					switch (Config.getInt("VIEW_DIRECTION"))
					{
					case 0:
						if (ptInBox.X < ClientRectangle.Width / 2)
						{
							nextPage();
						}
						else
						{
							lastPage();
						}
						break;
					case 1:
						if (ptInBox.X < ClientRectangle.Width / 2)
						{
							lastPage();
						}
						else
						{
							nextPage();
						}
						break;
					case 2:
						if (ptInBox.Y < ClientRectangle.Height / 2)
						{
							lastPage();
						}
						else
						{
							nextPage();
						}
						break;
					}
					break;
				case 1:
					zoomIn();
					break;
				case 2:
					returnShelf();
					break;
				case 3:
					Program.Exit();
					break;
				}
			}
			else
			{
				// A drag. The sign of the movement picks the quadrant, and the larger axis picks
				// the edge, with a tie going to horizontal. Dragging right tests the left edge,
				// dragging down the top, left the right, and up the bottom. The flags were
				// computed at the press, so a turn happens only if that edge was already showing
				// before the drag.
				if (Config.getBool("VIEW_WITHOUT_GESTURES"))
				{
					return;
				}
				if (mousePosition.X >= mouseStartPoint.X && mousePosition.Y >= mouseStartPoint.Y)
				{
					if (mousePosition.X - mouseStartPoint.X >= mousePosition.Y - mouseStartPoint.Y && isOnBound >= 8 && isOnBound <= 15)
					{
						onBound(3, isByMouse: true);
					}
					else if (mousePosition.X - mouseStartPoint.X < mousePosition.Y - mouseStartPoint.Y && (isOnBound == 1 || isOnBound == 3 || isOnBound == 5 || isOnBound == 7 || isOnBound == 9 || isOnBound == 11 || isOnBound == 13 || isOnBound == 15))
					{
						onBound(0, isByMouse: true);
					}
				}
				else if (mousePosition.X <= mouseStartPoint.X && mousePosition.Y >= mouseStartPoint.Y)
				{
					if (mouseStartPoint.X - mousePosition.X >= mousePosition.Y - mouseStartPoint.Y && (isOnBound == 2 || isOnBound == 3 || isOnBound == 6 || isOnBound == 7 || isOnBound == 10 || isOnBound == 11 || isOnBound == 14 || isOnBound == 15))
					{
						onBound(1, isByMouse: true);
					}
					else if (mouseStartPoint.X - mousePosition.X < mousePosition.Y - mouseStartPoint.Y && (isOnBound == 1 || isOnBound == 3 || isOnBound == 5 || isOnBound == 7 || isOnBound == 9 || isOnBound == 11 || isOnBound == 13 || isOnBound == 15))
					{
						onBound(0, isByMouse: true);
					}
				}
				else if (mousePosition.X <= mouseStartPoint.X && mousePosition.Y <= mouseStartPoint.Y)
				{
					if (mouseStartPoint.X - mousePosition.X >= mouseStartPoint.Y - mousePosition.Y && (isOnBound == 2 || isOnBound == 3 || isOnBound == 6 || isOnBound == 7 || isOnBound == 10 || isOnBound == 11 || isOnBound == 14 || isOnBound == 15))
					{
						onBound(1, isByMouse: true);
					}
					else if (mouseStartPoint.X - mousePosition.X < mouseStartPoint.Y - mousePosition.Y && (isOnBound == 4 || isOnBound == 5 || isOnBound == 6 || isOnBound == 7 || isOnBound == 12 || isOnBound == 13 || isOnBound == 14 || isOnBound == 15))
					{
						onBound(2, isByMouse: true);
					}
				}
				else if (mousePosition.X >= mouseStartPoint.X && mousePosition.Y <= mouseStartPoint.Y)
				{
					if (mousePosition.X - mouseStartPoint.X >= mouseStartPoint.Y - mousePosition.Y && isOnBound >= 8 && isOnBound <= 15)
					{
						onBound(3, isByMouse: true);
					}
					else if (mousePosition.X - mouseStartPoint.X < mouseStartPoint.Y - mousePosition.Y && (isOnBound == 4 || isOnBound == 5 || isOnBound == 6 || isOnBound == 7 || isOnBound == 12 || isOnBound == 13 || isOnBound == 14 || isOnBound == 15))
					{
						onBound(2, isByMouse: true);
					}
				}
			}
		}

		private void zoomIn()
		{
			// Doubles the shown size without placing the box again or updating the edge flags.
			pictureBox1.Size = new Size(pictureBox1.Width * 2, pictureBox1.Height * 2);
		}

		private void returnShelf()
		{
			// The shelf is shown before Close, so FormClosing can take the branch that saves and
			// does not exit.
			ShelfForm.ShowInstance();
			Close();
		}

		public void releaseImg()
		{
			if (pictureBox1.BackgroundImage != null)
			{
				pictureBox1.BackgroundImage.Dispose();
			}
		}

		/// <summary>
		/// Linear search of the shelf's books for a key equal to Record.currentView. Returns null
		/// when no shelf or book list exists, or when nothing matches.
		/// </summary>
		public BookInfo findBookInfo()
		{
			if (ShelfForm.instance == null || ShelfForm.instance.bookList == null)
			{
				return null;
			}
			foreach (BookInfo book in ShelfForm.instance.bookList)
			{
				if (Record.currentView.Equals(book.key))
				{
					return book;
				}
			}
			return null;
		}

		public ViewForm(string filePath)
		{
			// Set before loading so findBookInfo and other code see this viewer while the first
			// page loads.
			instance = this;
			InitializeComponent();
			BackColor = Color.FromArgb(Config.getInt("VIEW_BACKCOLOR_RED"), Config.getInt("VIEW_BACKCOLOR_GREEN"), Config.getInt("VIEW_BACKCOLOR_BLUE"));
			Location = new Point(Config.getInt("VIEW_LOCATION_X"), Config.getInt("VIEW_LOCATION_Y"));
			Size = new Size(Config.getInt("VIEW_SIZE_WIDTH"), Config.getInt("VIEW_SIZE_HEIGHT"));
			// Clears the package password and the cached package image list left by any earlier
			// book.
			Record.currentPwd = "";
			PackageUtil.imageList = null;
			PackageUtil.inputedPwd = null;
			loadDir = ImageUtil.setCurrentViewIfDir(filePath);
			// For a folder, starts at the recorded page if there is one, otherwise at the folder
			// itself. Trailing separators are cut so the path matches the listed sibling folders
			// later.
			if (Directory.Exists(filePath))
			{
				initPath = Record.getRecord();
				if (initPath == null || initPath.Trim().Length == 0)
				{
					initPath = filePath;
				}
				while (filePath.EndsWith("/") || filePath.EndsWith("\\"))
				{
					filePath = filePath.Substring(0, filePath.Length - 1);
				}
				loadImage(filePath);
			}
			else if (ImageUtil.isImageFile(filePath))
			{
				initPath = filePath;
				loadImage(filePath);
			}
			else
			{
				// Neither a folder nor an image file, so a package: starts at the recorded page.
				initPath = Record.getRecord();
				loadImage(initPath);
			}
			Context.setLanguage(ToolStripMenuItem_gotoPage, "VIEW_GOTO_PAGE");
			Context.setLanguage(ToolStripMenuItem_ReturnShelf, "VIEW_RETURN_SHELF");
		}

		/// <summary>
		/// Only one viewer exists at a time. replaced is set before Close so the closing handler of
		/// the old viewer does not end the program when no shelf is open.
		/// </summary>
		public static void showInstance(string filePath)
		{
			if (instance != null)
			{
				instance.replaced = true;
				instance.Close();
				instance.Dispose();
				instance = null;
			}
			new ViewForm(filePath).Show();
		}

		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				mouseDownPoint = new Point(e.X, e.Y);
				mouseStartPoint = Control.MousePosition;
				isMouseDown = true;
				// The edge flags are taken at the press, and MouseGestures judges the drag by
				// them.
				checkBound();
			}
		}

		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			if (isMouseDown)
			{
				// The offset is measured inside the box, which moves with the drag, so the point
				// grabbed stays under the pointer.
				pictureBox1.Location = clampImageLocation(new Point(pictureBox1.Location.X + e.X - mouseDownPoint.X, pictureBox1.Location.Y + e.Y - mouseDownPoint.Y));
			}
		}

		private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Converts to form client coordinates so click halves match a click on the form.
				Point ptInBox = new Point(e.Location.X + pictureBox1.Location.X, e.Location.Y + pictureBox1.Location.Y);
				MouseGestures(ptInBox);
			}
			else if (e.Button == MouseButtons.Right)
			{
				contextMenuStrip1.Show(Control.MousePosition);
			}
		}

		private void ViewForm_SizeChanged(object sender, EventArgs e)
		{
			// SizeChanged also fires before the form is shown, when no layout is needed.
			if (Visible)
			{
				setImageSize(pictureBox1.BackgroundImage.Width, pictureBox1.BackgroundImage.Height);
				setImageLocation();
				// The size is saved only while the window is in normal state. VIEW_WINDOW_STATUS
				// is 0 bordered, 1 borderless, 2 maximized and 3 maximized borderless; the Shown
				// handler reads the same codes.
				if (WindowState == FormWindowState.Normal)
				{
					Config.setValue("VIEW_SIZE_WIDTH", Width);
					Config.setValue("VIEW_SIZE_HEIGHT", Height);
					if (FormBorderStyle == FormBorderStyle.None)
					{
						Config.setValue("VIEW_WINDOW_STATUS", 1);
					}
					else
					{
						Config.setValue("VIEW_WINDOW_STATUS", 0);
					}
				}
				else if (WindowState == FormWindowState.Maximized)
				{
					if (FormBorderStyle == FormBorderStyle.None)
					{
						Config.setValue("VIEW_WINDOW_STATUS", 3);
					}
					else
					{
						Config.setValue("VIEW_WINDOW_STATUS", 2);
					}
				}
			}
		}

		private void ViewForm_Shown(object sender, EventArgs e)
		{
			// Location is applied again here and the saved window state is restored, before the
			// page list is loaded.
			Location = new Point(Config.getInt("VIEW_LOCATION_X"), Config.getInt("VIEW_LOCATION_Y"));
			switch (Config.getInt("VIEW_WINDOW_STATUS"))
			{
			case 1:
				FormBorderStyle = FormBorderStyle.None;
				break;
			case 2:
				WindowState = FormWindowState.Maximized;
				break;
			case 3:
				WindowState = FormWindowState.Maximized;
				FormBorderStyle = FormBorderStyle.None;
				break;
			}
			imgList = ImageUtil.getImageList(Record.currentView, loadDir);
			if (imgList == null)
			{
				// With no page list, the title shows zero pages and every page turn does nothing.
				Text = "[0/0] " + Path.GetFileName(Record.currentView);
				return;
			}
			// The last match wins. If initPath is not listed, the index stays 0.
			for (int i = 0; i < imgList.Count; i++)
			{
				if (imgList[i].Equals(initPath))
				{
					currentIdx = i;
				}
			}
			string text = Path.GetFileName(Record.currentView);
			if (ImageUtil.isPackageFile(Record.currentView))
			{
				text = text.Substring(0, text.LastIndexOf('.'));
			}
			Text = "[" + (currentIdx + 1) + "/" + imgList.Count + "] " + text;
		}

		/// <summary>
		/// Runs every 10 ms while a forward slide runs, moving the box by 1/16 of the client size
		/// each tick; for example 50 pixels at width 800. Once the box is fully off screen the
		/// timer stops and the next page loads, with the same half-page rule as the immediate turn.
		/// Direction 0 slides right, 1 left and 2 up.
		/// </summary>
		private void timer_slide_next_Tick(object sender, EventArgs e)
		{
			// A press made during a slide must not later count as a gesture.
			isMouseDown = false;
			Point location = pictureBox1.Location;
			switch (Config.getInt("VIEW_DIRECTION"))
			{
			case 0:
				pictureBox1.Location = new Point(location.X + ClientRectangle.Width / 16, location.Y);
				if (pictureBox1.Location.X > ClientRectangle.Width)
				{
					timer_slide_next.Stop();
					timer_slide_next.Enabled = false;
					if (this.partRead != 1)
					{
						currentIdx++;
					}
					if (currentIdx < 0)
					{
						currentIdx = 0;
					}
					if (currentIdx > imgList.Count - 1)
					{
						currentIdx = imgList.Count - 1;
					}
					loadImage(imgList[currentIdx]);
				}
				break;
			case 1:
				pictureBox1.Location = new Point(location.X - ClientRectangle.Width / 16, location.Y);
				if (pictureBox1.Location.X + pictureBox1.Width < 0)
				{
					timer_slide_next.Stop();
					timer_slide_next.Enabled = false;
					if (this.partRead != 1)
					{
						currentIdx++;
					}
					if (currentIdx < 0)
					{
						currentIdx = 0;
					}
					if (currentIdx > imgList.Count - 1)
					{
						currentIdx = imgList.Count - 1;
					}
					loadImage(imgList[currentIdx]);
				}
				break;
			case 2:
				pictureBox1.Location = new Point(location.X, location.Y - ClientRectangle.Height / 16);
				if (pictureBox1.Location.Y + pictureBox1.Height < 0)
				{
					timer_slide_next.Stop();
					timer_slide_next.Enabled = false;
					if (this.partRead != 1)
					{
						currentIdx++;
					}
					if (currentIdx < 0)
					{
						currentIdx = 0;
					}
					if (currentIdx > imgList.Count - 1)
					{
						currentIdx = imgList.Count - 1;
					}
					loadImage(imgList[currentIdx]);
				}
				break;
			}
		}

		/// <summary>
		/// Mirror of the forward slide: it moves the opposite way, and at the end it steps back
		/// unless the second half of a split page is showing.
		/// </summary>
		private void timer_slide_prev_Tick(object sender, EventArgs e)
		{
			isMouseDown = false;
			Point location = pictureBox1.Location;
			switch (Config.getInt("VIEW_DIRECTION"))
			{
			case 0:
				pictureBox1.Location = new Point(location.X - ClientRectangle.Width / 16, location.Y);
				if (pictureBox1.Location.X + pictureBox1.Width < 0)
				{
					timer_slide_prev.Stop();
					timer_slide_prev.Enabled = false;
					if (this.partRead != 0)
					{
						currentIdx--;
					}
					if (currentIdx < 0)
					{
						currentIdx = 0;
					}
					if (currentIdx > imgList.Count - 1)
					{
						currentIdx = imgList.Count - 1;
					}
					loadImage(imgList[currentIdx]);
				}
				break;
			case 1:
				pictureBox1.Location = new Point(location.X + ClientRectangle.Width / 16, location.Y);
				if (pictureBox1.Location.X > ClientRectangle.Width)
				{
					timer_slide_prev.Stop();
					timer_slide_prev.Enabled = false;
					if (this.partRead != 0)
					{
						currentIdx--;
					}
					if (currentIdx < 0)
					{
						currentIdx = 0;
					}
					if (currentIdx > imgList.Count - 1)
					{
						currentIdx = imgList.Count - 1;
					}
					loadImage(imgList[currentIdx]);
				}
				break;
			case 2:
				pictureBox1.Location = new Point(location.X, location.Y + ClientRectangle.Height / 16);
				if (pictureBox1.Location.Y > ClientRectangle.Height)
				{
					timer_slide_prev.Stop();
					timer_slide_prev.Enabled = false;
					if (this.partRead != 0)
					{
						currentIdx--;
					}
					if (currentIdx < 0)
					{
						currentIdx = 0;
					}
					if (currentIdx > imgList.Count - 1)
					{
						currentIdx = imgList.Count - 1;
					}
					loadImage(imgList[currentIdx]);
				}
				break;
			}
		}

		private void pictureBox1_MouseEnter(object sender, EventArgs e)
		{
			// Crossing between the box and the form ends any pending press. An unmoved pointer
			// counts as a click at (1, 1).
			MouseGestures(new Point(1, 1));
		}

		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			MouseGestures(new Point(1, 1));
		}

		private void ViewForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Location and progress are saved before the shelf check. Without a shelf the program
			// exits, unless another book replaces this viewer, and the saves below are skipped.
			Config.setValue("VIEW_LOCATION_X", Location.X);
			Config.setValue("VIEW_LOCATION_Y", Location.Y);
			BookInfo bookInfo = findBookInfo();
			if (bookInfo != null)
			{
				// The index is saved as the book's progress. If SHELF_COVER_CURRENTPIC is set, the
				// image shown, which may be a half page, becomes the cover.
				bookInfo.setProgress(currentIdx);
				if (Config.getBool("SHELF_COVER_CURRENTPIC"))
				{
					bookInfo.setCover(pictureBox1.BackgroundImage);
				}
			}
			if (ShelfForm.instance == null)
			{
				if (!replaced)
				{
					Program.Exit();
				}
				return;
			}
			Record.currentView = null;
			Record.currentPwd = "";
			Config.saveCfg();
			Record.save();
		}

		private void ViewForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys are ignored while a slide runs.
			if (!timer_slide_next.Enabled && !timer_slide_prev.Enabled)
			{
				switch (e.KeyCode)
				{
				case Keys.Escape:
					Close();
					break;
				case Keys.Next:
					nextPage();
					break;
				case Keys.Prior:
					lastPage();
					break;
				// Arrows move the box by VIEW_KEYMOVE_STEP, in the opposite way when
				// VIEW_KEYMOVE_OPPO is set. The edge test uses flags from before this press, so a
				// turn happens only if the edge was already reached when the key went down.
				case Keys.Up:
					if (Config.getBool("VIEW_KEYMOVE_OPPO"))
					{
						pictureBox1.Location = clampImageLocation(new Point(pictureBox1.Location.X, pictureBox1.Location.Y - Config.getInt("VIEW_KEYMOVE_STEP")));
						if (isOnBound == 4 || isOnBound == 5 || isOnBound == 6 || isOnBound == 7 || isOnBound == 12 || isOnBound == 13 || isOnBound == 14 || isOnBound == 15)
						{
							onBound(2, isByMouse: false);
						}
					}
					else
					{
						pictureBox1.Location = clampImageLocation(new Point(pictureBox1.Location.X, pictureBox1.Location.Y + Config.getInt("VIEW_KEYMOVE_STEP")));
						if (isOnBound == 1 || isOnBound == 3 || isOnBound == 5 || isOnBound == 7 || isOnBound == 9 || isOnBound == 11 || isOnBound == 13 || isOnBound == 15)
						{
							onBound(0, isByMouse: false);
						}
					}
					break;
				case Keys.Down:
					if (Config.getBool("VIEW_KEYMOVE_OPPO"))
					{
						pictureBox1.Location = clampImageLocation(new Point(pictureBox1.Location.X, pictureBox1.Location.Y + Config.getInt("VIEW_KEYMOVE_STEP")));
						if (isOnBound == 1 || isOnBound == 3 || isOnBound == 5 || isOnBound == 7 || isOnBound == 9 || isOnBound == 11 || isOnBound == 13 || isOnBound == 15)
						{
							onBound(0, isByMouse: false);
						}
					}
					else
					{
						pictureBox1.Location = clampImageLocation(new Point(pictureBox1.Location.X, pictureBox1.Location.Y - Config.getInt("VIEW_KEYMOVE_STEP")));
						if (isOnBound == 4 || isOnBound == 5 || isOnBound == 6 || isOnBound == 7 || isOnBound == 12 || isOnBound == 13 || isOnBound == 14 || isOnBound == 15)
						{
							onBound(2, isByMouse: false);
						}
					}
					break;
				case Keys.Left:
					if (Config.getBool("VIEW_KEYMOVE_OPPO"))
					{
						pictureBox1.Location = clampImageLocation(new Point(pictureBox1.Location.X - Config.getInt("VIEW_KEYMOVE_STEP"), pictureBox1.Location.Y));
						if (isOnBound == 2 || isOnBound == 3 || isOnBound == 6 || isOnBound == 7 || isOnBound == 10 || isOnBound == 11 || isOnBound == 14 || isOnBound == 15)
						{
							onBound(1, isByMouse: false);
						}
					}
					else
					{
						pictureBox1.Location = clampImageLocation(new Point(pictureBox1.Location.X + Config.getInt("VIEW_KEYMOVE_STEP"), pictureBox1.Location.Y));
						if (isOnBound >= 8 && isOnBound <= 15)
						{
							onBound(3, isByMouse: false);
						}
					}
					break;
				case Keys.Right:
					if (Config.getBool("VIEW_KEYMOVE_OPPO"))
					{
						pictureBox1.Location = clampImageLocation(new Point(pictureBox1.Location.X + Config.getInt("VIEW_KEYMOVE_STEP"), pictureBox1.Location.Y));
						if (isOnBound >= 8 && isOnBound <= 15)
						{
							onBound(3, isByMouse: false);
						}
					}
					else
					{
						pictureBox1.Location = clampImageLocation(new Point(pictureBox1.Location.X - Config.getInt("VIEW_KEYMOVE_STEP"), pictureBox1.Location.Y));
						if (isOnBound == 2 || isOnBound == 3 || isOnBound == 6 || isOnBound == 7 || isOnBound == 10 || isOnBound == 11 || isOnBound == 14 || isOnBound == 15)
						{
							onBound(1, isByMouse: false);
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Refreshes the edge flags after each arrow key is released, ready for the next press.
		/// Space runs VIEW_BLANK_FUNCTION: 0 next page, 1 zoom, 2 shelf, 3 exit.
		/// </summary>
		private void ViewForm_KeyUp(object sender, KeyEventArgs e)
		{
			if (timer_slide_next.Enabled || timer_slide_prev.Enabled)
			{
				return;
			}
			switch (e.KeyCode)
			{
			case Keys.Up:
				checkBound();
				break;
			case Keys.Down:
				checkBound();
				break;
			case Keys.Left:
				checkBound();
				break;
			case Keys.Right:
				checkBound();
				break;
			case Keys.Space:
				switch (Config.getInt("VIEW_BLANK_FUNCTION"))
				{
				case 0:
					nextPage();
					break;
				case 1:
					zoomIn();
					break;
				case 2:
					returnShelf();
					break;
				case 3:
					Program.Exit();
					break;
				}
				break;
			}
		}

		private void ToolStripMenuItem_ReturnShelf_Click(object sender, EventArgs e)
		{
			returnShelf();
		}

		private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Double-clicks act only when VIEW_CLICK_FUNCTION is 4, the one value for which a
			// single click does nothing.
			if (e.Button != MouseButtons.Left || Config.getInt("VIEW_CLICK_FUNCTION") != 4)
			{
				return;
			}
			isMouseDown = false;
			switch (Config.getInt("VIEW_DCLICK_FUNCTION"))
			{
			case 0:
				zoomIn();
				break;
			case 1:
				switch (Config.getInt("VIEW_DIRECTION"))
				{
				case 0:
					if (e.X + pictureBox1.Location.X < ClientRectangle.Width / 2)
					{
						nextPage();
					}
					else
					{
						lastPage();
					}
					break;
				case 1:
					if (e.X + pictureBox1.Location.X < ClientRectangle.Width / 2)
					{
						lastPage();
					}
					else
					{
						nextPage();
					}
					break;
				case 2:
					if (e.Y + pictureBox1.Location.Y < ClientRectangle.Height / 2)
					{
						lastPage();
					}
					else
					{
						nextPage();
					}
					break;
				}
				break;
			case 2:
				returnShelf();
				break;
			case 3:
				Program.Exit();
				break;
			}
		}

		private void ViewForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Same as the box press, for presses on the form area around the image. Here the
				// coordinates are already those of the form.
				mouseDownPoint = new Point(e.X, e.Y);
				mouseStartPoint = Control.MousePosition;
				isMouseDown = true;
				checkBound();
			}
		}

		private void ViewForm_MouseEnter(object sender, EventArgs e)
		{
			MouseGestures(new Point(1, 1));
		}

		private void ViewForm_MouseLeave(object sender, EventArgs e)
		{
			MouseGestures(new Point(1, 1));
		}

		private void ViewForm_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				MouseGestures(e.Location);
			}
			else if (e.Button == MouseButtons.Right)
			{
				contextMenuStrip1.Show(Control.MousePosition);
			}
		}

		private void ToolStripMenuItem_goto_Click(object sender, EventArgs e)
		{
			// Without pages there is nothing to go to.
			if (imgList == null || imgList.Count == 0)
			{
				return;
			}
			// Lowered so that currentIdx + 2 passes the 1-based current page to the dialog.
			currentIdx--;
			GotoPageForm gotoPageForm = new GotoPageForm(currentIdx + 2, imgList.Count);
			gotoPageForm.ShowDialog();
			// Sets the index one before the chosen page, held within -1 to Count - 2, and the
			// nextPage call below moves it forward one. Example: with 10 pages, choosing 4 sets 2
			// and opens index 3; choosing 15 is held at 8 and opens index 9.
			currentIdx = gotoPageForm.pageIdx - 2;
			if (currentIdx > imgList.Count - 2)
			{
				currentIdx = imgList.Count - 2;
			}
			if (currentIdx < -1)
			{
				currentIdx = -1;
			}
			// The chosen page opens at its first half, so nextPage moves on even from the first
			// half of a split page.
			partRead = -1;
			nextPage();
		}

		private void ViewForm_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Link;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void ViewForm_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first dropped path opens, in a new viewer that replaces this one.
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (files != null && files.Length > 0)
			{
				showInstance(files[0]);
			}
		}

		private void ToolStripMenuItem_ascover_Click(object sender, EventArgs e)
		{
			BookInfo bookInfo = findBookInfo();
			if (bookInfo != null)
			{
				// The image shown, which may be a half page, becomes the book's cover.
				bookInfo.setCover(pictureBox1.BackgroundImage);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and wires every handler: two 10 ms slide timers, a context menu
		/// with three items, a picture box that starts on the placeholder with Stretch layout, and
		/// a form that accepts dropped files and takes its start position from code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalManga.ViewForm));
			this.timer_slide_next = new System.Windows.Forms.Timer(this.components);
			this.timer_slide_prev = new System.Windows.Forms.Timer(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem_gotoPage = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_ReturnShelf = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ToolStripMenuItem_ascover = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// timer_slide_next
			// 
			this.timer_slide_next.Interval = 10;
			this.timer_slide_next.Tick += new System.EventHandler(this.timer_slide_next_Tick);
			// 
			// timer_slide_prev
			// 
			this.timer_slide_prev.Interval = 10;
			this.timer_slide_prev.Tick += new System.EventHandler(this.timer_slide_prev_Tick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ascover,
            this.ToolStripMenuItem_gotoPage,
            this.ToolStripMenuItem_ReturnShelf});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
			// 
			// ToolStripMenuItem_gotoPage
			// 
			this.ToolStripMenuItem_gotoPage.Name = "ToolStripMenuItem_gotoPage";
			this.ToolStripMenuItem_gotoPage.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_gotoPage.Text = "按页数跳转";
			this.ToolStripMenuItem_gotoPage.Click += new System.EventHandler(this.ToolStripMenuItem_goto_Click);
			// 
			// ToolStripMenuItem_ReturnShelf
			// 
			this.ToolStripMenuItem_ReturnShelf.Name = "ToolStripMenuItem_ReturnShelf";
			this.ToolStripMenuItem_ReturnShelf.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_ReturnShelf.Text = "返回书架";
			this.ToolStripMenuItem_ReturnShelf.Click += new System.EventHandler(this.ToolStripMenuItem_ReturnShelf_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = LocalManga.Properties.Resources.noimg;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Location = new System.Drawing.Point(42, 31);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(300, 300);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
			this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// ToolStripMenuItem_ascover
			// 
			this.ToolStripMenuItem_ascover.Name = "ToolStripMenuItem_ascover";
			this.ToolStripMenuItem_ascover.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_ascover.Text = "设为封面";
			this.ToolStripMenuItem_ascover.Click += new System.EventHandler(this.ToolStripMenuItem_ascover_Click);
			// 
			// ViewForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 362);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(350, 350);
			this.Name = "ViewForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewForm_FormClosing);
			this.Shown += new System.EventHandler(this.ViewForm_Shown);
			this.SizeChanged += new System.EventHandler(this.ViewForm_SizeChanged);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ViewForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ViewForm_DragEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewForm_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ViewForm_KeyUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewForm_MouseDown);
			this.MouseEnter += new System.EventHandler(this.ViewForm_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.ViewForm_MouseLeave);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewForm_MouseUp);
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
