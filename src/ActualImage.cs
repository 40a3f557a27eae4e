using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
namespace DiaCleaner
{
	/// <summary>
	/// The image on screen: its full-size working bitmap, its preview, the rectangles cleaned in
	/// it, and loading, paging, resetting and saving within DiaCleanerMain.allImages.
	/// </summary>
	public class ActualImage
	{
		public static ActualImage actualImg;
		public static int nrCleanrects = -1;
		public static int maxNoCleanRects = 20;
		public static string savePath = "";
		public Bitmap currentImg = null;
		public Bitmap currentResized = null;
		public float resizeRatio = 1f;
		public int oCA = 200;
		public int rCA = 200;
		// The click handler stores at nrCleanrects + 1 while nrCleanrects is not above the
		// limit, so the last index used is maxNoCleanRects + 1.
		public Rectangle[] cleanRect = new Rectangle[maxNoCleanRects + 2];
		public Rectangle cropArea;
		public int currentImgIndex = -1;
		public string actImageName = "";
		public bool actImageChanged = false;
		public ActualImage()
		{
			actualImg = this;
		}
		/// <summary>
		/// The position of url in the folder listing, 0 when it is not listed.
		/// </summary>
		public int SetIndexFirstImage(string url)
		{
			currentImgIndex = Array.IndexOf(DiaCleanerMain.theDiaCleanerMain.allImages, url);
			if (currentImgIndex < 0)
			{
				currentImgIndex = 0;
			}
			return currentImgIndex;
		}
		/// <summary>
		/// Loads the file at index as a 32-bit copy, so that SetPixel and Clone work on it and the
		/// file is not held open. The file's path is kept in the bitmap's Tag for reset and save.
		/// A file that is no readable image leaves both bitmaps null and is noted in the log.
		/// </summary>
		public Bitmap getCurrentImage(int index)
		{
			DiaCleanerMain main = DiaCleanerMain.theDiaCleanerMain;
			currentImgIndex = index;
			main.actImgIndex = index;
			nrCleanrects = -1;
			actImageChanged = false;
			string url = main.allImages[index];
			actImageName = Path.GetFileName(url);
			try
			{
				using (Image fileImg = Image.FromFile(url))
				{
					currentImg = new Bitmap(fileImg);
				}
				currentImg.Tag = url;
				currentResized = resizeImage(currentImg);
			}
			catch (Exception)
			{
				currentImg = null;
				currentResized = null;
				String aText = "";
				if (main.theLang == "DE")
				{
					aText = LangConstants.cantReadDE;
				}
				if (main.theLang == "EN")
				{
					aText = LangConstants.cantReadEN;
				}
				main.logWriter.WriteLine(url + aText);
				main.logWriter.Flush();
			}
			return currentImg;
		}
		/// <summary>
		/// Past the end the index stops at allImages.Length and the image on screen stays.
		/// </summary>
		public Bitmap getFollowingImage()
		{
			if (currentImgIndex + 1 < DiaCleanerMain.theDiaCleanerMain.allImages.Length)
			{
				return getCurrentImage(currentImgIndex + 1);
			}
			currentImgIndex = DiaCleanerMain.theDiaCleanerMain.allImages.Length;
			return currentImg;
		}
		/// <summary>
		/// Before the start the index stops at -1 and the image on screen stays.
		/// </summary>
		public Bitmap getPreviousImage()
		{
			if (currentImgIndex > 0)
			{
				return getCurrentImage(currentImgIndex - 1);
			}
			currentImgIndex = -1;
			return currentImg;
		}
		/// <summary>
		/// Shrinks the image to fit orgImageBox with its aspect ratio kept; an image that fits
		/// already keeps ratio 1. Sets resizeRatio and rCA, the cut square in preview pixels.
		/// </summary>
		public Bitmap resizeImage(Bitmap aImage)
		{
			Rectangle box = DiaCleanerMain.orgImageBox;
			resizeRatio = Math.Max(1f, Math.Max((float)aImage.Width / box.Width, (float)aImage.Height / box.Height));
			rCA = (int)Math.Round(oCA / resizeRatio);
			int width = Math.Max(1, (int)Math.Round(aImage.Width / resizeRatio));
			int height = Math.Max(1, (int)Math.Round(aImage.Height / resizeRatio));
			return new Bitmap(aImage, width, height);
		}
		/// <summary>
		/// The preview centred in orgImageBox.
		/// </summary>
		public Point getResizedImagePosition()
		{
			Rectangle box = DiaCleanerMain.orgImageBox;
			if (currentResized == null)
			{
				return box.Location;
			}
			return new Point(box.X + (box.Width - currentResized.Width) / 2, box.Y + (box.Height - currentResized.Height) / 2);
		}
		public string GetImageSize()
		{
			if (currentImg == null)
			{
				String aText = "";
				if (DiaCleanerMain.theDiaCleanerMain.theLang == "DE")
				{
					aText = LangConstants.notAvailDE;
				}
				if (DiaCleanerMain.theDiaCleanerMain.theLang == "EN")
				{
					aText = LangConstants.notAvailEN;
				}
				return aText;
			}
			return currentImg.Width + " x " + currentImg.Height;
		}
		/// <summary>
		/// The picture box is larger than the preview, so a click beside the preview is moved to
		/// its nearest edge.
		/// </summary>
		public Point correctPointPosition(Point aPoint)
		{
			int x = Math.Max(0, Math.Min(aPoint.X, currentResized.Width - 1));
			int y = Math.Max(0, Math.Min(aPoint.Y, currentResized.Height - 1));
			return new Point(x, y);
		}
		/// <summary>
		/// Reads the image on screen from its file again, dropping every change.
		/// </summary>
		public void resetImage()
		{
			if (currentImg != null)
			{
				string url = (string)currentImg.Tag;
				using (Image fileImg = Image.FromFile(url))
				{
					currentImg = new Bitmap(fileImg);
				}
				currentImg.Tag = url;
				currentResized = resizeImage(currentImg);
			}
			nrCleanrects = -1;
			actImageChanged = false;
		}
		/// <summary>
		/// Writes the image on screen when it was changed or doTrim is on, cut by trimPixels (left,
		/// top, right, bottom) when doTrim is on, in the format of its extension, into savePath
		/// when that is set, else over its own file. Returns the message, "" when nothing was
		/// written.
		/// </summary>
		public string saveChangedImage(bool doTrim)
		{
			if (currentImg == null || (!actImageChanged && !doTrim))
			{
				return "";
			}
			string theLang = DiaCleanerMain.theDiaCleanerMain.theLang;
			String aText = "";
			if (theLang == "DE")
			{
				aText = LangConstants.actImageDE + actImageName;
			}
			if (theLang == "EN")
			{
				aText = LangConstants.actImageEN + actImageName;
			}
			try
			{
				Bitmap toSave = currentImg;
				if (doTrim)
				{
					int[] trim = DiaCleanerMain.trimPixels;
					Rectangle kept = new Rectangle(trim[0], trim[1], currentImg.Width - trim[0] - trim[2], currentImg.Height - trim[1] - trim[3]);
					toSave = currentImg.Clone(kept, currentImg.PixelFormat);
				}
				string fileURL = (string)currentImg.Tag;
				if (savePath.Length > 0)
				{
					fileURL = savePath + actImageName;
				}
				ImageFormat format = ImageFormat.Jpeg;
				switch (Path.GetExtension(fileURL).ToLower())
				{
					case ".png": format = ImageFormat.Png; break;
					case ".bmp": format = ImageFormat.Bmp; break;
					case ".gif": format = ImageFormat.Gif; break;
					case ".tif": format = ImageFormat.Tiff; break;
					case ".tiff": format = ImageFormat.Tiff; break;
				}
				toSave.Save(fileURL, format);
				actImageChanged = false;
				if (theLang == "DE")
				{
					aText = aText + LangConstants.saveOKDE;
				}
				if (theLang == "EN")
				{
					aText = aText + LangConstants.saveOKEN;
				}
			}
			catch (Exception ex)
			{
				if (theLang == "DE")
				{
					aText = aText + LangConstants.saveNotOKDE + ex.Message;
				}
				if (theLang == "EN")
				{
					aText = aText + LangConstants.saveNotOKEN + ex.Message;
				}
			}
			return aText;
		}
		public void ActualImageDispose()
		{
			if (currentImg != null)
			{
				currentImg.Dispose();
			}
			if (currentResized != null)
			{
				currentResized.Dispose();
			}
		}
	}
}
