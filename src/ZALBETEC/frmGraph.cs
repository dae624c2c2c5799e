/*
 * Plots the shared LOG records as a PM2.5-over-time line and saves them as a .dat log file. The
 * load handler reads MData.LOG, so the records must be filled before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using nFile;
using nStruct;

namespace ZALBETEC {
    public partial class frmGraph : Form {
        public frmGraph() {
            InitializeComponent();
        }

        /// <summary>
        /// Draws LOG records 0 to dNo - 1 as PM2.5 over their date-time.
        /// </summary>
        private void frmGraph_Load(object sender, EventArgs e) {
            GraphPane pane = zgcLog.GraphPane;

            // A log opened from a file is titled with its file name; otherwise the generic title
            // is used.
            pane.Title.Text = MData.LOG.IsFileRead ? MData.LOG.filename : "PM2.5 Log";
            pane.XAxis.Title.Text = "DateTime";
            pane.YAxis.Title.Text = "PM2.5";
            pane.XAxis.Type = AxisType.Date;

            PointPairList list = new PointPairList();
            for (int i = 0; i < MData.LOG.dNo; i++)
                list.Add(new XDate(MData.LOG.data[i].DT), MData.LOG.data[i].PM2d5);
            pane.AddCurve("PM2.5", list, Color.Blue, SymbolType.None);

            zgcLog.AxisChange();
            zgcLog.Invalidate();
        }

        private void mnuSave_Click(object sender, EventArgs e) {
            saveDlg.Title = "Dust Sensor Log File Save As ...";
            saveDlg.Filter = "(*.dat)|*.dat";
            // The dialog proposes a name built from the current time, and the records are written
            // only if the user confirms.
            saveDlg.FileName = cFile.Log_Make_FileName(DateTime.Now);
            if (saveDlg.ShowDialog() == DialogResult.OK)
                cFile.Log_File_DSM101_PM2d5_Write(saveDlg.FileName);
        }
    }
}
