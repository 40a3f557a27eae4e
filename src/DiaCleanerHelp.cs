/*
 * Builds the help window in German or English from the language code passed to its constructor.
 * The caption, heading, both read-only help texts, the cleaning-section picture and the exit
 * button's label come from LangConstants and the resources. The exit button disposes the window
 * through beenden.
 */
using System;
using System.Windows.Forms;

namespace DiaCleaner
{
    /// <summary>
    /// The help window: heading, the two help texts and the picture of a cleaning section, all in
    /// the language it is built with.
    /// </summary>
    public partial class DiaCleanerHelp : Form
    {
        public string theLang = "";

        public DiaCleanerHelp(string aLang)
        {
            this.InitializeComponent();
            theLang = aLang;
            // Only "DE" and "EN" are matched. Any other code leaves the caption, heading, texts
            // and button label as the designer left them, which is empty, and the picture box
            // shows no picture.
            if (theLang == "DE")
            {
                this.Text = LangConstants.windowHeadlineDE;
                this.LBLHeading.Text = LangConstants.headingDE;
                this.TBXHelp1.Text = LangConstants.help1DE;
                this.TBXHelp2.Text = LangConstants.help2DE;
                this.PBXCleaningSection.Image = Properties.Resources.CleaningSectionDE;
                this.BTNExit.Text = LangConstants.exitDE;
            }
            if (theLang == "EN")
            {
                this.Text = LangConstants.windowHeadlineEN;
                this.LBLHeading.Text = LangConstants.headingEN;
                this.TBXHelp1.Text = LangConstants.help1EN;
                this.TBXHelp2.Text = LangConstants.help2EN;
                this.PBXCleaningSection.Image = Properties.Resources.CleaningSectionEN;
                this.BTNExit.Text = LangConstants.exitEN;
            }
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.beenden();
        }

        /// <summary>
        /// Dispose closes the window, so an instance cannot be shown again once this has run. The
        /// exit button's handler calls this.
        /// </summary>
        public void beenden()
        {
            this.Dispose();
        }
    }
}
