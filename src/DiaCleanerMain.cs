/*
 * Main window of a photo-cleaning tool: it lists every file in one folder, shows one image at a
 * time scaled into a picture box, and lets the user click spots on it. Each click records a small
 * outline square in display coordinates in ActualImage.cleanRect and crops a larger square from
 * the full-size bitmap into a Selection window. Paging, rereading and exiting always call
 * actualImage.saveChangedImage(doTrim) before moving on, with doTrim and trimPixels taken from the
 * trim box. At start the last path is read from an INI file in the working directory, and it is
 * written back on exit; a log file beside it is kept open for appending. Every user-facing text is
 * chosen by theLang from LangConstants.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
namespace DiaCleaner
{
	public class DiaCleanerMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Folder of the running executable, derived from the first command-line argument in the
		/// constructor.
		/// </summary>
		public static string instDir = "";
		public static string appFileName = "";
		public string actVersionDE = "Version 1.2 - 13. März 2020";
		public string actVersionEN = "Version 1.2 - March 13, 2020";
		/// <summary>
		/// Set by changeLangConstants from actVersionDE or actVersionEN and shown in the window
		/// title.
		/// </summary>
		public static string actVersion = "";
		/// <summary>
		/// The single form instance, assigned in the constructor; CreateImageURLArray and beenden
		/// reach the file list through it.
		/// </summary>
		public static DiaCleanerMain theDiaCleanerMain;
		/// <summary>
		/// Outline colour for the clean rectangles drawn by drawCleanedRectagles.
		/// </summary>
		public static System.Drawing.Pen redPen = new Pen(Color.Red);
		/// <summary>
		/// Working area of the primary screen, filled by DiaCleanerMain_Load.
		/// </summary>
		public static Rectangle thePrimayScreenRect;
		private System.Windows.Forms.MenuStrip theMenuStrip;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TextBox TBXMessages;
		private System.Windows.Forms.Button BTNExit;
		private System.Windows.Forms.Button BTNHideSelection;
		private System.Windows.Forms.Button BTNzurueck;
		private System.Windows.Forms.Button BTNvorwaerts;
		private System.Windows.Forms.TextBox TBXActualPath;
		private System.Windows.Forms.Label LBLImagePath;
		private System.Windows.Forms.Button BTNUndoAll;
		private System.DirectoryServices.DirectorySearcher directorySearcher1;
		private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dateiSuchenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dateipfadManuellEingebenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sicherungspfadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
		private System.Windows.Forms.PictureBox PBXImageBox;
		private System.Windows.Forms.ToolStripMenuItem logdateiAnzeigenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DiaClenaer_Hilfe;
		private System.Windows.Forms.ToolStripMenuItem logdateiLeerenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutDiaCleanerToolStripMenuItem;
		private System.Windows.Forms.Button BTNreread;
		private System.Windows.Forms.Label LBLBildgroesse;
		private System.Windows.Forms.TextBox TBXBIldgroesse;
		private System.Windows.Forms.ToolStripMenuItem spracheWechselnToolStripMenuItem;
		/// <summary>
		/// Either "DE" or "EN"; every text branch tests exactly these two, so any other value
		/// leaves texts empty.
		/// </summary>
		public string theLang;
		private Label LBLTrim;
		private TextBox TBXpix;
		private Label LBLpix;
		/// <summary>
		/// Null until a folder is loaded; the paging handlers compare actualImage.currentImgIndex
		/// against its Length.
		/// </summary>
		public string[] allImages = null;
		public int imgArrayLen = 0;
		public System.IO.StreamReader iniReader;
		public System.IO.StreamWriter iniWriter;
		public System.IO.StreamWriter logWriter;
		public System.IO.StreamReader logReader;
		public System.IO.FileStream iniFile = null;
		public System.IO.FileStream logFile = null;
		/// <summary>
		/// Path of the INI file in the working directory; it holds one line, the last image path.
		/// </summary>
		public string iniFileURL;
		public string logFileURL;
		public string iniString;
		public string logString;
		public string logFileContent;
		public string aMessage = "";
		/// <summary>
		/// Created in the constructor after DiaCleanerMain_Load and before the INI path is used,
		/// because dateiSuchen calls into it.
		/// </summary>
		public ActualImage actualImage = null;
		public static Bitmap actImage = null;
		/// <summary>
		/// Square cut from the full-size image around the last click and shown in the Selection
		/// window.
		/// </summary>
		public static Bitmap croppedImg = null;
		public string actualURL = "";
		public string lastProcessedURL = "";
		/// <summary>
		/// Fixed picture area of 1350 by 900 pixels; iWw and iHw copy its size to keep the
		/// selection window inside it.
		/// </summary>
		public static Rectangle orgImageBox;
		public static Rectangle adjImageBox = new Rectangle();
		public LogdateiAnzeige logWindow = null;
		public AboutDiaCleaner aboutDiaCleaner = null;
		public DiaCleanerHelp hilfeForm = null;
		public int actImgIndex = 0;
		public static Size mainWindowSize = new Size(0, 0);
		public static Size clientSize = new Size(0, 0);
		/// <summary>
		/// At most one selection window is kept; each handler disposes the old one before another
		/// appears.
		/// </summary>
		public Selection selectionFrame = null;
		/// <summary>
		/// Reset to 0 on every load, reread and page step.
		/// </summary>
		public int noPixelsChanged = 0;
		public int lastBackSlash;
		public string imagePath = "";
		/// <summary>
		/// The platform's directory separator, which is not a backslash on every system.
		/// </summary>
		public static string backSlash = System.IO.Path.DirectorySeparatorChar.ToString();
		public static string dQ = "\"";
		public static string lineFeed = Environment.NewLine;
		/// <summary>
		/// Four single-digit trim widths parsed from the trim box text "a;b;c;d" by
		/// AdjustImgTrinning.
		/// </summary>
		public static int[] trimPixels = new int[4];
		/// <summary>
		/// True only when at least one entry of trimPixels is above 0; passed to saveChangedImage
		/// on every save.
		/// </summary>
		public static bool doTrim = false;
		public int iWw = 0;
		public int iHw = 0;
		public Point ulSelWinCorner;
		public Point ulSelImgBoxCorner;
		public Point ulImgBoxCorner;
		public Point ulResImgCorner;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Signature used by SetText to re-run itself on the form's thread.
		/// </summary>
		public delegate void DelegateSetMessage(string actMessage);
		/// <summary>
		/// Builds the controls, applies the language, resets buttons and opens the log and INI
		/// files. Nothing is shown in the picture box unless the INI file names an image that still
		/// exists or the file dialog returns one.
		/// </summary>
		public DiaCleanerMain(string aLang)
		{
			theLang = aLang;
			InitializeComponent();
            appFileName = Environment.GetCommandLineArgs()[0];
            instDir = System.IO.Path.GetDirectoryName(appFileName);
			doTrim = false;
			if (theLang == "DE")
			{
				aMessage = LangConstants.startMsgDE;
			}
			if (theLang == "EN")
			{
				aMessage = LangConstants.startMsgEN;
			}
			// Called directly so the title and menu texts are set before the form first appears;
			// the Load event calls it again later.
			DiaCleanerMain_Load(this, null);
			theDiaCleanerMain = this;
			actualImage = new ActualImage();
			clientSize = this.ClientSize;
			this.ClientSize = clientSize;
			// The picture area is fixed here, while InitializeComponent places the picture box at
			// x 13 rather than 11.
			orgImageBox = new Rectangle(11, 89, 1350, 900);
			this.TBXActualPath.Text = "";
			// Paging, reset and reread stay disabled until a folder has been loaded.
			BTNvorwaerts.Enabled = false;
			BTNzurueck.Enabled = false;
			BTNUndoAll.Enabled = false;
			BTNExit.Enabled = true;
			BTNreread.Enabled = false;
			iWw = orgImageBox.Width;
			iHw = orgImageBox.Height;
			theDiaCleanerMain.TopLevel = true;
			theDiaCleanerMain.Visible = true;
			TBXMessages.Text = aMessage;
			// These handlers are attached by InitializeComponent; removing them means typing in
			// the path box does nothing until the manual-path menu item or a double click attaches
			// them again.
			this.TBXActualPath.TextChanged -= new System.EventHandler(this.TBXActualPath_TextChanged);
			this.TBXActualPath.Enter -= new System.EventHandler(this.TBXActualPath_Enter);
			this.TBXActualPath.MouseLeave -= new System.EventHandler(this.TBXActualPath_MouseLeave);
			try
			{
				// Opened with append set to true, so earlier sessions stay in the log.
				logFileURL = System.Environment.CurrentDirectory + backSlash + "DiaCleanerLOG.txt";
				logWriter = new StreamWriter(logFileURL, true);
				logWriter.WriteLine(System.DateTime.Now.ToString() + " DiaCleaner gestarted");
				logWriter.Flush();
				iniFileURL = System.Environment.CurrentDirectory + backSlash + "DiaCleanerINI.txt";
				iniReader = new StreamReader(iniFileURL);
				// The whole file is read; beenden writes it with WriteLine, so a valid entry ends
				// in a line break.
				actualURL = iniReader.ReadToEnd();
				iniReader.Close();
				// Content without a trailing line break, including an empty file, skips loading
				// and leaves the picture box empty.
				if (actualURL.EndsWith(lineFeed))
				{
					actualURL.Replace(lineFeed, "");
					// Trim strips the trailing line break, for example "C:\Dias\a.jpg\r\n" becomes
					// "C:\Dias\a.jpg".
					actualURL = actualURL.Trim();
					// A stored path whose file is gone is cleared in the INI file, and the empty
					// path makes dateiSuchen open the file dialog.
					if (System.IO.File.Exists(actualURL) == false)
					{
						actualURL = "";
						this.imagePath = "";
						iniWriter = new StreamWriter(iniFileURL);
						iniWriter.WriteLine("");
						iniWriter.Close();
					}
					dateiSuchen(actualURL);
				}
			}

			catch (Exception)
			{
                String t = "";
                if (theLang == "DE")
                {
                    t = LangConstants.ex1DE;
                }
                if (theLang == "EN")
                {
                    t = LangConstants.ex1EN;
                }
                Console.WriteLine(t);
            }
            // The trim box starts at all zeros, matching doTrim being false.
            TBXpix.Text = "0;0;0;0";
            BTNExit.Select();
		}
		private void DiaCleanerMain_Load(object sender, EventArgs e)
		{
			thePrimayScreenRect = Screen.PrimaryScreen.WorkingArea;
			changeLangConstants();
		}
		/// <summary>
		/// Sets the window title and the text of each menu item, label and button from
		/// LangConstants for theLang. Runs at start and again after each language switch.
		/// </summary>
		private void changeLangConstants()
		{
			if (theLang == "DE")
			{
				actVersion = actVersionDE;
			}
			if (theLang == "EN")
			{
				actVersion = actVersionEN;
			}
			this.Text = "DiaCleaner - " + actVersion;
			String aText = "";
			if (theLang == "DE")
			{
				aText = LangConstants.fileMITDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.fileMITEN;
			}
			dateiToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.switchLanMITDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.switchLanMITEN;
			}
			spracheWechselnToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.searchfileMITDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.searchfileMITEN;
			}
			dateiSuchenToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.manualPathMITDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.manualPathMITEN;
			}
			dateipfadManuellEingebenToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.savePathMITDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.savePathMITEN;
			}
			sicherungspfadToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.showLogFileDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.showLogFileEN;
			}
			logdateiAnzeigenToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.clearLogFileDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.clearLogFileEN;
			}
			logdateiLeerenToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.endAppDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.endAppEN;
			}
			beendenToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.helpMITDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.helpMITEN;
			}
			hilfeToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.cleanHelpMITDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.cleanHelpMITEN;
			}
			DiaClenaer_Hilfe.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.aboutHelpMITDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.aboutHelpMITEN;
			}
			aboutDiaCleanerToolStripMenuItem.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.imgPathLBLDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.imgPathLBLEN;
			}
			LBLImagePath.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.imgSizeLBLDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.imgSizeLBLEN;
			}
			LBLBildgroesse.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.rereadBTNDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.rereadBTNEN;
			}
			BTNreread.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.resetBTNDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.resetBTNEN;
			}
			BTNUndoAll.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.backBTNDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.backBTNEN;
			}
			BTNzurueck.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.advanceBTNDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.advanceBTNEN;
			}
			BTNvorwaerts.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.endAppDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.endAppEN;
			}
			BTNExit.Text = aText;
			aText = "";
			//
			if (theLang == "DE")
			{
				aText = LangConstants.hideSelBTNDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.hideSelBTNEN;
			}
			BTNHideSelection.Text = aText;
		}
		private void DiaCleanerMain_SizeChanged( object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Messages from other threads must come through here instead of writing TBXMessages.Text
		/// directly.
		/// </summary>
		public void SetText(string actMessage)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (InvokeRequired)
			{
				this.Invoke(new DelegateSetMessage(SetText), new object[] { actMessage });
				return;
			}

			// This is executed in the Form's thread.
			// It is safe to access the form controls.

			TBXMessages.Text = actMessage;
		}
		/// <summary>
		/// Lists every file in the folder of the given path, whatever its type, and resets the
		/// clean-rectangle counter to -1, meaning no rectangles yet. The path must contain the
		/// directory separator, or Substring throws. The names are sorted, so that paging goes in
		/// name order on every platform.
		/// </summary>
		public void CreateImageURLArray(string actualURL)
		{
			int lastBackSlash = actualURL.LastIndexOf(backSlash);
			imagePath = actualURL.Substring(0,lastBackSlash);
			allImages = System.IO.Directory.GetFiles(imagePath);
			Array.Sort(allImages, StringComparer.OrdinalIgnoreCase);
			imgArrayLen = theDiaCleanerMain.allImages.Length;
			ActualImage.nrCleanrects = -1;
		}
		public int GetNoPixelsChanged()
		{
			return noPixelsChanged;
 		}
		public void SetNoPixelsChanged(int aNumber)
		{
			noPixelsChanged = aNumber;
		}
		/// <summary>
		/// An empty path makes dateiSuchen open the file dialog.
		/// </summary>
		private void dateiSuchenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			dateiSuchenToolStripMenuItem.Select();
			actualURL = "";
			dateiSuchen(actualURL);
		}
		/// <summary>
		/// Loads the folder of the given image, or of one picked in a dialog when the path is
		/// blank, then shows that image. Returns true only when the dialog was cancelled.
		/// </summary>
		private bool dateiSuchen(string actualURL)
		{
			bool lTreat = false;
			if (actualURL.Trim().Length < 1)
			{
				actualURL = findImageFile();
				// findImageFile returns "noURL" on cancel, which is turned back into an empty path
				// here.
				if (actualURL == "noURL")
				{
					actualURL = "";
					lTreat = true;
				}
				else
				{
					try
					{
						// The picked path is stored right away, so a later start can resume from
						// it; a write failure is ignored.
						iniWriter = new StreamWriter(iniFileURL);
						iniWriter.WriteLine(actualURL);
						iniWriter.Close();
					}
					catch (Exception)
					{
					}

				}

			}
			else
			{
				lastBackSlash = actualURL.LastIndexOf(backSlash);
				// imagePath keeps the trailing separator, for example "C:\Dias\a.jpg" gives
				// "C:\Dias\".
				imagePath = actualURL.Substring(0, lastBackSlash + 1);
			}
			// An empty path clears imagePath, so the loading block below is skipped.
			if (actualURL.Length < 1)
			{
				aMessage = "";
				if (theLang == "DE")
				{
					aMessage = LangConstants.noStartImgDE;
				}
				if (theLang == "EN")
				{
					aMessage = LangConstants.noStartImgEN;
				}
				imagePath = "";
				SetText(aMessage);
			}
			else
			{
				aMessage = "";
                lastBackSlash = actualURL.LastIndexOf(backSlash);
				imagePath = actualURL.Substring(0, lastBackSlash + 1);

            }

            if (imagePath.Length > 0)
			{
				aMessage = "";
				if (theLang == "DE")
				{
					aMessage = LangConstants.startImgDE;
				}
				if (theLang == "EN")
				{
					aMessage = LangConstants.startImgEN;
				}
				aMessage = aMessage + actualURL;
                TBXActualPath.Text = imagePath;
				// CreateImageURLArray cuts at the last separator again, so "C:\Dias\" lists the
				// folder "C:\Dias".
				CreateImageURLArray(imagePath);
				PBXImageBox.Select();
				SetNoPixelsChanged(0);
				actImgIndex = 0;
				SetText(aMessage);
                // SetIndexFirstImage replaces the 0 set above with the chosen file's position in
                // allImages.
                actImgIndex = actualImage.SetIndexFirstImage(actualURL);
				actImage = actualImage.getCurrentImage(actImgIndex);
				drawResized();
				BTNvorwaerts.Enabled = true;
				BTNzurueck.Enabled = true;
				BTNUndoAll.Enabled = true;
			}
			return lTreat;
		}
		/// <summary>
		/// Shows an open-file dialog and returns the picked path, or "noURL" on cancel. It also
		/// sets the field actualURL, while dateiSuchen works on its parameter of the same name.
		/// </summary>
		private string findImageFile()
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			string aTitel = "";
			if (theLang == "DE")
			{
				aTitel = LangConstants.fileDlgTitelDE;
			}
			if (theLang == "EN")
			{
				aTitel = LangConstants.fileDlgTitelEN;
			}
			openFileDialog1.Title = aTitel;
			DialogResult result = openFileDialog1.ShowDialog();
			actualURL = "";
			this.imagePath = "";
			if (result == DialogResult.OK)
			{
				actualURL = openFileDialog1.FileName;
				lastBackSlash = actualURL.LastIndexOf(backSlash);
				this.imagePath = actualURL.Substring(0, lastBackSlash + 1);
				BTNvorwaerts.Enabled = true;
				BTNzurueck.Enabled = true;
			}
			else
			{
				actualURL = "noURL";
				this.imagePath = "";
			}
			openFileDialog1.Dispose();
			return actualURL;
		}
		/// <summary>
		/// Each of the three exit routes passes its own text to beenden, so the log records how the
		/// program ended.
		/// </summary>
		private void beendenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			String menuBeenden = "";
			if (theLang == "DE")
			{
				menuBeenden = LangConstants.menuItemDE;
			}
			if (theLang == "EN")
			{
				menuBeenden = LangConstants.menuItemEN;
			}
			beenden(menuBeenden);
		}

		/// <summary>
		/// Attaches MouseLeave again, whose handler has an empty body.
		/// </summary>
		private void TBXActualPath_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TBXActualPath.MouseLeave += new System.EventHandler(this.TBXActualPath_MouseLeave);
		}

		/// <summary>
		/// Shows the manual-path hint and attaches Enter; entering the box then attaches
		/// TextChanged, so typed text reaches imagePath only after this menu item.
		/// </summary>
		private void pfadToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			String mdPath = "";
			if (theLang == "DE")
			{
				mdPath = LangConstants.manualPathDE;
			}
			if (theLang == "EN")
			{
				mdPath = LangConstants.manualPathEN;
			}
			TBXMessages.Text = mdPath;
			TBXActualPath.Enter += new System.EventHandler(this.TBXActualPath_Enter);
		}

		private void DiaCleanerMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			String menuBeenden = "";
			if (theLang == "DE")
			{
				menuBeenden = LangConstants.winXbtnDE;
			}
			if (theLang == "EN")
			{
				menuBeenden = LangConstants.winXbtnEN;
			}
			beenden(menuBeenden);
		}

		private void BTNExit_Click(object sender, System.EventArgs e)
		{
			String menuBeenden = "";
			if (theLang == "DE")
			{
				menuBeenden = LangConstants.exitBtnDE;
			}
			if (theLang == "EN")
			{
				menuBeenden = LangConstants.exitBtnEN;
			}
			beenden(menuBeenden);
		}
		/// <summary>
		/// Ends the session in a fixed order: save pending changes, write the INI entry, release
		/// the image, write the final log line, close helper windows, then dispose the form. Any
		/// exception in the middle is swallowed, so Dispose still runs.
		/// </summary>
		private void beenden(String aMsg)
		{
			aMessage = actualImage.saveChangedImage(doTrim);
			SetText(aMessage);
			try
			{
				// Paging past either end leaves currentImgIndex at -1 or allImages.Length while the
				// image at that end stays on screen, so the index is kept within the list. With no
				// folder loaded the INI file is left as it is.
				if (theDiaCleanerMain.allImages != null && theDiaCleanerMain.allImages.Length > 0)
				{
					// With five files and currentImgIndex 5, Min(5, 4) gives allImages[4]; with
					// -1, Max(0, -1) gives allImages[0].
					lastProcessedURL = theDiaCleanerMain.allImages[Math.Max(0, Math.Min(actualImage.currentImgIndex, theDiaCleanerMain.allImages.Length - 1))];
					iniWriter = new StreamWriter(iniFileURL);
					iniWriter.WriteLine(lastProcessedURL);
					iniWriter.Flush();
					iniWriter.Close();
				}
				// An open selection window causes a second save before the image is released.
				if (selectionFrame != null)
				{
					aMessage = actualImage.saveChangedImage(doTrim);
					SetText(aMessage);
				}
				if (actualImage != null)
				{
					actualImage.ActualImageDispose();
					selectionFrame = null;
				}
				String pm = "";
				if (theLang == "DE")
				{
					pm = LangConstants.pgmEndDE;
				}
				if (theLang == "EN")
				{
					pm = LangConstants.pgmEndEN;
				}
				String cf = "";
				if (theLang == "DE")
				{
					cf = LangConstants.conFinDE;
				}
				if (theLang == "EN")
				{
					cf = LangConstants.conFinEN;
				}
				// Log line format is timestamp, end text, exit route, closing text.
				logWriter.WriteLine(System.DateTime.Now.ToString() + pm + aMsg + cf);
				logWriter.Flush();
				logWriter.Close();
				if (aboutDiaCleaner != null)
				{
					aboutDiaCleaner.beenden();
					aboutDiaCleaner = null;
				}
				if (logWindow != null)
				{
					logWindow.Dispose();
					logWindow = null;
				}
				if (hilfeForm != null)
				{
					hilfeForm.beenden();
					hilfeForm = null;
				}
			}
			catch (Exception)
			{
			}
			Dispose();
		}

		/// <summary>
		/// Attaches TextChanged only now, so text set by code before this, such as by dateiSuchen,
		/// does not change imagePath.
		/// </summary>
		private void TBXActualPath_Enter(object sender, System.EventArgs e)
		{
			TBXActualPath.TextChanged += new System.EventHandler(this.TBXActualPath_TextChanged);
			TBXActualPath.Select();
		}

		/// <summary>
		/// Pressing Enter, seen as a carriage return, applies the typed path.
		/// </summary>
		private void TBXActualPath_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				textEntered();
			}
		}

		/// <summary>
		/// Keeps imagePath in step with the box while the handler is attached.
		/// </summary>
		private void TBXActualPath_TextChanged(object sender, System.EventArgs e)
		{
			imagePath = TBXActualPath.Text.Trim();
		}

		private void TBXActualPath_MouseLeave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs when Enter is pressed in the path box. It detaches the typing handlers again, and
		/// for a path longer than one character whose folder exists rebuilds the file list. The
		/// path may name a file or the folder itself; a name without a folder is taken from the
		/// working directory. No image is loaded at this point; that happens only when the user
		/// pages to one.
		/// </summary>
		private void textEntered()
		{
			{
				TBXActualPath.MouseLeave -= new System.EventHandler(this.TBXActualPath_MouseLeave);
			}
			this.TBXActualPath.TextChanged -= new System.EventHandler(this.TBXActualPath_TextChanged);
			TBXActualPath.Enter -= new System.EventHandler(this.TBXActualPath_Enter);
			if (imagePath.Length > 1)
			{
				imagePath = System.IO.Path.GetFullPath(imagePath);
				// A folder path gets a trailing separator so that GetDirectoryName returns the
				// folder itself; "C:\Dias" becomes "C:\Dias\", whose directory name is "C:\Dias"
				// and not "C:\".
				if (System.IO.Directory.Exists(imagePath) && !imagePath.EndsWith(backSlash))
				{
					imagePath = imagePath + backSlash;
				}
			}
			if (imagePath.Length > 1 && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(imagePath)))
			{
				BTNvorwaerts.Enabled = true;
				BTNzurueck.Enabled = true;
				// For a typed file path such as "C:\Dias\a.jpg" the list is built from "C:\Dias".
				CreateImageURLArray(imagePath);
				PBXImageBox.Select();
				SetNoPixelsChanged(0);
				actImgIndex = 0;
				String aText = "";
				if (theLang == "DE")
				{
					aText = LangConstants.manPathDE;
				}
				if (theLang == "EN")
				{
					aText = LangConstants.manPathEN;
				}
				TBXMessages.Text = aText + imagePath;
			}
			else
			{
				BTNvorwaerts.Enabled = false;
				BTNzurueck.Enabled = false;
			}
			PBXImageBox.Select();
		}
		/// <summary>
		/// Bound to BTNreread, which is enabled only after the click limit is hit. It saves pending
		/// changes, reloads the image at actImgIndex, and reports the position the same way as
		/// folgendesBild_Click.
		/// </summary>
		private void BTNSave_Click(object sender, System.EventArgs e)
		{
			BTNreread.Enabled = false;
			PBXImageBox.Select();
			TBXMessages.Text = "";
			if (selectionFrame != null)
			{
				selectionFrame.Dispose();
			}
			aMessage = actualImage.saveChangedImage(doTrim);
			SetNoPixelsChanged(0);
			actImage = actualImage.getCurrentImage(actImgIndex);
			BTNvorwaerts.Enabled = true;
			// An index at or past the end gets the invalid-image text and no redraw, so the image
			// on screen stays.
			if (actualImage.currentImgIndex >= theDiaCleanerMain.allImages.Length)
			{
				String aText = "";
				if (theLang == "DE")
				{
					aText = LangConstants.invImgDE;
				}
				if (theLang == "EN")
				{
					aText = LangConstants.invImgEN;
				}
				aMessage = aText + aMessage;
			}
			else
			{
				if (actualImage.currentImgIndex == theDiaCleanerMain.allImages.Length - 1)
				{
					String aText = "";
					if (theLang == "DE")
					{
						aText = LangConstants.lastImgDE;
					}
					if (theLang == "EN")
					{
						aText = LangConstants.lastImgEN;
					}
					aMessage = aText + aMessage;
				}
				else
				{
					String aText = "";
					if (theLang == "DE")
					{
						aText = LangConstants.newImgDE;
					}
					if (theLang == "EN")
					{
						aText = LangConstants.newImgEN;
					}
					aMessage = aText + actualImage.actImageName + " !  " + aMessage;
				}
				drawResized();
			}
			SetText(aMessage);
			aMessage = "";
		}
		/// <summary>
		/// Saves the current image, then loads the next one. The button is off during the step and
		/// on again afterwards.
		/// </summary>
		public void folgendesBild_Click(object sender, System.EventArgs e)
		{
			PBXImageBox.Select();
			TBXMessages.Text = "";
			BTNvorwaerts.Enabled = false;
			if (selectionFrame != null)
			{
				selectionFrame.Dispose();
			}
			// Saving comes before getFollowingImage, so changes are written for the image they
			// were made on.
			aMessage = actualImage.saveChangedImage(doTrim);
			SetNoPixelsChanged(0);
			actImage = actualImage.getFollowingImage();
			BTNvorwaerts.Enabled = true;
			// Past the last file currentImgIndex equals allImages.Length; the last image stays
			// visible and only the message changes.
			if (actualImage.currentImgIndex >= theDiaCleanerMain.allImages.Length)
			{
				String aText = "";
				if (theLang == "DE")
				{
					aText = LangConstants.invImgDE;
				}
				if (theLang == "EN")
				{
					aText = LangConstants.invImgEN;
				}
				aMessage = aText + aMessage;
			}
			else
			{
				// At the last file the end text replaces the image name in the message.
				if (actualImage.currentImgIndex == theDiaCleanerMain.allImages.Length - 1)
				{
					String aText = "";
					if (theLang == "DE")
					{
						aText = LangConstants.lastImgDE;
					}
					if (theLang == "EN")
					{
						aText = LangConstants.lastImgEN;
					}
					aMessage = aText + aMessage;
				}
				else
				{
					String aText = "";
					if (theLang == "DE")
					{
						aText = LangConstants.newImgDE;
					}
					if (theLang == "EN")
					{
						aText = LangConstants.newImgEN;
					}
					aMessage = aText + actualImage.actImageName + " !  " + aMessage;
				}
				drawResized();
			}
			SetText(aMessage);
			aMessage = "";
		}

		/// <summary>
		/// Mirror of folgendesBild_Click for paging backwards; before the first file the index
		/// becomes -1 and the handler returns without redrawing.
		/// </summary>
		public void vorigesBild_Click(object sender, System.EventArgs e)
		{
			PBXImageBox.Select();
			TBXMessages.Text = "";
			BTNzurueck.Enabled = false;
			SetNoPixelsChanged(0);
			if (selectionFrame != null)
			{
				selectionFrame.Dispose();
			}
			aMessage = actualImage.saveChangedImage(doTrim);
			// The save result is shown here, then replaced by the position text below.
			SetText(aMessage);
			actImage = actualImage.getPreviousImage();
			SetNoPixelsChanged(0);
			BTNzurueck.Enabled = true;
			if (actualImage.currentImgIndex < 0)
			{
				String aText = "";
				if (theLang == "DE")
				{
					aText = LangConstants.invImgDE;
				}
				if (theLang == "EN")
				{
					aText = LangConstants.invImgEN;
				}
				TBXMessages.Text = aText;
				return;
			}
			else
			{
				// At index 0 the same end text as for the last file is shown.
				if (actualImage.currentImgIndex == 0)
				{
					String aText = "";
					if (theLang == "DE")
					{
						aText = LangConstants.lastImgDE;
					}
					if (theLang == "EN")
					{
						aText = LangConstants.lastImgEN;
					}
					TBXMessages.Text = aText;
				}
				else
				{
					String aText = "";
					if (theLang == "DE")
					{
						aText = LangConstants.newImgDE;
					}
					if (theLang == "EN")
					{
						aText = LangConstants.newImgEN;
					}
					TBXMessages.Text = aText + actualImage.actImageName + " ! ";
				}
				drawResized();
			}
		}
		/// <summary>
		/// Places the picture box at the offset ActualImage computes and shows its scaled image,
		/// then updates the size field.
		/// </summary>
		public void drawResized()
		{
			PBXImageBox.Location = actualImage.getResizedImagePosition();
			PBXImageBox.Image = actualImage.currentResized;
			PBXImageBox.Update();
			PBXImageBox.Show();
			this.TBXBIldgroesse.Text = this.actualImage.GetImageSize();
		}
		/// <summary>
		/// Opens a fresh selection window near the click and keeps it inside the picture area. With
		/// a click at x 1200, the box at x 13, rCA 20 and a 300-pixel window, 1533 exceeds 1350 -
		/// 300 = 1050, so x becomes 1350 - 300 - 10 = 1040.
		/// </summary>
		public void drawSelection(Image selImage, Point selPoint)
		{
			Point selLocation = new Point(0, 0);
			Point toPoint = new Point(0, 0);
			if (selectionFrame != null)
			{
				selectionFrame.Dispose();
			}
			toPoint = PBXImageBox.Location;
			selectionFrame = new Selection(theLang);

			selLocation.X = selPoint.X + toPoint.X + actualImage.rCA + selectionFrame.Width;
			if (selLocation.X > iWw - selectionFrame.Width)
			{
				selLocation.X = iWw - selectionFrame.Width - 10;
			}
			selLocation.Y = selPoint.Y + toPoint.Y + 2 * actualImage.rCA;
			if (selLocation.Y > iHw - selectionFrame.Height)
			{
				selLocation.Y = iHw - selectionFrame.Height - 10;
			}
			selectionFrame.Show();
			// The location is set after Show, so Show does not place the window itself.
			selectionFrame.Location = selLocation;
			selectionFrame.showSelection(selImage);
		}

		/// <summary>
		/// Maps a click in the scaled image to the full-size bitmap, records the outline square and
		/// shows the enlarged crop. Once nrCleanrects passes maxNoCleanRects, clicks only show the
		/// limit message and enable the reread button.
		/// </summary>
		private void PBXPresentedImage_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int xPos = 0;
			int yPos = 0;
			int xMPos = e.X;
			int yMPos = e.Y;
			// nrCleanrects starts at -1 and is raised before each store, so it is the index of the
			// last stored square.
			if (ActualImage.nrCleanrects > ActualImage.maxNoCleanRects)
			{
				String aText = "";
				if (theLang == "DE")
				{
					aText = LangConstants.maxcleanDE;
				}
				if (theLang == "EN")
				{
					aText = LangConstants.maxcleanEN;
				}
				aMessage += aText;
				SetText(aMessage);
				BTNreread.Enabled = true;
				return;
			}
			if (actualImage.currentResized != null)
			{
				if (xMPos < 0)
				{
					xMPos = 0;
				}
				if (yMPos < 0)
				{
					yMPos = 0;
				}
				Point mPoint = actualImage.correctPointPosition(new Point(xMPos, yMPos));
				// The corrected display point is scaled up; for example x 400 with resizeRatio 2.5
				// gives 1000 in the full-size image.
				xPos = (int)Math.Round((float)mPoint.X * actualImage.resizeRatio);
				if (xPos < 0)
				{
					xPos = 0;
				}
				// Keeps the crop centre away from the right edge; with a width of 4000 and oCA
				// 100, any x above 3950 becomes 3949.
				if (xPos > actualImage.currentImg.Width - actualImage.oCA / 2)
				{
					xPos = actualImage.currentImg.Width - actualImage.oCA / 2 - 1;
				}
				yPos = (int)Math.Round((float)mPoint.Y * actualImage.resizeRatio);
				if (yPos < 0)
				{
					yPos = 0;
				}
				if (yPos > actualImage.currentImg.Height - actualImage.oCA / 2)
				{
					yPos = actualImage.currentImg.Height - actualImage.oCA / 2 - 1;
				}
				Point toPoint = new Point(xPos, yPos);
				// Outline square in display coordinates, rCA wide and centred on the click, later
				// drawn by drawCleanedRectagles.
				Rectangle r = new Rectangle(mPoint.X - actualImage.rCA / 2, mPoint.Y - actualImage.rCA / 2, actualImage.rCA, actualImage.rCA);
				ActualImage.nrCleanrects++;
				actualImage.cleanRect[ActualImage.nrCleanrects] = r;
				ulSelImgBoxCorner = new Point(mPoint.X - actualImage.rCA / 2, mPoint.Y - actualImage.rCA / 2);
				// Crop square in full-size coordinates, oCA wide and centred on the scaled point;
				// near the top or left edge it starts below 0.
				actualImage.cropArea = new Rectangle(toPoint.X - actualImage.oCA / 2, toPoint.Y - actualImage.oCA / 2, actualImage.oCA, actualImage.oCA);
				// A collection is forced before Clone allocates another bitmap.
				GC.Collect();
				try
				{
					croppedImg = actualImage.currentImg.Clone(actualImage.cropArea, actualImage.currentImg.PixelFormat);
				}
				catch (Exception)
				{
					// If the first crop throws, for example because the square extends past the
					// top or left edge, the centre is moved inward so that the square starts at
					// that edge, and the square is shrunk by 2 pixels before trying once more. A
					// second failure is not caught here.
					if (toPoint.X - actualImage.oCA / 2 < 0)
					{
						toPoint.X = actualImage.oCA / 2;
					}
					if (toPoint.Y - actualImage.oCA / 2 < 0)
					{
						toPoint.Y = actualImage.oCA / 2;
					}
					actualImage.cropArea = new Rectangle(toPoint.X - actualImage.oCA / 2, toPoint.Y - actualImage.oCA / 2, actualImage.oCA - 2, actualImage.oCA - 2);
					croppedImg = actualImage.currentImg.Clone(actualImage.cropArea, actualImage.currentImg.PixelFormat);
				}
				drawSelection(croppedImg, mPoint);
			}
		}
		/// <summary>
		/// Draws every stored outline square in red, indexes 0 to nrCleanrects, and marks the image
		/// changed when there is at least one. Graphics from CreateGraphics are not kept, so a
		/// repaint of the picture box erases these outlines.
		/// </summary>
		public void drawCleanedRectagles()
		{
			int noCleanrects = ActualImage.nrCleanrects;
			if (noCleanrects > -1)
			{
				ActualImage.actualImg.actImageChanged = true;
			}
			using (Graphics gr = this.PBXImageBox.CreateGraphics())
			{
				for (int n = 0; n <= noCleanrects; n++)
				{
					gr.DrawRectangle(redPen, actualImage.cleanRect[n]);
				}
			}
		}

		/// <summary>
		/// Sets ActualImage.savePath to the chosen folder plus a separator; on cancel the old value
		/// stays.
		/// </summary>
		private void sicherungspfadToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog fBD = new FolderBrowserDialog();
			string prompt = "";
			if (theLang == "DE")
			{
				prompt = LangConstants.fldrDlgDE;
			}
			if (theLang == "EN")
			{
				prompt = LangConstants.fldrDlgEN;
			}
			fBD.Description = prompt;
			fBD.ShowNewFolderButton = true;
			if (fBD.ShowDialog() == DialogResult.OK)
			{
				string msg = "";
				if (theLang == "DE")
				{
					msg = LangConstants.saveFldrDE;
				}
				if (theLang == "EN")
				{
					msg = LangConstants.saveFldrEN;
				}
				ActualImage.savePath = fBD.SelectedPath + backSlash;
				TBXMessages.Text = msg + ActualImage.savePath;
			}
			else
			{
				string msg = "";
				if (theLang == "DE")
				{
					msg = LangConstants.noSaveFldrDE;
				}
				if (theLang == "EN")
				{
					msg = LangConstants.noSaveFldrEN;
				}
				TBXMessages.Text = msg;
			}
		}

        /// <summary>
        /// Drops the selection window, restores the image through resetImage and redraws it.
        /// </summary>
        private void BTNUndoAll_Click(object sender, System.EventArgs e)
        {
            if (selectionFrame != null)
            {
                selectionFrame.Dispose();
                selectionFrame = null;
            }
            if (ActualImage.actualImg != null)
            {
                ActualImage.actualImg.resetImage();
                drawResized();
                String aText = "";
                if (theLang == "DE")
                {
                    aText = LangConstants.imgResetDE;
                }
                if (theLang == "EN")
                {
                    aText = LangConstants.imgResetEN;
                }
                TBXMessages.Text = aText;
            }
		}
        /// <summary>
        /// Closes the selection window if one is open; otherwise only a message is shown.
        /// </summary>
        private void BTNHideSelection_Click(object sender, System.EventArgs e)
        {
            if (selectionFrame != null)
            {
                selectionFrame.Dispose();
                selectionFrame = null;
                String aText = "";
                if (theLang == "DE")
                {
                    aText = LangConstants.selWinHiddenDE;
                }
                if (theLang == "EN")
                {
                    aText = LangConstants.selWinHiddenEN;
                }
                TBXMessages.Text = aText;
            }
            else
            {
                String aText = "";
                if (theLang == "DE")
                {
                    aText = LangConstants.noActCorrDE;
                }
                if (theLang == "EN")
                {
                    aText = LangConstants.noActCorrEN;
                }
                TBXMessages.Text = aText;
            }
		}
		private void DiaCleanerMain_Move(object sender, System.EventArgs e)
		{
			theDiaCleanerMain.TopLevel = true;
			PBXImageBox.Visible = true;
		}
		private void PBXPresentedImage_MouseEnter(object sender, System.EventArgs e)
		{
			PBXImageBox.Visible = true;
		}
		private void DiaCleanerMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			int x = e.X;
			int y = e.Y;
		}

		/// <summary>
		/// The writer is closed so the reader gets everything written so far, then reopened in
		/// append mode before the window opens.
		/// </summary>
		private void logdateiAnzeigenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			logWriter.Flush();
			logWriter.Close();
			logReader = new StreamReader(logFileURL);
			logFileContent = logReader.ReadToEnd();
			logReader.Close();
			logWriter = new StreamWriter(logFileURL, true);
			logWindow = new LogdateiAnzeige(theLang);
			logWindow.Show();
			logWindow.SetContent(logFileContent);
		}

		/// <summary>
		/// Reopening without append empties the file. The new line waits in the writer's buffer
		/// until a later Flush or Close, such as in beenden or the log display.
		/// </summary>
		private void logdateiLeerenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			logWriter.Flush();
			logWriter.Close();
			logWriter = new StreamWriter(logFileURL);
			String aText = "";
			if (theLang == "DE")
			{
				aText = LangConstants.logCleanedDE;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.logCleanedEN;
			}
			logWriter.WriteLine(System.DateTime.Now.ToString() + aText);
		}

		/// <summary>
		/// Each click opens a new window; the field keeps only the latest one for beenden.
		/// </summary>
		private void aboutDiaCleanerToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			aboutDiaCleaner = new AboutDiaCleaner();
			aboutDiaCleaner.Show();
		}

		private void DiaClenaer_Hilfe_Click(object sender, System.EventArgs e)
		{
			hilfeForm = new DiaCleanerHelp(theLang);
			hilfeForm.Show();
		}

		/// <summary>
		/// Toggles between the two languages; any value other than "EN" becomes "EN".
		/// </summary>
		private void spracheWechselnToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (theLang == "EN")
			{
				theLang = "DE";
			}
			else
			{
				theLang = "EN";
			}
			changeLangConstants();
			Invalidate(true);
			TBXMessages.Text = "";
		}
		/// <summary>
		/// Parses the trim box into trimPixels and sets doTrim. lWrong stays true while the input
		/// is accepted. Exactly seven characters are required, with one digit at positions 0, 2, 4
		/// and 6; the characters between them are not checked. "2;0;3;1" gives 2, 0, 3, 1 and turns
		/// doTrim on, while "12;0;0;0" has eight characters and is rejected.
		/// </summary>
		private void AdjustImgTrinning(String pixVals)
		{
			String aText = "";
			bool lWrong = true;
			try
			{
				if (pixVals.Length == 7)
				{
					trimPixels[0] = Convert.ToInt32(pixVals.Substring(0, 1));
					trimPixels[1] = Convert.ToInt32(pixVals.Substring(2, 1));
					trimPixels[2] = Convert.ToInt32(pixVals.Substring(4, 1));
					trimPixels[3] = Convert.ToInt32(pixVals.Substring(6, 1));
					if (trimPixels[0] > 9)
					{
						trimPixels[0] = 9;
						lWrong = false;
					}
					if (trimPixels[1] > 9)
					{
						trimPixels[1] = 9;
						lWrong = false;
					}
					if (trimPixels[2] > 9)
					{
						trimPixels[2] = 9;
						lWrong = false;
					}
					if (trimPixels[3] > 9)
					{
						trimPixels[3] = 9;
						lWrong = false;
					}
				}
				else
				{
					lWrong = false;
				}
			}
			catch (Exception)
			{
				lWrong = false;
			}
			// Rejected input resets all four values and the box to zeros and turns trimming off.
			if (!lWrong)
			{
				if (theLang == "DE")
				{
					aText = LangConstants.wrongBorderDE;
				}
				if (theLang == "EN")
				{
					aText = LangConstants.wrongBorderEN;
				}
				TBXMessages.Text = aText;
				trimPixels[0] = 0;
				trimPixels[1] = 0;
				trimPixels[2] = 0;
				trimPixels[3] = 0;
				TBXpix.Text = "0;0;0;0";
				doTrim = false;
			}
			else
			{
				if ((trimPixels[0] > 0) || (trimPixels[1] > 0) || (trimPixels[2] > 0) || (trimPixels[3] > 0))
				{
					doTrim = true;
				}
				else
				{
					doTrim = false;
				}
			}
		}
		/// <summary>
		/// doTrim is cleared before parsing, so a rejected entry never leaves trimming on.
		/// </summary>
		private void TBXpix_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				String lBText = TBXpix.Text.Trim();
				doTrim = false;
				AdjustImgTrinning(lBText);
			}
		}

		/// <summary>
		/// A double click resets the trim to zeros through the same parser.
		/// </summary>
		private void TBXpix_DoubleClick(object sender, EventArgs e)
		{
			String lBText = "0;0;0;0";
			TBXpix.Text = lBText;
			AdjustImgTrinning(lBText);
		}

		/// <summary>
		/// The streams are closed here only on the disposing path and only when the components
		/// container exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
					theDiaCleanerMain.iniReader.Close();
					theDiaCleanerMain.iniWriter.Close();
					theDiaCleanerMain.logWriter.Close();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiaCleanerMain));
			this.theMenuStrip = new System.Windows.Forms.MenuStrip();
			this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spracheWechselnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dateiSuchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dateipfadManuellEingebenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sicherungspfadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logdateiAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logdateiLeerenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DiaClenaer_Hilfe = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutDiaCleanerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.TBXMessages = new System.Windows.Forms.TextBox();
			this.BTNExit = new System.Windows.Forms.Button();
			this.BTNHideSelection = new System.Windows.Forms.Button();
			this.BTNzurueck = new System.Windows.Forms.Button();
			this.BTNvorwaerts = new System.Windows.Forms.Button();
			this.TBXActualPath = new System.Windows.Forms.TextBox();
			this.LBLImagePath = new System.Windows.Forms.Label();
			this.BTNUndoAll = new System.Windows.Forms.Button();
			this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
			this.PBXImageBox = new System.Windows.Forms.PictureBox();
			this.BTNreread = new System.Windows.Forms.Button();
			this.LBLBildgroesse = new System.Windows.Forms.Label();
			this.TBXBIldgroesse = new System.Windows.Forms.TextBox();
			this.LBLTrim = new System.Windows.Forms.Label();
			this.TBXpix = new System.Windows.Forms.TextBox();
			this.LBLpix = new System.Windows.Forms.Label();
			this.theMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PBXImageBox)).BeginInit();
			this.SuspendLayout();
			// 
			// theMenuStrip
			// 
			this.theMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.hilfeToolStripMenuItem});
			this.theMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.theMenuStrip.Name = "theMenuStrip";
			this.theMenuStrip.Size = new System.Drawing.Size(1384, 24);
			this.theMenuStrip.TabIndex = 0;
			this.theMenuStrip.Text = "menuStrip1";
			// 
			// dateiToolStripMenuItem
			// 
			this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spracheWechselnToolStripMenuItem,
            this.dateiSuchenToolStripMenuItem,
            this.dateipfadManuellEingebenToolStripMenuItem,
            this.sicherungspfadToolStripMenuItem,
            this.logdateiAnzeigenToolStripMenuItem,
            this.logdateiLeerenToolStripMenuItem,
            this.beendenToolStripMenuItem});
			this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
			this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.dateiToolStripMenuItem.Text = "Datei";
			// 
			// spracheWechselnToolStripMenuItem
			// 
			this.spracheWechselnToolStripMenuItem.Name = "spracheWechselnToolStripMenuItem";
			this.spracheWechselnToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.spracheWechselnToolStripMenuItem.Text = "Sprache wechseln";
			this.spracheWechselnToolStripMenuItem.Click += new System.EventHandler(this.spracheWechselnToolStripMenuItem_Click);
			// 
			// dateiSuchenToolStripMenuItem
			// 
			this.dateiSuchenToolStripMenuItem.Name = "dateiSuchenToolStripMenuItem";
			this.dateiSuchenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.dateiSuchenToolStripMenuItem.Text = "Startbild suchen";
			this.dateiSuchenToolStripMenuItem.Click += new System.EventHandler(this.dateiSuchenToolStripMenuItem_Click);
			// 
			// dateipfadManuellEingebenToolStripMenuItem
			// 
			this.dateipfadManuellEingebenToolStripMenuItem.Name = "dateipfadManuellEingebenToolStripMenuItem";
			this.dateipfadManuellEingebenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.dateipfadManuellEingebenToolStripMenuItem.Text = "Dateipfad manuell eingeben";
			this.dateipfadManuellEingebenToolStripMenuItem.Click += new System.EventHandler(this.pfadToolStripMenuItem_Click);
			// 
			// sicherungspfadToolStripMenuItem
			// 
			this.sicherungspfadToolStripMenuItem.Name = "sicherungspfadToolStripMenuItem";
			this.sicherungspfadToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.sicherungspfadToolStripMenuItem.Text = "Sicherungspfad festlegen";
			this.sicherungspfadToolStripMenuItem.Click += new System.EventHandler(this.sicherungspfadToolStripMenuItem_Click);
			// 
			// logdateiAnzeigenToolStripMenuItem
			// 
			this.logdateiAnzeigenToolStripMenuItem.Name = "logdateiAnzeigenToolStripMenuItem";
			this.logdateiAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.logdateiAnzeigenToolStripMenuItem.Text = "Logdatei anzeigen";
			this.logdateiAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.logdateiAnzeigenToolStripMenuItem_Click);
			// 
			// logdateiLeerenToolStripMenuItem
			// 
			this.logdateiLeerenToolStripMenuItem.Name = "logdateiLeerenToolStripMenuItem";
			this.logdateiLeerenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.logdateiLeerenToolStripMenuItem.Text = "Logdatei leeren";
			this.logdateiLeerenToolStripMenuItem.Click += new System.EventHandler(this.logdateiLeerenToolStripMenuItem_Click);
			// 
			// beendenToolStripMenuItem
			// 
			this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			this.beendenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.beendenToolStripMenuItem.Text = "Beenden";
			this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
			// 
			// hilfeToolStripMenuItem
			// 
			this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DiaClenaer_Hilfe,
            this.aboutDiaCleanerToolStripMenuItem});
			this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
			this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.hilfeToolStripMenuItem.Text = "Hilfe";
			// 
			// DiaClenaer_Hilfe
			// 
			this.DiaClenaer_Hilfe.Name = "DiaClenaer_Hilfe";
			this.DiaClenaer_Hilfe.Size = new System.Drawing.Size(167, 22);
			this.DiaClenaer_Hilfe.Text = "DiaCleaner - Hilfe";
			this.DiaClenaer_Hilfe.Click += new System.EventHandler(this.DiaClenaer_Hilfe_Click);
			// 
			// aboutDiaCleanerToolStripMenuItem
			// 
			this.aboutDiaCleanerToolStripMenuItem.Name = "aboutDiaCleanerToolStripMenuItem";
			this.aboutDiaCleanerToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
			this.aboutDiaCleanerToolStripMenuItem.Text = "About DiaCleaner";
			this.aboutDiaCleanerToolStripMenuItem.Click += new System.EventHandler(this.aboutDiaCleanerToolStripMenuItem_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// TBXMessages
			// 
			this.TBXMessages.BackColor = System.Drawing.Color.White;
			this.TBXMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TBXMessages.ForeColor = System.Drawing.Color.Red;
			this.TBXMessages.Location = new System.Drawing.Point(11, 30);
			this.TBXMessages.Name = "TBXMessages";
			this.TBXMessages.ReadOnly = true;
			this.TBXMessages.Size = new System.Drawing.Size(1251, 24);
			this.TBXMessages.TabIndex = 2;
			// 
			// BTNExit
			// 
			this.BTNExit.Location = new System.Drawing.Point(1268, 59);
			this.BTNExit.Name = "BTNExit";
			this.BTNExit.Size = new System.Drawing.Size(98, 23);
			this.BTNExit.TabIndex = 3;
			this.BTNExit.Text = "Beenden";
			this.BTNExit.UseVisualStyleBackColor = true;
			this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
			// 
			// BTNHideSelection
			// 
			this.BTNHideSelection.Location = new System.Drawing.Point(1268, 30);
			this.BTNHideSelection.Name = "BTNHideSelection";
			this.BTNHideSelection.Size = new System.Drawing.Size(98, 24);
			this.BTNHideSelection.TabIndex = 16;
			this.BTNHideSelection.Text = "Ausblenden";
			this.BTNHideSelection.UseVisualStyleBackColor = true;
			this.BTNHideSelection.Click += new System.EventHandler(this.BTNHideSelection_Click);
			// 
			// BTNzurueck
			// 
			this.BTNzurueck.Location = new System.Drawing.Point(1060, 59);
			this.BTNzurueck.Name = "BTNzurueck";
			this.BTNzurueck.Size = new System.Drawing.Size(98, 23);
			this.BTNzurueck.TabIndex = 4;
			this.BTNzurueck.Text = "voriges Bild";
			this.BTNzurueck.UseVisualStyleBackColor = true;
			this.BTNzurueck.Click += new System.EventHandler(this.vorigesBild_Click);
			// 
			// BTNvorwaerts
			// 
			this.BTNvorwaerts.Location = new System.Drawing.Point(1164, 59);
			this.BTNvorwaerts.Name = "BTNvorwaerts";
			this.BTNvorwaerts.Size = new System.Drawing.Size(98, 23);
			this.BTNvorwaerts.TabIndex = 5;
			this.BTNvorwaerts.Text = "folgendes Bild";
			this.BTNvorwaerts.UseVisualStyleBackColor = true;
			this.BTNvorwaerts.Click += new System.EventHandler(this.folgendesBild_Click);
			// 
			// TBXActualPath
			// 
			this.TBXActualPath.Location = new System.Drawing.Point(121, 60);
			this.TBXActualPath.Name = "TBXActualPath";
			this.TBXActualPath.Size = new System.Drawing.Size(387, 20);
			this.TBXActualPath.TabIndex = 6;
			this.TBXActualPath.TextChanged += new System.EventHandler(this.TBXActualPath_TextChanged);
			this.TBXActualPath.Enter += new System.EventHandler(this.TBXActualPath_Enter);
			this.TBXActualPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBXActualPath_KeyPress);
			this.TBXActualPath.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TBXActualPath_MouseDoubleClick);
			this.TBXActualPath.MouseLeave += new System.EventHandler(this.TBXActualPath_MouseLeave);
			// 
			// LBLImagePath
			// 
			this.LBLImagePath.AutoSize = true;
			this.LBLImagePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBLImagePath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.LBLImagePath.Location = new System.Drawing.Point(8, 61);
			this.LBLImagePath.Name = "LBLImagePath";
			this.LBLImagePath.Size = new System.Drawing.Size(91, 18);
			this.LBLImagePath.TabIndex = 7;
			this.LBLImagePath.Text = "Bilder-Pfad";
			// 
			// BTNUndoAll
			// 
			this.BTNUndoAll.Location = new System.Drawing.Point(956, 59);
			this.BTNUndoAll.Name = "BTNUndoAll";
			this.BTNUndoAll.Size = new System.Drawing.Size(98, 23);
			this.BTNUndoAll.TabIndex = 8;
			this.BTNUndoAll.Text = "Bild zurücksetzen";
			this.BTNUndoAll.UseVisualStyleBackColor = true;
			this.BTNUndoAll.Click += new System.EventHandler(this.BTNUndoAll_Click);
			// 
			// directorySearcher1
			// 
			this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
			this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
			this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
			// 
			// PBXImageBox
			// 
			this.PBXImageBox.Location = new System.Drawing.Point(13, 89);
			this.PBXImageBox.Name = "PBXImageBox";
			this.PBXImageBox.Size = new System.Drawing.Size(1350, 900);
			this.PBXImageBox.TabIndex = 9;
			this.PBXImageBox.TabStop = false;
			this.PBXImageBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PBXPresentedImage_MouseClick);
			// 
			// BTNreread
			// 
			this.BTNreread.Location = new System.Drawing.Point(852, 59);
			this.BTNreread.Name = "BTNreread";
			this.BTNreread.Size = new System.Drawing.Size(98, 23);
			this.BTNreread.TabIndex = 10;
			this.BTNreread.Text = "neu lesen";
			this.BTNreread.UseVisualStyleBackColor = true;
			this.BTNreread.Click += new System.EventHandler(this.BTNSave_Click);
			// 
			// LBLBildgroesse
			// 
			this.LBLBildgroesse.AutoSize = true;
			this.LBLBildgroesse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBLBildgroesse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.LBLBildgroesse.Location = new System.Drawing.Point(510, 61);
			this.LBLBildgroesse.Name = "LBLBildgroesse";
			this.LBLBildgroesse.Size = new System.Drawing.Size(129, 18);
			this.LBLBildgroesse.TabIndex = 11;
			this.LBLBildgroesse.Text = "Bildergröße (px)";
			// 
			// TBXBIldgroesse
			// 
			this.TBXBIldgroesse.Location = new System.Drawing.Point(641, 59);
			this.TBXBIldgroesse.Name = "TBXBIldgroesse";
			this.TBXBIldgroesse.Size = new System.Drawing.Size(75, 20);
			this.TBXBIldgroesse.TabIndex = 12;
			// 
			// LBLTrim
			// 
			this.LBLTrim.AutoSize = true;
			this.LBLTrim.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBLTrim.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.LBLTrim.Location = new System.Drawing.Point(718, 60);
			this.LBLTrim.Name = "LBLTrim";
			this.LBLTrim.Size = new System.Drawing.Size(42, 18);
			this.LBLTrim.TabIndex = 13;
			this.LBLTrim.Text = "Trim";
			// 
			// TBXpix
			// 
			this.TBXpix.Location = new System.Drawing.Point(781, 60);
			this.TBXpix.Name = "TBXpix";
			this.TBXpix.Size = new System.Drawing.Size(68, 20);
			this.TBXpix.TabIndex = 14;
			this.TBXpix.Text = "0;0;0;0";
			this.TBXpix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TBXpix.DoubleClick += new System.EventHandler(this.TBXpix_DoubleClick);
			this.TBXpix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TBXpix_KeyUp);
			// 
			// LBLpix
			// 
			this.LBLpix.AutoSize = true;
			this.LBLpix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBLpix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.LBLpix.Location = new System.Drawing.Point(758, 61);
			this.LBLpix.Name = "LBLpix";
			this.LBLpix.Size = new System.Drawing.Size(20, 15);
			this.LBLpix.TabIndex = 15;
			this.LBLpix.Text = "px";
			// 
			// DiaCleanerMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1384, 1011);
			this.Controls.Add(this.LBLpix);
			this.Controls.Add(this.TBXpix);
			this.Controls.Add(this.LBLTrim);
			this.Controls.Add(this.TBXBIldgroesse);
			this.Controls.Add(this.LBLBildgroesse);
			this.Controls.Add(this.BTNreread);
			this.Controls.Add(this.PBXImageBox);
			this.Controls.Add(this.BTNUndoAll);
			this.Controls.Add(this.LBLImagePath);
			this.Controls.Add(this.TBXActualPath);
			this.Controls.Add(this.BTNvorwaerts);
			this.Controls.Add(this.BTNzurueck);
			this.Controls.Add(this.BTNExit);
			this.Controls.Add(this.BTNHideSelection);
			this.Controls.Add(this.TBXMessages);
			this.Controls.Add(this.theMenuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.theMenuStrip;
			this.MinimumSize = new System.Drawing.Size(900, 600);
			this.Name = "DiaCleanerMain";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dia Clenaer - Verion 1.0  Januar 2020";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiaCleanerMain_FormClosing);
			this.Load += new System.EventHandler(this.DiaCleanerMain_Load);
			this.SizeChanged += new System.EventHandler(this.DiaCleanerMain_SizeChanged);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DiaCleanerMain_MouseMove);
			this.Move += new System.EventHandler(this.DiaCleanerMain_Move);
			this.theMenuStrip.ResumeLayout(false);
			this.theMenuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PBXImageBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
