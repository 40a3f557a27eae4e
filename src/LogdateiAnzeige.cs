/*
 * Shows log text in a form, one list entry per line, framed by blank entries and followed by a
 * closing note. The window title and the note are picked by the language code "DE" or "EN"; any
 * other code leaves both empty. SetContent stores the text and fills the list. Closing the form
 * disposes it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DiaCleaner
{
    public partial class LogdateiAnzeige : Form
    {
        public string logContent;
        public static string lineFeed = Environment.NewLine;
        public string theLang = "";
        public LogdateiAnzeige(string aLang)
        {
            this.InitializeComponent();
            theLang = aLang;
            this.LBLHeadline.Select();
            string aTitle = "";
            if (theLang == "DE") { aTitle = LangConstants.logHeaderDE; }
            if (theLang == "EN") { aTitle = LangConstants.logHeaderEN; }
            this.Text = aTitle;

        }
        #region die Klasse LogdateiAnzeige
        #region Ereignisverwaltung für die Form von LogdateiAnzeige
        private void LogdateiAnzeige_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.beenden();
        }
        #endregion
        #region sonstige Prozeduren der Klasse LogdateiAnzeige
        private void beenden()
        {
            this.Dispose();
        }
        #endregion
        #region Klasse LogdateiAnzeige: weitere Methoden
        public void SetContent(string logFileContent)
        {
            this.logContent = logFileContent;
            this.fillListBox();
        }
        /// <summary>
        /// Reads logContent, so SetContent or the field must supply text first. Entries are
        /// appended and never cleared, so a second call repeats everything below the earlier
        /// entries.
        /// </summary>
        public void fillListBox()
        {
            // With a two-character lineFeed, "a" + lineFeed + "b" gives entry "a" and start 3. The
            // search then fails, so entry "b" ends at 5 and start 7 ends the loop. Text ending in
            // lineFeed adds no empty last entry. Empty text adds only the frame and note.
            int displayTextLength = logContent.Length;
            string itemString0 = " ";
            string itemString2 = "";
            if (theLang == "DE") { itemString2 = LangConstants.itemString2DE; }
            if (theLang == "EN") { itemString2 = LangConstants.itemString2EN; }
            string viewString = "";
            int start = 0;
            int length = 0;
            logList.Items.Add(itemString0);
            while (start < displayTextLength)
            {
                // Splits the log on lineFeed, the line break that WriteLine writes; a final line
                // without one is still shown because a missing separator counts as the end of
                // the text.
                length = this.logContent.IndexOf(lineFeed, start);
                if (length < 0) { length = displayTextLength; }
                viewString = this.logContent.Substring(start, (length - start));
                logList.Items.Add(viewString);
                // Skips the characters of the lineFeed separator.
                start = (length + lineFeed.Length);
            }
            logList.Items.Add(itemString0);
            logList.Items.Add(itemString2);
        }

        #endregion  Klasse LogdateiAnzeige: weitere Methoden
        #endregion  die Klasse LogdateiAnzeige

    }
}
