using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;




namespace DiaCleaner
{
    public partial class Selection : Form
    {
        #region fields of the class Selection

        /// <summary>
        /// The most recently created instance.
        /// </summary>
        public static Selection theSelection;
        public static ActualImage theActualImage;
        public Bitmap theCurrentImage;
        public Point ulC;  // the top left point of the selection within the resized image
        /// <summary>
        /// Set once when the type is first used, from the main window's current image, so the
        /// section size is fixed after the first Selection is created.
        /// </summary>
        public static int sectionWidthHeight = DiaCleanerMain.theDiaCleanerMain.actualImage.oCA;
        public int sectionWidth = Selection.sectionWidthHeight;
        public int sectionHeight = Selection.sectionWidthHeight;
        public Bitmap croppedImg;
        public Bitmap imgSelectionBackup;
        public static Boolean colorArrayExists = false;
        public bool colorSelected = false;
        // replRect: 5x5 quadratische Selektion eines Ausschnitts aus dem Staub- oder Kratzbild
        public Bitmap replRect = new Bitmap(5, 5);
        public int replDim = 5;
        public int noReplTL;
        public int noReplR;
        public int noReplB;
        public bool mouseDown = false;
        public byte[] cropImgRgbValues;
        public int cropImgBytes;
        public System.Drawing.Imaging.BitmapData cropBmpData;
        
        public string theLang = "";

        #endregion fields of the class Selection

        #region constructors of the class Selection
        public Selection(string aLang)
        {
            this.InitializeComponent();
            theLang = aLang;
            string aTitle = "";
            if (theLang == "DE") { aTitle = LangConstants.selWinCleanDE; }
            if (theLang == "EN") { aTitle = LangConstants.selWinCleanEN; }
            this.Text = aTitle;

            Selection.theSelection = this;
            Selection.theActualImage = DiaCleanerMain.theDiaCleanerMain.actualImage;
            this.theCurrentImage = Selection.theActualImage.currentImg;
            this.PBXSelectedSection.Width = this.sectionWidth;
            this.PBXSelectedSection.Height = this.sectionHeight;
            // Margin kept clear while dragging: with replDim 5 this is ceil(2.5) = 3, so for a
            // 200-pixel section a drag only paints when 3 < x < 197 and 3 < y < 197.
            noReplTL = (int)(Math.Ceiling(this.replDim / 2f));
            noReplR = this.sectionWidth - noReplTL;
            noReplB = this.sectionHeight - noReplTL;
            this.colorSelected = false;
        }
        #endregion constructors of the class Selection
        #region die Klasse Selection
        #region öffentliche Methoden der Klasse Selection
        public void showSelection(Image aImage)
        {
            string aText = "";
            if (theLang == "DE") { aText = LangConstants.selColorDE; }
            if (theLang == "EN") { aText = LangConstants.selColorEN; }
            this.TBXMsg.Text = aText;

            // croppedImg is the same bitmap as the argument and is painted directly; the clone is
            // the only copy that undo can restore.
            this.croppedImg = (Bitmap)aImage;
            imgSelectionBackup = (Bitmap)aImage.Clone();
            this.PBXSelectedSection.Image = aImage;
            this.PBXSelectedSection.Show();
            string undo = "";
            if (theLang == "DE") { undo = LangConstants.undoChangeDE; }
            if (theLang == "EN") { undo = LangConstants.undoChangeEN; }
            BTNUndo.Text = undo;

            string apply = "";
            if (theLang == "DE") { apply = LangConstants.applyChangeDE; }
            if (theLang == "EN") { apply = LangConstants.applyChangeEN; }
            BTNApply.Text = apply;
        }

        #endregion öffentliche Methoden der Klasse Selection
        #region Ereignisverwaltung für die Form von Selection

        private void PBXSelectedSection_MouseClick(object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;
            this.TBXMsg.Text = "";
            MouseButtons mButtonClicked = e.Button;

            Point aPoint = new Point(x, y);
            if (mButtonClicked == MouseButtons.Middle)
            {
                // The middle button applies the changes and closes the window in the same way as
                // the Apply button.
                this.BTNApply_Click(this, null);
            }
            else
                if (mButtonClicked == MouseButtons.Right)
                {
                    // Selction of the rectangle with the background color of the image
                    this.setReplacementAreaPixels(aPoint);
                    string theText = "";
                    if (this.theLang == "DE") { theText = LangConstants.colDefinedDE; }
                    if (this.theLang == "EN") { theText = LangConstants.colDefinedEN; }
                    this.TBXMsg.Text = theText;
                }
                else
                {
                    if (!this.colorSelected)
                    {
                        string theText = "";
                        if (this.theLang == "DE") { theText = LangConstants.noColSelDE; }
                        if (this.theLang == "EN") { theText = LangConstants.noColSelEN; }
                        this.TBXMsg.Text = theText;
                    }
                    else
                    {
                        // cleaning of the clicked dirt spot or scratch with the selected rectangle
                        this.cleanDirtyArea(aPoint, Selection.theActualImage.cleanRect[ActualImage.nrCleanrects]);
                    }
                }

        }
        #endregion Ereignisverwaltung für die Form von Selection
        #region sonstige Methoden der Klasse Selection
        /// <summary>
        /// ulC is scaled by resizeRatio while selPoint is added unscaled. Example: ulC (100, 50),
        /// ratio 2.5, click (10, 20) gives (260, 145).
        /// </summary>
        public Point convertSelToImagePoint(Point selPoint, Point ulC)
        {
            Point imagePoint = new Point(0, 0);
            // calculating the imagePoint from the ulC in the resized Image and from the
            // selPoint in the cropped part of the resized Image
            imagePoint.X = (int)Math.Round(ulC.X * Selection.theActualImage.resizeRatio + selPoint.X);
            imagePoint.Y = (int)Math.Round(ulC.Y * Selection.theActualImage.resizeRatio + selPoint.Y);

            return imagePoint;
        }

        /// <summary>
        /// Copies a 5x5 block around the click into replRect. The block is clamped so it stays
        /// fully inside the cropped image, so a click at (0, 0) takes pixels 0..4 on both axes.
        /// </summary>
        public void setReplacementAreaPixels(Point selPoint)
        {
            int x;
            int y;
            // selPoint is the upper left corner of the cropped test Area = Selection image
            int x1 = selPoint.X - 2;
            int y1 = selPoint.Y - 2;
            // colorBuffer is a pixel of the selection image used for the replacement of dirt pixels
            Color colorBuffer = Color.White;
            // adjust x and y of the upper left corner relative to the limits of the cropped image
            if (x1 < 0) { x1 = 0; }
            // This assumes the cropped image is at least 5 pixels wide and high; a smaller image
            // would give a negative start.
            if (x1 > (croppedImg.Width - 5)) { x1 = croppedImg.Width - 5; }
            if (y1 < 0) { y1 = 0; }
            if (y1 > (croppedImg.Height - 5)) { y1 = croppedImg.Height - 5; }
            // xEnde is the x value of the lower right corner of the replacement area
            int xEnde = x1 + 5;
            // yEnde is the y value of the lower right corner of the replacement area
            int yEnde = y1 + 5;

            for (x = x1; x < xEnde; x++)
            {
                for (y = y1; y < yEnde; y++)
                {
                    colorBuffer = croppedImg.GetPixel(x, y);
                    this.replRect.SetPixel(x - x1, y - y1, colorBuffer);
                }
            }
            this.colorSelected = true;
        }
        /// <summary>
        /// Paints replRect into the view at the clamped 5x5 block and into the full image at the
        /// same block, moved by the corner of cropArea, where the section was cut from it.
        /// </summary>
        public void cleanDirtyArea(Point selPoint, Rectangle aRect)
        {
            Point rectP = Selection.theActualImage.cropArea.Location; // crop Rectangle - Pixel: reached when öpening the original file
            Point imageP = new Point(0, 0);  // image pixel in the current actual viewed image
            Color replColor = Color.White; // los gehr's: first replacement pixel
            int nrReplPixels = 0;  // Initialisierung of the number of replaced pixels in the curr. actual image
            int x;
            int y;
            int x1 = selPoint.X - 2;       // the upper left corner of the cropped test Area = Selection image
            int y1 = selPoint.Y - 2;
            int newX = 0;
            int newY = 0;

            // adjust x and y of the upper left corner within the limits of the cropped image
            if (x1 < 0) { x1 = 0; }
            if (x1 > (croppedImg.Width - 5)) { x1 = croppedImg.Width - 5; }
            if (y1 < 0) { y1 = 0; }
            if (y1 > (croppedImg.Height - 5)) { y1 = croppedImg.Height - 5; }

            imageP = new Point(rectP.X + x1, rectP.Y + y1);
            // replace all pixels in the 5x5 selection rectangle
            for (x = 0; x < 5; x++)
            {
                for (y = 0; y < 5; y++)
                {
                    replColor = this.replRect.GetPixel(x, y);
                    this.croppedImg.SetPixel(x1 + x, y1 + y, replColor);
                    // calculate coordinates within to be cleaned resized Image
                    try
                    {
                        newX = imageP.X + x;
                        // Clamping to 0 only protects the top and left edges; a pixel past the
                        // right or bottom edge throws, is caught below and is not counted. Both
                        // happen only where cropArea reaches past the image.
                        if (newX < 0) { newX = 0; }
                        newY = imageP.Y + y;
                        if (newY < 0) { newY = 0; }
                        theCurrentImage.SetPixel(newX, newY, replColor);
                        // Counts only the writes to the full image that succeed; writes that fall
                        // on the top or left edge repeat the same clamped pixel and are counted
                        // again.
                        nrReplPixels++;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("selPoint (stmt 175) ex i = " + x + ", k = " + y + " ex=" + ex);
                    }
                }
            }
           
            DiaCleanerMain.theDiaCleanerMain.SetNoPixelsChanged(DiaCleanerMain.theDiaCleanerMain.GetNoPixelsChanged() + nrReplPixels);

            this.PBXSelectedSection.Image = this.croppedImg;
            this.PBXSelectedSection.Show();
        }
        // when being in replacement mode using the left mouse button we can use a slanting path
        public void PBXSelectedSection_MouseMove(object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;
            MouseButtons mButtonClicked = e.Button;
            Point aPoint = new Point(x, y);
            // The strict margins keep a drag close to the border from painting, while a single
            // click there is still clamped and painted.
            if (x > this.noReplTL && y > this.noReplTL && x < this.noReplR && y < this.noReplB && this.mouseDown && this.colorSelected)
            {
                this.cleanDirtyArea(aPoint, Selection.theActualImage.cleanRect[ActualImage.nrCleanrects]);
            }
        }

        private void PBXSelectedSection_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, so a right-button drag never paints.
            if (e.Button == MouseButtons.Left) { this.mouseDown = true; }
        }

        private void PBXSelectedSection_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { this.mouseDown = false; }
        }

        private void BTNApply_Click(object sender, EventArgs e)
        {
            // save modifications to actual resized image
            Selection.theActualImage.currentResized = Selection.theActualImage.resizeImage(this.theCurrentImage);
            // redraw modifications to Leinwand
            DiaCleanerMain.theDiaCleanerMain.drawResized();
            DiaCleanerMain.theDiaCleanerMain.drawCleanedRectagles();
            // close selection window
            this.Dispose();
        }

        private void BTNUndo_Click(object sender, EventArgs e)
        {
            // reset the selected area to original state
            this.croppedImg = (Bitmap)this.imgSelectionBackup.Clone();
            this.PBXSelectedSection.Image = this.croppedImg;
            this.PBXSelectedSection.Refresh();
            this.PBXSelectedSection.Update();
            this.PBXSelectedSection.Show();
            // The painted pixels are in the full image too, so its part under the section gets
            // the section's original pixels back.
            Rectangle cropArea = Selection.theActualImage.cropArea;
            Rectangle restored = Rectangle.Intersect(cropArea, new Rectangle(Point.Empty, this.theCurrentImage.Size));
            for (int x = restored.Left; x < restored.Right; x++)
            {
                for (int y = restored.Top; y < restored.Bottom; y++)
                {
                    this.theCurrentImage.SetPixel(x, y, this.imgSelectionBackup.GetPixel(x - cropArea.X, y - cropArea.Y));
                }
            }
            // After undo, a new patch must be picked before painting works again.
            this.colorSelected = false;
            string resetMsg = "";
            if (theLang == "DE") { resetMsg = LangConstants.chgResetDE; }
            if (theLang == "EN") { resetMsg = LangConstants.chgResetEN; }
            this.TBXMsg.Text = resetMsg;
        }
        #endregion sonstige Methoden der Klasse Selection

        #endregion die Klasse Selection


    }
}
