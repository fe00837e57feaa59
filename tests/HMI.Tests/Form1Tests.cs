/*
 * Drives the real Form1 end to end: each test uses socat to join /dev/ttyUSB9 to a second
 * pseudo-terminal, writes readings into that second end as the board would, and a background
 * thread collects the lines that Form1 writes back into answers. Form1's private controls and its
 * port are reached by reflection through Get and Port, and the form is created and shown on first
 * use. Send and Pump keep the test thread processing Windows messages, so that work queued for the
 * form is handled before the asserts. Modal answers the message boxes and file dialogs that an
 * action opens, through a timer that ticks inside their modal loops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MetroFramework.Controls;
using Xunit;

namespace HMI.Tests
{
    /// <summary>
    /// Each test shows Form1 as Main does and plays the board on the other end of a socat
    /// pseudo-terminal pair whose HMI end is /dev/ttyUSB9.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private const string PortName = "/dev/ttyUSB9";

        /// <summary>
        /// The board's end of the pseudo-terminal pair, which socat creates as a link and Dispose
        /// deletes.
        /// </summary>
        private readonly string boardName = Path.Combine(Path.GetTempPath(), "hmi-test-board");

        private readonly Process socat;

        /// <summary>
        /// A write-only stream with a one-byte buffer, so that each Write reaches the
        /// pseudo-terminal at once; answers come in through a separate stream in ReadAnswers.
        /// </summary>
        private readonly FileStream board;

        /// <summary>
        /// The lines that Form1 wrote to the port, in arrival order. ReadAnswers adds to it under a
        /// lock on the list itself, and Send compares its Count before and after each reading.
        /// </summary>
        private readonly List<string> answers = new List<string>();

        private Form1 form;

        public Form1Tests()
        {
            // Both ends are raw and have echo off, so bytes pass through unchanged and Form1's own
            // writes never come back to it as readings.
            this.socat = Process.Start("socat", "pty,raw,echo=0,link=" + Form1Tests.PortName + " pty,raw,echo=0,link=" + this.boardName);
            // The links exist only once socat is running, so the test waits for both; Pump fails
            // the test after 10 seconds.
            this.Pump(() => File.Exists(Form1Tests.PortName) && File.Exists(this.boardName));
            this.board = new FileStream(this.boardName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            // The reader starts before any test writes, so answers are captured from the first
            // reading on.
            Thread reader = new Thread(this.ReadAnswers);
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// Form1, shown on the test's own thread at first use, as Main does, so that the port's
        /// reader hands lines to the thread that the test runs.
        /// </summary>
        private Form1 Window
        {
            get
            {
                if (this.form == null)
                {
                    this.form = new Form1();
                    this.form.Show();
                }
                return this.form;
            }
        }

        public void Dispose()
        {
            // The form is null when the test never used Window.
            this.form?.Dispose();
            this.board.Dispose();
            // Killing socat ends the pseudo-terminals, so the reader thread's ReadLine returns
            // null or throws IOException, and that thread stops.
            this.socat.Kill();
            this.socat.WaitForExit();
            // File.Delete raises no error if socat has already removed a link.
            File.Delete(Form1Tests.PortName);
            File.Delete(this.boardName);
        }

        [Fact]
        public void Start_ListsThePortsFoundAndSetsUpTheChart()
        {
            Assert.True(this.Window.Visible);
            // GetPortNames lists the files matching /dev/ttyUSB*, so the socat link appears under
            // its full path.
            Assert.Contains(Form1Tests.PortName, this.Get<MetroListView>("listPort").Items.Cast<ListViewItem>().Select(item => item.Text));
            Chart graf = this.Get<Chart>("graf");
            Assert.Equal(new[] { "Senzor", "Dioda", "Pasmo necitlivosti+", "Pasmo necitlivosti-", "Svitivost Diody", "Zadana" }, graf.Series.Select(series => series.Name));
            Assert.Equal("Cas", graf.ChartAreas[0].AxisX.Title);
            Assert.Equal(1000.0, graf.ChartAreas[0].AxisY.Maximum);
        }

        [Fact]
        public void Pripojeni_OpensTheOneSelectedPort_AndWithNoneSelectedOpensNothing()
        {
            // With no list item selected, Pripojeni shows exactly this one message box and leaves
            // myPort null.
            Assert.Equal(new[] { "Nevybran zadny port nebo vice portu" }, this.Modal(() => this.Click("pripojeniBtn")));
            Assert.Null(this.Get<object>("myPort"));
            this.Connect();
            Assert.Equal(true, this.Port("IsOpen"));
            Assert.Equal(9600, this.Port("BaudRate"));
            Assert.Equal(8, this.Port("DataBits"));
            Assert.Equal("None", this.Port("Parity").ToString());
            Assert.All(this.Get<Chart>("graf").Series, series => Assert.Empty(series.Points));
            // The first port is kept so the test can check that the second Connect closed the port
            // it replaced.
            object first = this.Get<object>("myPort");
            this.Connect();
            Assert.Equal(false, first.GetType().GetProperty("IsOpen").GetValue(first));
        }

        [Fact]
        public void Readings_LessUtlum_AreShownStoredPlottedAndGiveMaxAndMin()
        {
            this.Connect();
            // With utlum at 200, each reading is stored less 200: 700, 300 and 500 become 500, 100
            // and 300 at X 0, 1 and 2, which gives max 500 and min 100, while dataTBx shows the
            // last raw reading, 500.
            this.Get<MetroTrackBar>("utlumMetroTrackBar").Value = 200;
            // Write does not wait for an answer; the Senzor points asserted below show that this
            // line adds no point.
            this.Write("abc");
            this.Send("700", "300", "500");
            Assert.Equal("500", this.Get<MetroTextBox>("dataTBx").Text);
            Assert.Equal("0,500 1,100 2,300", this.Points("Senzor"));
            Assert.Equal("500", this.Get<MetroTextBox>("maxTBx").Text);
            Assert.Equal("100", this.Get<MetroTextBox>("minTBx").Text);
        }

        [Fact]
        public void ManualLed_AnswersEachReadingWithTheSlider_AndMovingItAddsADiodaPoint()
        {
            this.Connect();
            this.Send("400");
            this.Get<MetroTrackBar>("metroTrackBar1").Value = 77;
            this.Send("450");
            // The slider was still at 0 for the first reading and at 77 for the second; the move
            // itself adds a Dioda point at X 1, after one reading.
            Assert.Equal(new[] { "0", "77" }, this.answers);
            Assert.Equal("1,77", this.Points("Dioda"));
        }

        [Fact]
        public void Regulace_WithoutNastavit_ShowsAMessageAndStaysOff()
        {
            MetroToggle toggle = this.Get<MetroToggle>("metroToggle1");
            // Modal closes the message box, and the toggle is expected to have turned itself off
            // again.
            Assert.Contains("Nastavte nedrive hodnoty", this.Modal(() => toggle.Checked = true));
            Assert.False(toggle.Checked);
        }

        [Fact]
        public void Regulace_StepsTheBrightnessOutsideTheBand_AndLocksTheSliderAndNastavit()
        {
            this.Connect();
            // Nastavit, with the boxes as Form1 leaves them, gives the band from 350 to 650 that
            // the series below show.
            this.Click("nastavitBtn");
            MetroToggle toggle = this.Get<MetroToggle>("metroToggle1");
            toggle.Checked = true;
            Assert.False(this.Get<MetroTrackBar>("metroTrackBar1").Enabled);
            Assert.False(this.Get<MetroButton>("nastavitBtn").Enabled);
            this.Send("700", "300", "500");
            // 700 lies above the band's upper edge of 650, so the answer drops to 105; 300 lies
            // below 350, so it rises to 115; 500 lies inside the band, so 115 is sent again.
            Assert.Equal(new[] { "105", "115", "115" }, this.answers);
            Assert.Equal("115", this.Get<MetroTextBox>("diodaTBx").Text);
            // The band and brightness series start at X 1, while the Senzor series in the readings
            // test starts at 0.
            Assert.Equal("1,650 2,650 3,650", this.Points("Pasmo necitlivosti+"));
            Assert.Equal("1,350 2,350 3,350", this.Points("Pasmo necitlivosti-"));
            Assert.Equal("1,105 2,115 3,115", this.Points("Svitivost Diody"));
            // Twelve more readings above the band step the brightness down until the answer is 0.
            this.Send(Enumerable.Repeat("700", 12).ToArray());
            Assert.Equal("0", this.answers.Last());
            toggle.Checked = false;
            Assert.True(this.Get<MetroTrackBar>("metroTrackBar1").Enabled);
            Assert.True(this.Get<MetroButton>("nastavitBtn").Enabled);
        }

        [Fact]
        public void NastavitGraf_SetsTheXAxisFromTheThreeBoxes()
        {
            this.Get<MetroTextBox>("intervalTx").Text = "5";
            this.Get<MetroTextBox>("minGrafTBx").Text = "10";
            this.Get<MetroTextBox>("maxGrafTBx").Text = "40";
            this.Click("nastGrafBtn");
            Axis axis = this.Get<Chart>("graf").ChartAreas[0].AxisX;
            Assert.Equal(new[] { 5.0, 10.0, 40.0 }, new[] { axis.Interval, axis.Minimum, axis.Maximum });
        }

        [Fact]
        public void ChartDrag_Zooms_AndDoubleClickUndoesEveryZoom()
        {
            Chart graf = this.Get<Chart>("graf");
            // OnPaint sets the plot rectangle and the axis ranges, and the mouse handlers need
            // both: OnMouseDown starts a selection only inside the plot, and OnMouseUp converts
            // pixels to values with the ranges.
            graf.Refresh();
            for (int i = 0; i < 2; i++)
            {
                // Each drag from a third to half of the chart's size adds one zoom level on top of
                // the last one; the Refresh after it repaints from the new level, so the next drag
                // maps pixels through that level.
                Form1Tests.Raise(graf, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, graf.Width / 3, graf.Height / 3, 0));
                Form1Tests.Raise(graf, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, graf.Width / 2, graf.Height / 2, 0));
                Form1Tests.Raise(graf, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, graf.Width / 2, graf.Height / 2, 0));
                graf.Refresh();
            }
            // Chart adds a level to an axis only when that axis's cursor allows selection and its
            // scale view is zoomable.
            Assert.Equal(new[] { 2, 2 }, new[] { Form1Tests.ZoomLevels(graf.ChartAreas[0].AxisX), Form1Tests.ZoomLevels(graf.ChartAreas[0].AxisY) });
            // Chart has no double-click handling of its own, so clearing both axes is Form1's
            // doing.
            Form1Tests.Raise(graf, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(new[] { 0, 0 }, new[] { Form1Tests.ZoomLevels(graf.ChartAreas[0].AxisX), Form1Tests.ZoomLevels(graf.ChartAreas[0].AxisY) });
        }

        [Fact]
        public void Odpojit_ClosesThePortAndReadingsStop_AndWithNoPortShowsAMessage()
        {
            Assert.Equal(new[] { "Odpojeni se nezdarilo" }, this.Modal(() => this.Click("odpojitBtn")));
            this.Connect();
            this.Send("400");
            this.Click("odpojitBtn");
            Assert.Equal(false, this.Port("IsOpen"));
            // Write waits for no answer. The 300 ms cover several 100 ms poll steps of the port's
            // reader, and DoEvents then runs anything queued for the form, so dataTBx still
            // showing 400 means the line after closing was not taken in.
            this.Write("600");
            Thread.Sleep(300);
            Application.DoEvents();
            Assert.Equal("400", this.Get<MetroTextBox>("dataTBx").Text);
        }

        [Fact]
        public void SecondPripojeni_StartsItsOwnReadingsForMaxAndMin()
        {
            this.Connect();
            this.Send("500", "500");
            this.Click("odpojitBtn");
            this.Connect();
            this.Send("800", "200");
            Assert.Equal("800", this.Get<MetroTextBox>("maxTBx").Text);
            Assert.Equal("200", this.Get<MetroTextBox>("minTBx").Text);
        }

        [Fact]
        public void Uloz_WritesEachReadingAsAValueIndexLine()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            this.Connect();
            this.Send("700", "300");
            // Modal types the path into the save dialog and accepts it.
            this.Modal(() => this.Click("UlozBtn"), path);
            Assert.Equal(new[] { "700 0", "300 1" }, File.ReadAllLines(path));
        }

        [Fact]
        public void Nacti_DrawsTheFileAsTheSenzorSeries_AndShowsTheErrorOfABadLine()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllLines(path, new[] { "500 0", "100 1", "300 2" });
            // A good file opens no message box, so Modal returns an empty list.
            Assert.Empty(this.Modal(() => this.Click("nactiBtn"), path));
            // Loading gives the Senzor series a point at 0,0 ahead of the file's three points,
            // each line read as a value followed by its X index.
            Assert.Equal("0,0 0,500 1,100 2,300", this.Points("Senzor"));
            File.WriteAllLines(path, new[] { "500 0", "abc" });
            // A line that is not two numbers produces a single message box; its text is not
            // checked.
            Assert.Single(this.Modal(() => this.Click("nactiBtn"), path));
        }

        [Fact]
        public void Utlum_ShowsItsValueInTheLabel()
        {
            // Setting Value from code raises ValueChanged, which MetroTrackBar turns into its
            // Scroll event, so Form1's handler runs without a mouse.
            this.Get<MetroTrackBar>("utlumMetroTrackBar").Value = 300;
            Assert.Equal("300", this.Get<MetroLabel>("metroLabel17").Text);
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // The protected handler is looked up on Control; invoking it on the chart still runs
            // Chart's override, because a reflection call of a virtual method dispatches on the
            // object's type.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private static int ZoomLevels(Axis axis)
        {
            // Views is internal to AxisScaleView, so it is read by reflection; its Count is the
            // number of zoom levels on the axis.
            return ((List<double[]>)typeof(AxisScaleView).GetField("Views", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(axis.ScaleView)).Count;
        }

        private T Get<T>(string name)
        {
            // Going through Window creates and shows the form on first use; a field name that does
            // not exist makes GetField return null, and the call then throws
            // NullReferenceException.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.Window);
        }

        private object Port(string property)
        {
            // myPort is null until Pripojeni opens a port, and this throws until then.
            object port = this.Get<object>("myPort");
            return port.GetType().GetProperty(property).GetValue(port);
        }

        private string Points(string series)
        {
            // Each point is formatted as X,Y and the points are joined with spaces; whole numbers
            // print without decimals, as in "0,500 1,100".
            return string.Join(" ", this.Get<Chart>("graf").Series[series].Points.Select(point => point.XValue + "," + point.YValues[0]));
        }

        private void Click(string button)
        {
            // PerformClick raises Click only when the button can be selected, which needs the form
            // that Window has shown and a button that is enabled.
            this.Get<MetroButton>(button).PerformClick();
        }

        /// <summary>
        /// Selects the test's port in the list, as a click on it does, and presses Pripojeni.
        /// </summary>
        private void Connect()
        {
            // Single fails the test unless exactly one item has the test port's text.
            ListViewItem item = this.Get<MetroListView>("listPort").Items.Cast<ListViewItem>().Single(port => port.Text == Form1Tests.PortName);
            item.Selected = true;
            item.Focused = true;
            this.Click("pripojeniBtn");
        }

        private void Write(string line)
        {
            // The newline ends the reading; the port's ReadLine waits for one, and DataReceived is
            // raised once for each newline.
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\n");
            this.board.Write(bytes, 0, bytes.Length);
            this.board.Flush();
        }

        /// <summary>
        /// Sends each reading as the board does and waits for HMI's answer to it.
        /// </summary>
        private void Send(params string[] readings)
        {
            foreach (string reading in readings)
            {
                // The count is taken before writing, so a fast answer is not missed; a reading
                // that gets no answer makes Pump time out, so such lines go through Write instead.
                int count = this.answers.Count;
                this.Write(reading);
                this.Pump(() => this.answers.Count > count);
            }
        }

        private void ReadAnswers()
        {
            try
            {
                // This second stream on the board end is used only for reading, so it never shares
                // a position or a buffer with the write stream.
                using (StreamReader reader = new StreamReader(new FileStream(this.boardName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.ASCII))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The lock is needed because this thread adds lines while the test thread
                        // reads the list.
                        lock (this.answers)
                        {
                            this.answers.Add(line);
                        }
                    }
                }
            }
            catch (IOException)
            {
                // socat ended with the test.
            }
        }

        private void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Messages are processed while waiting, because work handed to the form's thread runs
            // only when that thread handles its messages.
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs an action that opens modal windows: each message box is closed and its text
        /// kept, each file dialog gets the path typed into its file name box and is accepted.
        /// </summary>
        private List<string> Modal(Action action, string path = null)
        {
            List<string> messages = new List<string>();
            // A Windows Forms timer ticks on this thread, and also inside the nested message loop
            // that a modal dialog runs, so it reaches the dialogs that block action.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    // Every open form other than Form1 counts as a dialog; the forms are copied to
                    // a list first, because closing one changes OpenForms.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(open => open != this.form).ToList())
                    {
                        // A form with a private msgbox_text field is taken as a message box, and
                        // its text is kept in the order the boxes appear.
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null)
                        {
                            messages.Add((string)text.GetValue(dialog));
                            dialog.Close();
                        }
                        else
                        {
                            // Any other form is taken as a file dialog: the path goes into its
                            // editable combo box and its Save or Open button accepts it; First
                            // throws if either control is missing.
                            dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                            dialog.Controls.OfType<Button>().First(button => button.Text == "Save" || button.Text == "Open").PerformClick();
                        }
                    }
                };
                timer.Start();
                // action returns once the dialogs it opened are closed, and the timer is disposed
                // right after, so no tick outlives this call.
                action();
            }
            return messages;
        }
    }
}
