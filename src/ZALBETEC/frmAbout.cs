/*
 * Shows a fixed, always-on-top about window, and closing it in any way makes the owning main form
 * visible again.
 */
using System;
using System.Windows.Forms;


namespace ZALBETEC
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {

        }

        private void frmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The owner is expected to be the main form, which is shown again here.
            frmMain F = Owner as frmMain;
            F.Visible  = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
