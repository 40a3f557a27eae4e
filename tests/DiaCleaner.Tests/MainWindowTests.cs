/*
 * Drives the main window through its private event handlers, reached by reflection, and checks the
 * texts, messages, pixels, files and log lines that result. Each test gets a temporary working
 * directory with an imgs folder of generated PNGs. That directory is made current so the INI and
 * log files land there. Static save and trim settings are reset because they live for the whole
 * process. Tests run one at a time because the current directory and those statics are shared.
 * Dispose closes the log writer and the window before deleting the directory.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiaCleaner.Tests
{
    /// <summary>
    /// Runs the main window's jobs through its own handlers, each test in a fresh working
    /// directory that holds its INI, its log and the images it makes.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Unique per instance through a GUID, so a directory left behind by an earlier failed run
        /// never collides with this one.
        /// </summary>
        private readonly string dir;
        /// <summary>
        /// Set only by Start, so Dispose can close a window that a test opened. Tests that never
        /// call Start leave it null.
        /// </summary>
        private DiaCleanerMain main;

        public MainWindowTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "diacleaner-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "imgs"));
            // The main window reads and writes DiaCleanerINI.txt and DiaCleanerLOG.txt by relative
            // path, so making this directory current keeps each test's files apart.
            Directory.SetCurrentDirectory(dir);
            ActualImage.savePath = "";
            DiaCleanerMain.doTrim = false;
            // savePath, doTrim and trimPixels are static, so a value set by one test would
            // otherwise reach the next.
            Array.Clear(DiaCleanerMain.trimPixels, 0, 4);
        }

        public void Dispose()
        {
            if (main != null)
            {
                // The writer is closed first so the log file is released before the directory is
                // deleted.
                main.logWriter.Close();
                main.Dispose();
            }
            // The current directory is moved away before Delete, since Windows refuses to delete a
            // directory that is in use as the current one.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(dir, true);
        }

        private DiaCleanerMain Start(string lang)
        {
            main = new DiaCleanerMain(lang);
            return main;
        }

        // --- helpers ---

        private static object Call(object target, string method, params object[] args)
        {
            // Reaches private handlers such as the click and key handlers. The tests pass null as
            // the sender, so these handlers must not rely on it.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            // Reads private fields, mostly the designer's controls and the child windows held by
            // the main window.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        private static string Text(object target, string name)
        {
            object control = Field<object>(target, name);
            // Reads Text through reflection so the same call works for a Label, TextBox, Button,
            // ToolStripMenuItem or Form.
            return (string)control.GetType().GetProperty("Text").GetValue(control, null);
        }

        private static string Lang(string name, string lang)
        {
            // Looks up the public static field named by joining the two strings. For example,
            // "startMsg" and "EN" read LangConstants.startMsgEN.
            return (string)typeof(LangConstants).GetField(name + lang).GetValue(null);
        }

        private string Message()
        {
            // TBXMessages is the main window's message box, where most of the asserted results
            // show up.
            return Text(main, "TBXMessages");
        }

        private static MouseEventArgs Mouse(MouseButtons button, int x, int y)
        {
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        /// <summary>A white PNG in imgs/ with a black 3x3 spot centred at (spotX, spotY).</summary>
        private string Image(string name, int width, int height, int spotX = 50, int spotY = 50)
        {
            // Images go into imgs so that the main window's folder listing contains only the files
            // a test creates there.
            string path = Path.Combine(dir, "imgs", name);
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // The 3x3 spot covers spotX - 1 to spotX + 1 and spotY - 1 to spotY + 1. With
                    // the defaults that is 49 to 51 on both axes.
                    g.FillRectangle(Brushes.Black, spotX - 1, spotY - 1, 3, 3);
                }
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        private static Color Pixel(string path, int x, int y)
        {
            // The bitmap is disposed before returning, since a Bitmap built from a path keeps that
            // file locked while it lives. The returned Color is a copy.
            using (Bitmap bmp = new Bitmap(path))
            {
                return bmp.GetPixel(x, y);
            }
        }

        private string Log()
        {
            // FileShare.ReadWrite allows the read while main.logWriter still holds the log file
            // open for writing.
            using (FileStream stream = new FileStream(Path.Combine(dir, "DiaCleanerLOG.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private void ShowImage(string path)
        {
            // dateiSuchen is the route the tests use to show a start image and list its folder.
            Call(main, "dateiSuchen", path);
        }

        /// <summary>Closes the next modal dialog (file or folder dialog) as cancelled.</summary>
        private static void CancelNextDialog()
        {
            // This is a Windows Forms timer, so it ticks on the UI thread's message loop. That
            // includes the loop a modal dialog runs, which lets it reach a dialog that is blocking
            // the test.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing a form while enumerating
                // Application.OpenForms would change the collection under the loop. If no modal
                // form is open yet, the timer keeps ticking.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    timer.Stop();
                    form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// A click on the preview, then in the selection window a right click at (10, 10) that
        /// picks the colour and a left click at (100, 100) that paints it, then Apply.
        /// </summary>
        private Selection Clean(int x, int y)
        {
            // After this click, main.selectionFrame holds the selection window for that spot.
            Call(main, "PBXPresentedImage_MouseClick", null, Mouse(MouseButtons.Left, x, y));
            Selection selection = main.selectionFrame;
            // In the test images the section pixel (10, 10) lies away from the spot, so the picked
            // colour is the white background.
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Right, 10, 10));
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Left, 100, 100));
            Call(selection, "BTNApply_Click", null, EventArgs.Empty);
            return selection;
        }

        /// <summary>
        /// Each row pairs a control field of the main window with the LangConstants base name of
        /// its text. endApp appears twice because the menu item and the exit button share one text.
        /// </summary>
        private static readonly string[,] Texts =
        {
            { "dateiToolStripMenuItem", "fileMIT" }, { "spracheWechselnToolStripMenuItem", "switchLanMIT" },
            { "dateiSuchenToolStripMenuItem", "searchfileMIT" }, { "dateipfadManuellEingebenToolStripMenuItem", "manualPathMIT" },
            { "sicherungspfadToolStripMenuItem", "savePathMIT" }, { "logdateiAnzeigenToolStripMenuItem", "showLogFile" },
            { "logdateiLeerenToolStripMenuItem", "clearLogFile" }, { "beendenToolStripMenuItem", "endApp" },
            { "hilfeToolStripMenuItem", "helpMIT" }, { "DiaClenaer_Hilfe", "cleanHelpMIT" },
            { "aboutDiaCleanerToolStripMenuItem", "aboutHelpMIT" }, { "LBLImagePath", "imgPathLBL" },
            { "LBLBildgroesse", "imgSizeLBL" }, { "BTNreread", "rereadBTN" }, { "BTNUndoAll", "resetBTN" },
            { "BTNzurueck", "backBTN" }, { "BTNvorwaerts", "advanceBTN" }, { "BTNExit", "endApp" },
            { "BTNHideSelection", "hideSelBTN" },
        };

        private void AssertTexts(string lang)
        {
            for (int n = 0; n < Texts.GetLength(0); n++)
            {
                // Any control left in the other language, or still holding its designer text,
                // fails here, naming the pair that differs.
                Assert.Equal(Lang(Texts[n, 1], lang), Text(main, Texts[n, 0]));
            }
        }

        // --- start, language, help, about, log ---

        [Theory]
        [InlineData("EN")]
        [InlineData("DE")]
        public void StartShowsEveryTextInItsLanguageAndLogsTheStart(string lang)
        {
            Start(lang);
            AssertTexts(lang);
            // The caption joins a fixed prefix with the actVersionEN or actVersionDE field of the
            // main window.
            Assert.Equal("DiaCleaner - " + main.GetType().GetField("actVersion" + lang).GetValue(main), main.Text);
            Assert.Equal(Lang("startMsg", lang), Message());
            // The start line of the log ends in the same German words in both languages.
            Assert.EndsWith(" DiaCleaner gestarted" + Environment.NewLine, Log());
        }

        [Fact]
        public void SwitchLanguageChangesEveryText()
        {
            Start("EN");
            // The handler toggles the language, so two calls bring back English.
            Call(main, "spracheWechselnToolStripMenuItem_Click", null, EventArgs.Empty);
            AssertTexts("DE");
            Call(main, "spracheWechselnToolStripMenuItem_Click", null, EventArgs.Empty);
            AssertTexts("EN");
        }

        [Fact]
        public void HelpWindowShowsTheHelpTextsOfItsLanguage()
        {
            Start("DE");
            Call(main, "DiaClenaer_Hilfe_Click", null, EventArgs.Empty);
            DiaCleanerHelp help = main.hilfeForm;
            Assert.Equal(LangConstants.windowHeadlineDE, help.Text);
            Assert.Equal(LangConstants.headingDE, Text(help, "LBLHeading"));
            Assert.Equal(LangConstants.help1DE, Text(help, "TBXHelp1"));
            Assert.Equal(LangConstants.help2DE, Text(help, "TBXHelp2"));
            Assert.NotNull(Field<PictureBox>(help, "PBXCleaningSection").Image);
            Button exit = Field<Button>(help, "BTNExit");
            Assert.Equal(LangConstants.exitDE, exit.Text);
            // PerformClick runs BTNExit_Click, which ends in beenden and disposes the help window.
            exit.PerformClick();
            Assert.True(help.IsDisposed);
        }

        [Fact]
        public void AboutWindowShowsTheVersion()
        {
            Start("EN");
            Call(main, "aboutDiaCleanerToolStripMenuItem_Click", null, EventArgs.Empty);
            // The about window copies DiaCleanerMain.actVersion into this label. The asserted text
            // is that value as the English window sets it.
            Assert.Equal("Version 1.2 - March 13, 2020", Text(main.aboutDiaCleaner, "LBLVersion"));
            Assert.Equal("DiaCleaner", Text(main.aboutDiaCleaner, "LBLName"));
        }

        private string[] LogWindowLines()
        {
            Call(main, "logdateiAnzeigenToolStripMenuItem_Click", null, EventArgs.Empty);
            // The log window is opened through the menu each time, so the list reflects the log
            // file as it is at that moment.
            return Field<ListBox>(main.logWindow, "logList").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void ShowLogListsItsLinesAndClearLogLeavesTheErasedLine()
        {
            Start("EN");
            string[] lines = LogWindowLines();
            // Four entries are a blank line, the log's single line, a blank line and itemString2,
            // the layout shown in the following test.
            Assert.Equal(4, lines.Length);
            Assert.EndsWith(" DiaCleaner gestarted", lines[1]);
            Assert.Equal(LangConstants.itemString2EN, lines[3]);
            Call(main, "logdateiLeerenToolStripMenuItem_Click", null, EventArgs.Empty);
            lines = LogWindowLines();
            Assert.Equal(4, lines.Length);
            // After clearing, the log holds one line, and that line ends with the logCleaned text.
            Assert.EndsWith(LangConstants.logCleanedEN, lines[1]);
        }

        [Fact]
        public void LogWindowSplitsLinesAndKeepsALastLineWithoutBreak()
        {
            LogdateiAnzeige window = new LogdateiAnzeige("EN");
            window.SetContent("one" + Environment.NewLine + "two" + Environment.NewLine + "three");
            string[] lines = Field<ListBox>(window, "logList").Items.Cast<string>().ToArray();
            // SetContent splits on line breaks, keeps "three" although no break follows it, and
            // wraps the lines in " " before and " " plus itemString2 after.
            Assert.Equal(new[] { " ", "one", "two", "three", " ", LangConstants.itemString2EN }, lines);
            window.Dispose();
        }

        // --- start image, resume, manual path, paging ---

        [Fact]
        public void StartImageIsShownShrunkWithItsSizeAndPlaceInTheFolder()
        {
            Image("a.png", 300, 200);
            string big = Image("b.png", 2700, 1800);
            Image("c.png", 300, 200);
            Start("EN");
            ShowImage(big);
            Assert.Equal(LangConstants.startImgEN + big, Message());
            // The asserted preview size means a resize ratio of 2: 2700 / 2 = 1350 and 1800 / 2 =
            // 900. The size box still shows the full 2700 x 1800.
            Assert.Equal(new Size(1350, 900), Field<PictureBox>(main, "PBXImageBox").Image.Size);
            Assert.Equal("2700 x 1800", Text(main, "TBXBIldgroesse"));
            // In name order the folder lists a, b, c, so b.png is at index 1 and forward paging
            // stays enabled.
            Assert.Equal(1, main.actualImage.currentImgIndex);
            Assert.True(Field<Button>(main, "BTNvorwaerts").Enabled);
        }

        [Fact]
        public void ResumeShowsTheImageOfTheIniAndAMissingOneClearsTheIni()
        {
            string path = Image("b.png", 300, 200);
            Image("a.png", 300, 200);
            // The INI's first line holds the path of the image to resume with.
            File.WriteAllText("DiaCleanerINI.txt", path + Environment.NewLine);
            Start("EN");
            Assert.Equal("b.png", main.actualImage.actImageName);
            // Index 1 again follows from name order, with a.png before b.png.
            Assert.Equal(1, main.actImgIndex);
            main.logWriter.Close();
            main.Dispose();

            File.WriteAllText("DiaCleanerINI.txt", Path.Combine(dir, "gone.png") + Environment.NewLine);
            // Armed before Start, so a modal dialog shown while the window starts is closed as
            // cancelled rather than blocking the test.
            CancelNextDialog();
            Start("EN");
            // A missing resume image leaves the INI holding only a line break.
            Assert.Equal(Environment.NewLine, File.ReadAllText("DiaCleanerINI.txt"));
            Assert.Equal(LangConstants.noStartImgEN, Message());
        }

        private void EnterPath(string path)
        {
            // The menu item prompts for a path in TBXActualPath. Entering the box, setting its
            // text and pressing Enter ('\r') then submits it.
            Call(main, "pfadToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(LangConstants.manualPathEN, Message());
            Call(main, "TBXActualPath_Enter", null, EventArgs.Empty);
            Field<TextBox>(main, "TBXActualPath").Text = path;
            Call(main, "TBXActualPath_KeyPress", null, new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void ManualPathListsTheFolderAndForwardLoadsTheFirstImage()
        {
            string first = Image("a.png", 300, 200);
            Image("b.png", 300, 200);
            Start("EN");
            EnterPath(first);
            Assert.StartsWith(LangConstants.manPathEN, Message());
            // Entering the path of a.png lists its folder, which holds two images.
            Assert.Equal(2, main.allImages.Length);
            // After a manual path, forward paging shows a.png, the first listed image, as the test
            // asserts.
            main.folgendesBild_Click(null, EventArgs.Empty);
            Assert.Equal("a.png", main.actualImage.actImageName);
            Assert.Equal("300 x 200", Text(main, "TBXBIldgroesse"));
            // A folder without a closing separator is listed itself, a name without a folder is
            // taken from the working directory, and a missing folder turns paging off.
            EnterPath(Path.Combine(dir, "imgs"));
            Assert.Equal(LangConstants.manPathEN + Path.Combine(dir, "imgs"), Message());
            Assert.Equal(2, main.allImages.Length);
            EnterPath("a.png");
            Assert.Equal(LangConstants.manPathEN + dir, Message());
            EnterPath(Path.Combine(dir, "gone", "a.png"));
            Assert.False(Field<Button>(main, "BTNvorwaerts").Enabled);
        }

        [Fact]
        public void PagingGoesInNameOrderWithTheEndMessagesAndPassesAFileThatIsNoImage()
        {
            string first = Image("a.png", 300, 200);
            Image("b.png", 200, 100);
            // The text file is listed with the images as the third entry, so paging reaches it and
            // fails to read it.
            File.WriteAllText(Path.Combine(dir, "imgs", "c.txt"), "no image");
            Start("EN");
            ShowImage(first);
            main.folgendesBild_Click(null, EventArgs.Empty);
            // Forward and backward paging give the newImg message with different trailing spaces,
            // two here and one later, and the asserts expect those exact strings.
            Assert.Equal(LangConstants.newImgEN + "b.png !  ", Message());
            Assert.Equal("200 x 100", Text(main, "TBXBIldgroesse"));
            main.folgendesBild_Click(null, EventArgs.Empty);
            // Reading c.txt fails. The main window then shows the last-image message, the size box
            // shows notAvail, and the log gets the file's path joined with cantRead.
            Assert.Equal(LangConstants.lastImgEN, Message());
            Assert.Equal(LangConstants.notAvailEN, Text(main, "TBXBIldgroesse"));
            Assert.Contains(Path.Combine(dir, "imgs", "c.txt") + LangConstants.cantReadEN, Log());
            main.folgendesBild_Click(null, EventArgs.Empty);
            Assert.Equal(LangConstants.invImgEN, Message());
            // Past the end, getFollowingImage leaves the index at allImages.Length, which is 3,
            // and keeps the image on screen.
            Assert.Equal(3, main.actualImage.currentImgIndex);
            main.vorigesBild_Click(null, EventArgs.Empty);
            // The first back click tries c.txt at index 2 again. The second shows b.png at index
            // 1.
            main.vorigesBild_Click(null, EventArgs.Empty);
            Assert.Equal(LangConstants.newImgEN + "b.png ! ", Message());
            main.vorigesBild_Click(null, EventArgs.Empty);
            Assert.Equal(LangConstants.lastImgEN, Message());
            Assert.Equal("a.png", main.actualImage.actImageName);
            main.vorigesBild_Click(null, EventArgs.Empty);
            // Before the start the index drops to -1 while a.png, 300 x 200, stays on screen.
            Assert.Equal(LangConstants.invImgEN, Message());
            Assert.Equal("300 x 200", Text(main, "TBXBIldgroesse"));
        }

        // --- cleaning, limit, reset, trim, save folder, exit ---

        [Fact]
        public void CleaningPaintsThePickedColourOverTheSpotAndPagingSavesIt()
        {
            // 1500 x 1000 gives the preview ratio 10/9: the preview click (450, 300) is the
            // image pixel (500, 333), the centre of the selection window's 200 x 200 section.
            string path = Image("a.png", 1500, 1000, 500, 333);
            Image("b.png", 400, 300, 390, 290);
            Start("EN");
            ShowImage(path);
            Call(main, "PBXPresentedImage_MouseClick", null, Mouse(MouseButtons.Left, 450, 300));
            Selection selection = main.selectionFrame;
            // The section is oCA by oCA pixels of the full image, 200 x 200 by default.
            Assert.Equal(new Size(200, 200), selection.croppedImg.Size);
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Left, 100, 100));
            // A paint click before any colour is picked only gives the noColSel message.
            Assert.Equal(LangConstants.noColSelEN, Text(selection, "TBXMsg"));
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Right, 10, 10));
            Assert.Equal(LangConstants.colDefinedEN, Text(selection, "TBXMsg"));
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Left, 100, 100));
            Assert.Equal(Color.White.ToArgb(), selection.croppedImg.GetPixel(100, 100).ToArgb());
            // Undo restores the section. The full image still shows black because nothing has been
            // applied yet.
            Call(selection, "BTNUndo_Click", null, EventArgs.Empty);
            Assert.Equal(Color.Black.ToArgb(), selection.croppedImg.GetPixel(100, 100).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), main.actualImage.currentImg.GetPixel(500, 333).ToArgb());
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Right, 10, 10));
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Left, 100, 100));
            // A middle click closes the selection window. The asserts show the painted section was
            // written into the image and the image marked changed.
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Middle, 100, 100));
            Assert.True(selection.IsDisposed);
            Assert.True(main.actualImage.actImageChanged);
            // The whole 3x3 spot, 499 to 501 by 332 to 334, must now be white in the working
            // bitmap.
            for (int x = 499; x <= 501; x++)
            {
                for (int y = 332; y <= 334; y++)
                {
                    Assert.Equal(Color.White.ToArgb(), main.actualImage.currentImg.GetPixel(x, y).ToArgb());
                }
            }
            // Paging away from a changed image saves it over its own file, since savePath is
            // empty.
            main.folgendesBild_Click(null, EventArgs.Empty);
            Assert.Contains(LangConstants.actImageEN + "a.png" + LangConstants.saveOKEN, Message());
            // (501, 334) is the spot's bottom right pixel, read back from the saved file.
            Assert.Equal(Color.White.ToArgb(), Pixel(path, 501, 334).ToArgb());
            // Near the bottom right corner of b.png the section is cut at (199, 99), so the spot
            // (390, 290) is the section's pixel (191, 191).
            Call(main, "PBXPresentedImage_MouseClick", null, Mouse(MouseButtons.Left, 390, 290));
            selection = main.selectionFrame;
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Right, 10, 10));
            Call(selection, "PBXSelectedSection_MouseClick", null, Mouse(MouseButtons.Left, 191, 191));
            Call(selection, "BTNApply_Click", null, EventArgs.Empty);
            Assert.Equal(Color.White.ToArgb(), main.actualImage.currentImg.GetPixel(390, 290).ToArgb());
        }

        [Fact]
        public void AfterTheLimitOfCleaningAreasRereadReloadsTheImageOnScreen()
        {
            string first = Image("a.png", 300, 200);
            // b.png is the image the limit is reached on. Reread later reloads it, not the first
            // image.
            Image("b.png", 400, 300);
            Start("EN");
            ShowImage(first);
            main.folgendesBild_Click(null, EventArgs.Empty);
            // The loop makes maxNoCleanRects + 2 clicks, 22 with the limit of 20, and none of them
            // applies a change.
            for (int n = 0; n <= ActualImage.maxNoCleanRects + 1; n++)
            {
                Call(main, "PBXPresentedImage_MouseClick", null, Mouse(MouseButtons.Left, 150, 150));
            }
            Assert.False(Field<Button>(main, "BTNreread").Enabled);
            // One more click gives the maxclean message and enables the reread button.
            Call(main, "PBXPresentedImage_MouseClick", null, Mouse(MouseButtons.Left, 150, 150));
            Assert.EndsWith(LangConstants.maxcleanEN, Message());
            Assert.True(Field<Button>(main, "BTNreread").Enabled);
            Field<Button>(main, "BTNreread").PerformClick();
            // Rereading starts a fresh count at -1, and the next applied cleaning brings it to 0.
            Assert.Equal(-1, ActualImage.nrCleanrects);
            Assert.Equal("b.png", main.actualImage.actImageName);
            Assert.StartsWith(LangConstants.lastImgEN, Message());
            Clean(150, 150);
            Assert.Equal(0, ActualImage.nrCleanrects);
        }

        [Fact]
        public void ResetBringsBackTheOriginalPixels()
        {
            string path = Image("a.png", 300, 200, 150, 100);
            Start("EN");
            ShowImage(path);
            Clean(150, 100);
            Assert.Equal(Color.White.ToArgb(), main.actualImage.currentImg.GetPixel(150, 100).ToArgb());
            // Reset reads the file again, so the black spot returns and the change flag and count
            // are cleared.
            Field<Button>(main, "BTNUndoAll").PerformClick();
            Assert.Equal(Color.Black.ToArgb(), main.actualImage.currentImg.GetPixel(150, 100).ToArgb());
            Assert.False(main.actualImage.actImageChanged);
            Assert.Equal(-1, ActualImage.nrCleanrects);
            Assert.Equal(LangConstants.imgResetEN, Message());
        }

        private void EnterTrim(string value)
        {
            Field<TextBox>(main, "TBXpix").Text = value;
            // The KeyUp handler reacts to Enter and parses the text as four numbers separated by
            // semicolons.
            Call(main, "TBXpix_KeyUp", null, new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void TrimCutsTheBordersOffTheSavedImageAndAWrongFormatResetsIt()
        {
            string path = Image("a.png", 300, 200);
            Image("b.png", 300, 200);
            Start("EN");
            ShowImage(path);
            EnterTrim("1;2");
            // Two values are rejected. The box goes back to 0;0;0;0 and trimming stays off.
            Assert.Equal(LangConstants.wrongBorderEN, Message());
            Assert.Equal("0;0;0;0", Text(main, "TBXpix"));
            Assert.False(DiaCleanerMain.doTrim);
            EnterTrim("1;2;3;4");
            Assert.True(DiaCleanerMain.doTrim);
            // With trimming on, paging saves even an unchanged image, because saveChangedImage
            // writes when either actImageChanged or doTrim is set.
            main.folgendesBild_Click(null, EventArgs.Empty);
            using (Bitmap saved = new Bitmap(path))
            {
                // Trim 1;2;3;4 is left, top, right, bottom: 300 - 1 - 3 = 296 wide and 200 - 2 - 4
                // = 194 high.
                Assert.Equal(new Size(296, 194), saved.Size);
            }
            // A double click turns trimming off and shows 0;0;0;0 again.
            Call(main, "TBXpix_DoubleClick", null, EventArgs.Empty);
            Assert.False(DiaCleanerMain.doTrim);
            Assert.Equal("0;0;0;0", Text(main, "TBXpix"));
        }

        [Fact]
        public void ASavePathKeepsTheOriginalAndStoresTheChangedCopyThere()
        {
            string path = Image("a.png", 300, 200, 150, 100);
            Image("b.png", 300, 200);
            string saveDir = Directory.CreateDirectory(Path.Combine(dir, "saved")).FullName;
            Start("EN");
            ShowImage(path);
            // The closing separator is needed because saveChangedImage joins savePath and the file
            // name without adding one.
            ActualImage.savePath = saveDir + Path.DirectorySeparatorChar;
            Clean(150, 100);
            main.folgendesBild_Click(null, EventArgs.Empty);
            // The file in imgs keeps its black spot, while the copy in the save folder has it
            // painted white.
            Assert.Equal(Color.Black.ToArgb(), Pixel(path, 150, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), Pixel(Path.Combine(saveDir, "a.png"), 150, 100).ToArgb());
        }

        [Fact]
        public void ExitSavesTheImageAndWritesTheIniAndTheLog()
        {
            string first = Image("a.png", 300, 200, 150, 100);
            string second = Image("b.png", 300, 200, 150, 100);
            Start("EN");
            ShowImage(first);
            main.folgendesBild_Click(null, EventArgs.Empty);
            Clean(150, 100);
            // The exit button saves the cleaned b.png, writes its path to the INI and ends the log
            // with the end-of-program lines before disposing the window.
            Field<Button>(main, "BTNExit").PerformClick();
            Assert.True(main.IsDisposed);
            Assert.Equal(Color.White.ToArgb(), Pixel(second, 150, 100).ToArgb());
            Assert.Equal(second + Environment.NewLine, File.ReadAllText("DiaCleanerINI.txt"));
            Assert.EndsWith(LangConstants.pgmEndEN + LangConstants.exitBtnEN + LangConstants.conFinEN + Environment.NewLine, Log());
        }

        // --- save folder menu item, hide selection button ---

        [Fact]
        public void SaveFolderMenuItemOpensTheFolderDialog()
        {
            Start("EN");
            ToolStripMenuItem item = Field<ToolStripMenuItem>(main, "sicherungspfadToolStripMenuItem");
            // The save-folder item is the fourth entry, at index 3, in the File menu.
            Assert.Equal(3, Field<ToolStripMenuItem>(main, "dateiToolStripMenuItem").DropDownItems.IndexOf(item));
            // The folder dialog opened by the item is cancelled, which leaves savePath empty and
            // shows noSaveFldr.
            CancelNextDialog();
            item.PerformClick();
            Assert.Equal(LangConstants.noSaveFldrEN, Message());
            Assert.Equal("", ActualImage.savePath);
        }

        [Fact]
        public void HideSelectionClosesTheSelectionWindowOrSaysNoneIsActive()
        {
            string path = Image("a.png", 300, 200);
            Start("EN");
            Button hide = Field<Button>(main, "BTNHideSelection");
            hide.PerformClick();
            // With no selection window open, the button only reports that none is active.
            Assert.Equal(LangConstants.noActCorrEN, Message());
            ShowImage(path);
            Call(main, "PBXPresentedImage_MouseClick", null, Mouse(MouseButtons.Left, 150, 100));
            Selection selection = main.selectionFrame;
            hide.PerformClick();
            Assert.True(selection.IsDisposed);
            // Hiding disposes the selection window and clears the main window's reference, so a
            // later click on the button reports that none is active again.
            Assert.Null(main.selectionFrame);
            Assert.Equal(LangConstants.selWinHiddenEN, Message());
        }
    }
}
