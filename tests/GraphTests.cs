/*
 * Writes log files to a temp folder, opens them through File > Open, and reads the plotted curve
 * back from the graph window's ZedGraph control. A round trip through Save checks that a saved
 * file plots the same points as the file it came from, and a file with a different header must be
 * refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using Xunit;

namespace ZALBETEC.Tests
{
    /// <summary>
    /// File > Open of a saved log, the graph window, and its File > Save.
    /// </summary>
    public class GraphTests
    {
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "dsm101-test-files");

        static string Write(string name, string text)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// The file answer is queued before the menu click that shows the dialog, and the graph
        /// window is then found among the main window's owned forms.
        /// </summary>
        static Window<frmGraph> Open(Window<frmMain> main, string path)
        {
            Ui.AnswerFileDialog(path);
            main.Click("openToolStripMenuItem");
            return MainWindow.Owned<frmGraph>(main);
        }

        static PointPair[] Points(Window<frmGraph> graph) =>
            Ui.Run(() =>
            {
                IPointList points = graph.Get<ZedGraphControl>("zgcLog").GraphPane.CurveList[0].Points;
                return Enumerable.Range(0, points.Count).Select(i => points[i]).ToArray();
            });

        [Fact]
        public void Open_shows_a_saved_log_and_Save_writes_a_file_that_Open_shows_again()
        {
            // A file is the format line, a column heading line, then tab-separated records each
            // ending in a tab.
            string path = Write("hand.dat",
                "DSM101 PM2.5 V1.0\nNo\tDateTime\tPM2d5(CAL)\t\n" +
                "1\t2021-05-21 09:00:00\t18\t\n2\t2021-05-21 10:30:00\t25\t\n3\t2021-05-22 00:00:05\t7\t\n");
            string saved = Path.Combine(Folder, "saved.dat");
            // Deleting first keeps a file from an earlier run from passing the check.
            File.Delete(saved);

            using (var main = MainWindow.Open(""))
            {
                PointPair[] shown;
                using (var graph = Open(main, path))
                {
                    shown = Points(graph);
                    Assert.Equal(3, shown.Length);
                    Assert.Equal(new DateTime(2021, 5, 21, 9, 0, 0), new XDate(shown[0].X).DateTime);
                    Assert.Equal(18, shown[0].Y);
                    Assert.Equal(new DateTime(2021, 5, 22, 0, 0, 5), new XDate(shown[2].X).DateTime);
                    Assert.Equal(7, shown[2].Y);
                    // A log opened from a file uses its path as the graph title.
                    Assert.Equal(path, Ui.Run(() => graph.Get<ZedGraphControl>("zgcLog").GraphPane.Title.Text));

                    Ui.AnswerFileDialog(saved);
                    graph.Click("mnuSave");
                }
                // Comparing X and Y pairs checks that both times and values survive the save.
                using (var graph = Open(main, saved))
                    Assert.Equal(shown.Select(p => (p.X, p.Y)), Points(graph).Select(p => (p.X, p.Y)));
            }
        }

        [Fact]
        public void Open_of_another_format_reports_an_error_and_opens_no_graph()
        {
            string path = Write("other.dat", "DUST TYPE A DEVICE_V1.0\nNo\tDateTime\tPM2d5(CAL)\t\n1\t2021-05-21 09:00:00\t18\t\n");
            using (var main = MainWindow.Open(""))
            {
                var message = Ui.AnswerMessageBox(DialogResult.OK);
                Ui.AnswerFileDialog(path);
                main.Click("openToolStripMenuItem");
                // The first line is the only difference from a good file, and the load is refused
                // with no graph window owned by the main window.
                Assert.Equal("File Format Error!", message());
                Assert.Empty(Ui.Run(() => main.Form.OwnedForms));
            }
        }
    }
}
