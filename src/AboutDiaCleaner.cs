using System;
using System.Windows.Forms;

namespace DiaCleaner
{
    /// <summary>
    /// The about window: the program's name and its version in the main window's language.
    /// </summary>
    public partial class AboutDiaCleaner : Form
    {
        public AboutDiaCleaner()
        {
            this.InitializeComponent();
            this.LBLVersion.Text = DiaCleanerMain.actVersion;
        }

        public void beenden()
        {
            this.Dispose();
        }
    }
}
