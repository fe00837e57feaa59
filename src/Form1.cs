/*
 * Reads integer readings from a serial port, plots them and answers each one with a brightness
 * value taken either from the manual slider or from a dead-band regulator. Pripojeni clears the
 * chart and the stored data, then opens the port. DataReceived reads a line and hands it to the UI
 * thread, where displayData_eventHandler parses it, subtracts the attenuation slider, stores and
 * plots it with the sample counter, updates the extremes and writes the reply. The counter,
 * listData, the set point, the band width and the brightness are shared by these handlers. Uloz
 * writes listData as "reading counter" lines, and Nacti plots that format back.
 */
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace HMI
{
    public class Form1 : MetroForm
    {
        /// <summary>
        /// Null until the first Pripojeni, and replaced by a new instance on each one; the Odpojit
        /// and slider handlers catch the exception a null port raises and show it.
        /// </summary>
        private SerialPort myPort;

        private DateTime dateTime;

        /// <summary>
        /// Last line received, exactly as read; it is shown in dataTBx even when it does not parse.
        /// </summary>
        private string data;

        /// <summary>
        /// Last parsed reading with the attenuation already subtracted; it also serves as the out
        /// target of int.TryParse.
        /// </summary>
        private int intData;

        /// <summary>
        /// Running maximum of stored readings, starting at 0, so a first reading of 0 or less
        /// leaves it at 0.
        /// </summary>
        private int previousMax;

        /// <summary>
        /// Sample counter used as the X value and as the second element of each listData entry;
        /// Pripojeni sets it back to 0.
        /// </summary>
        private int second = 0;

        /// <summary>
        /// Running minimum, starting at 1000, the chart's Y maximum, so the first reading below
        /// 1000 becomes the minimum.
        /// </summary>
        private int previousMin = 1000;

        /// <summary>
        /// Set point that Nastavit copies from zadanaTBx; a value of 0 keeps the toggle from
        /// switching to automatic mode.
        /// </summary>
        private int zadanaH;

        /// <summary>
        /// Full dead-band width; regulace puts the edges at half of it on either side of the set
        /// point, using integer division.
        /// </summary>
        private int pasmoN;

        /// <summary>
        /// Brightness sent in automatic mode; it starts at 115 and is carried over across
        /// connections and mode switches.
        /// </summary>
        private int svitivostDiody = 115;

        /// <summary>
        /// Each entry is {reading, counter}. Because both start empty or at 0 on Pripojeni, an
        /// entry's index equals its counter, which hledejMaxMin relies on.
        /// </summary>
        private List<int[]> listData = new List<int[]>();

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose only passes it on when something else
        /// has set it.
        /// </summary>
        private IContainer components = null;
        private MetroFramework.Controls.MetroButton pripojeniBtn;
        private MetroFramework.Controls.MetroListView listPort;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox dataTBx;
        private System.Windows.Forms.DataVisualization.Charting.Chart graf;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroTextBox maxTBx;
        private MetroFramework.Controls.MetroTextBox minTBx;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        /// <summary>
        /// Manual brightness slider, limited to 0 to 255 in InitializeComponent; its value is sent
        /// with each reading while the toggle is off.
        /// </summary>
        private MetroFramework.Controls.MetroTrackBar metroTrackBar1;
        private MetroFramework.Controls.MetroTextBox zadanaTBx;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        /// <summary>
        /// Checked means automatic regulation, unchecked means manual control from the slider.
        /// </summary>
        private MetroFramework.Controls.MetroToggle metroToggle1;
        private MetroFramework.Controls.MetroTextBox NecitlivostTBx;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroButton nastavitBtn;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroTextBox diodaTBx;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroButton nastGrafBtn;
        private MetroFramework.Controls.MetroTextBox intervalTx;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroTextBox minGrafTBx;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private MetroFramework.Controls.MetroTextBox maxGrafTBx;
        private MetroFramework.Controls.MetroLabel metroLabel13;
        private MetroFramework.Controls.MetroLabel metroLabel12;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroButton odpojitBtn;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        private MetroFramework.Controls.MetroButton nactiBtn;
        private MetroFramework.Controls.MetroButton UlozBtn;
        private MetroFramework.Controls.MetroLabel metroLabel14;
        private MetroFramework.Controls.MetroTextBox jmSoubTBx;
        /// <summary>
        /// Attenuation slider, 0 to 1024; its value is subtracted from every reading before
        /// storage, so readings below it become negative.
        /// </summary>
        private MetroFramework.Controls.MetroTrackBar utlumMetroTrackBar;
        private MetroFramework.Controls.MetroLabel metroLabel15;
        private MetroFramework.Controls.MetroLabel metroLabel16;
        private MetroFramework.Controls.MetroLabel metroLabel17;

        /// <summary>
        /// Only builds the controls; ports are listed and series are set up later in Form1_Load.
        /// </summary>
        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the port list once, at load. When no port exists it reports this and closes the
        /// form.
        /// </summary>
        private void hledejPorty()
        {
            string[] portNames = SerialPort.GetPortNames();
            for (int i = 0; i < portNames.Length; i++)
            {
                this.listPort.Items.Add(portNames[i]);
            }
            if (this.listPort.Items.Count == 0)
            {
                MessageBox.Show("Nenalezeny zadne porty", "Error", MessageBoxButtons.OK);
                base.Close();
            }
        }

        /// <summary>
        /// vytvorGraf and pridejSerie work on ChartAreas[0] and Series[0], which
        /// InitializeComponent has already created.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.hledejPorty();
            this.vytvorGraf();
            this.pridejSerie();
        }

        /// <summary>
        /// Renames the series created in InitializeComponent to "Senzor" and adds five more. Series
        /// 0 and 1 are reached by index elsewhere, the others by name, so renaming or reordering
        /// them breaks those lookups. "Dioda" receives slider points, and the band, set-point and
        /// brightness series are filled by regulace.
        /// </summary>
        private void pridejSerie()
        {
            this.graf.Series[0].Name = "Senzor";
            this.graf.Series[0].ChartType = SeriesChartType.Line;
            // Seeds each line at the origin; Pripojeni clears these points again.
            this.graf.Series[0].Points.AddXY(0.0, 0.0);
            this.graf.Series.Add("1");
            this.graf.Series[1].Name = "Dioda";
            this.graf.Series[1].ChartType = SeriesChartType.Line;
            this.graf.Series[1].Points.AddXY(0.0, 0.0);
            this.graf.Series.Add("Pasmo necitlivosti+");
            this.graf.Series["Pasmo necitlivosti+"].ChartType = SeriesChartType.Line;
            this.graf.Series["Pasmo necitlivosti+"].BorderWidth = 2;
            this.graf.Series["Pasmo necitlivosti+"].BorderDashStyle = ChartDashStyle.Dash;
            this.graf.Series.Add("Pasmo necitlivosti-");
            this.graf.Series["Pasmo necitlivosti-"].ChartType = SeriesChartType.Line;
            this.graf.Series["Pasmo necitlivosti-"].BorderWidth = 2;
            this.graf.Series["Pasmo necitlivosti-"].BorderDashStyle = ChartDashStyle.Dash;
            this.graf.Series.Add("Svitivost Diody");
            this.graf.Series["Svitivost Diody"].ChartType = SeriesChartType.Line;
            this.graf.Series.Add("Zadana");
            this.graf.Series["Zadana"].ChartType = SeriesChartType.Line;
        }

        /// <summary>
        /// Fixes the Y axis at 0 to 1000 and the X minimum at 0, leaving the X maximum automatic
        /// until Nastavit Grafu sets it. It also enables drag-selection zoom on both axes.
        /// </summary>
        private void vytvorGraf()
        {
            ChartArea chartArea = this.graf.ChartAreas[0];
            chartArea.AxisX.LineColor = Color.Black;
            chartArea.AxisX.MajorGrid.LineColor = Color.Black;
            chartArea.AxisX.LabelStyle.ForeColor = Color.Black;
            chartArea.AxisY.LineColor = Color.Black;
            chartArea.AxisY.MajorGrid.LineColor = Color.Black;
            chartArea.AxisY.LabelStyle.ForeColor = Color.Black;
            chartArea.AxisX.Title = "Cas";
            chartArea.AxisX.TitleForeColor = Color.Black;
            chartArea.AxisX.TitleFont = new Font("Arial", 12f, FontStyle.Bold);
            chartArea.AxisY.Title = "Data";
            chartArea.AxisY.TitleForeColor = Color.Black;
            chartArea.AxisY.TitleFont = new Font("Arial", 12f, FontStyle.Bold);
            chartArea.AxisY.Minimum = 0.0;
            chartArea.AxisY.Maximum = 1000.0;
            chartArea.AxisX.Minimum = 0.0;
            chartArea.CursorX.IsUserSelectionEnabled = true;
            chartArea.CursorY.IsUserSelectionEnabled = true;
            chartArea.CursorX.AutoScroll = true;
            chartArea.CursorY.AutoScroll = true;
            chartArea.AxisX.ScaleView.Zoomable = true;
            chartArea.AxisY.ScaleView.Zoomable = true;
        }

        private void graf_DoubleClick(object sender, EventArgs e)
        {
            ChartArea chartArea = this.graf.ChartAreas[0];
            // ZoomReset(0) undoes every stacked zoom level, not just the last one.
            chartArea.AxisX.ScaleView.ZoomReset(0);
            chartArea.AxisY.ScaleView.ZoomReset(0);
        }

        private void graf_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the sensor and slider series get tooltips; #VALX and #VALY are chart keywords
            // for the point's X and Y.
            this.graf.Series[0].ToolTip = "Cas: #VALX \n Data: #VALY";
            this.graf.Series[1].ToolTip = "Cas: #VALX \n Data: #VALY";
        }

        /// <summary>
        /// Clears every series, including the band and set-point lines, and restarts the sample
        /// counter and the stored readings before the port is opened.
        /// </summary>
        private void pripojeniBtn_Click(object sender, EventArgs e)
        {
            foreach (Series series in this.graf.Series)
            {
                series.Points.Clear();
            }
            // The counter and listData are reset together, which keeps the entry index equal to
            // the counter.
            this.second = 0;
            this.listData = new List<int[]>();
            // Exactly one selected port is required; none or several only produce the message.
            if (this.listPort.SelectedItems.Count == 1)
            {
                this.NastavSerial();
            }
            else
            {
                MessageBox.Show("Nevybran zadny port nebo vice portu", "Error", MessageBoxButtons.OK);
            }
        }

        private void NastavSerial()
        {
            // Settings are 9600 baud, 8 data bits and no parity; the other end must use the same.
            // An open failure is only reported, and the port stays closed. A port that an earlier
            // Pripojeni left open is closed first, so that its reader stops and the port can open
            // again.
            if (this.myPort != null)
            {
                this.myPort.Close();
            }
            this.myPort = new SerialPort();
            this.myPort.BaudRate = 9600;
            this.myPort.PortName = this.listPort.FocusedItem.Text;
            this.myPort.Parity = Parity.None;
            this.myPort.DataBits = 8;
            // The handler is attached to each fresh port instance, so a replaced port does not
            // keep feeding this form.
            this.myPort.DataReceived += new SerialDataReceivedEventHandler(this.myPort_DataReceived);
            try
            {
                this.myPort.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void myPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived runs on a serial-port worker thread, so the UI work is handed to the
            // form's thread. BeginInvoke does not wait for it, so Odpojit can close the port while
            // a line is on its way; the line goes along as the sender, so the next ReadLine cannot
            // overwrite it before it has been shown and parsed.
            string line = this.myPort.ReadLine();
            base.BeginInvoke(new EventHandler(this.displayData_eventHandler), line, EventArgs.Empty);
        }

        private void displayData_eventHandler(object sender, EventArgs e)
        {
            // A line handed on just before Odpojit closed the port is dropped with the rest.
            if (!this.myPort.IsOpen)
            {
                return;
            }
            this.data = (string)sender;
            this.dataTBx.Text = this.data;
            // A line that does not hold integer text, such as a fragment caught mid-line, is only
            // shown, and is neither stored nor answered.
            if (!int.TryParse(this.data, out this.intData))
            {
                return;
            }
            // For example, a line of 700 with the attenuation slider at 200 is stored and plotted
            // as 500.
            this.intData -= this.utlumMetroTrackBar.Value;
            this.listData.Add(new int[]
            {
                this.intData,
                this.second
            });
            this.graf.Series[0].Points.AddXY(this.second, this.intData);
            // hledejMaxMin looks up listData[second]. It relies on the list entry and the counter
            // advancing together, one per reading.
            this.hledejMaxMin(this.second);
            // The counter goes up once per reading, so the X axis counts samples rather than
            // clock time.
            this.second++;
            // regulace runs after the counter has been incremented, so its band, set-point and
            // brightness points sit one X step to the right of the sensor point they answer.
            if (this.metroToggle1.Checked)
            {
                this.regulace(this.intData);
            }
            if (!this.metroToggle1.Checked)
            {
                // In manual mode every reading is answered with the current slider value,
                // which ranges from 0 to 255.
                this.myPort.WriteLine(this.metroTrackBar1.Value.ToString());
            }
        }

        /// <summary>
        /// Dead-band regulation. The brightness steps by 10, within the slider's 0 to 255, only when
        /// the reading leaves the band and is otherwise resent unchanged.
        /// </summary>
        private void regulace(int reading)
        {
            if (this.svitivostDiody < 1024 || this.svitivostDiody > 0)
            {
                // With zadanaH 500 and pasmoN 300, the edges are 650 and 350; pasmoN 301 gives the
                // same edges, because 301 / 2 is 150.
                int upperEdge = this.zadanaH + this.pasmoN / 2;
                int lowerEdge = this.zadanaH - this.pasmoN / 2;
                // A reading above the upper edge lowers the brightness by 10. A reading below the
                // lower edge raises it by 10. It stays within 0 to 255.
                if (reading > upperEdge && reading > lowerEdge)
                {
                    this.svitivostDiody = Math.Max(0, this.svitivostDiody - 10);
                    this.myPort.WriteLine(Convert.ToString(this.svitivostDiody));
                }
                if (reading < lowerEdge && reading < upperEdge)
                {
                    this.svitivostDiody = Math.Min(255, this.svitivostDiody + 10);
                    this.myPort.WriteLine(Convert.ToString(this.svitivostDiody));
                }
                if (reading < upperEdge && reading > lowerEdge)
                {
                    this.myPort.WriteLine(Convert.ToString(this.svitivostDiody));
                }
                // The displayed brightness is refreshed after every reading handled in automatic
                // mode.
                this.diodaTBx.Text = this.svitivostDiody.ToString();
                // Band and set-point lines are only drawn while automatic mode is on, so they are
                // absent for readings taken in manual mode.
                this.graf.Series["Pasmo necitlivosti+"].Points.AddXY(this.second, upperEdge);
                this.graf.Series["Pasmo necitlivosti-"].Points.AddXY(this.second, lowerEdge);
                this.graf.Series["Zadana"].Points.AddXY(this.second, this.zadanaH);
                this.graf.Series["Svitivost Diody"].Points.AddXY(this.second, this.svitivostDiody);
            }
        }

        /// <summary>
        /// The index i must already exist in listData. For readings 400, 620 and 380, the maximum
        /// becomes 620 and the minimum 380; both boxes are rewritten every call.
        /// </summary>
        private void hledejMaxMin(int i)
        {
            int value = this.listData[i][0];
            if (value > this.previousMax)
            {
                this.previousMax = value;
            }
            this.maxTBx.Text = Convert.ToString(this.previousMax);
            if (value < this.previousMin)
            {
                this.previousMin = value;
            }
            this.minTBx.Text = Convert.ToString(this.previousMin);
        }

        /// <summary>
        /// Marks the new slider value on the "Dioda" series at the current counter. The value
        /// itself reaches the port only with the reply to the next reading in manual mode.
        /// </summary>
        private void metroTrackBar1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (this.myPort.IsOpen)
                {
                    this.graf.Series[1].Points.AddXY(this.second, this.metroTrackBar1.Value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Automatic mode can only be switched on after Nastavit has stored a nonzero set point and
        /// band; the defaults in the text boxes count only once Nastavit is clicked. While it is
        /// on, the manual slider and Nastavit are disabled; switching it off enables them again.
        /// </summary>
        private void metroToggle1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.zadanaH != 0 && this.pasmoN != 0)
            {
                if (this.metroToggle1.Checked)
                {
                    this.zadanaTBx.Enabled = true;
                    this.NecitlivostTBx.Enabled = true;
                    this.metroTrackBar1.Enabled = false;
                    this.nastavitBtn.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show("Nastavte nedrive hodnoty", "Error", MessageBoxButtons.OK);
                this.metroToggle1.Checked = false;
            }
            if (!this.metroToggle1.Checked)
            {
                this.zadanaTBx.Enabled = true;
                this.NecitlivostTBx.Enabled = true;
                this.metroTrackBar1.Enabled = true;
                this.nastavitBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Text that is not an integer makes Convert.ToInt32 throw out of this handler. The new
        /// values take effect at the next reading handled in automatic mode.
        /// </summary>
        private void nastavitBtn_Click(object sender, EventArgs e)
        {
            this.zadanaH = Convert.ToInt32(this.zadanaTBx.Text);
            this.pasmoN = Convert.ToInt32(this.NecitlivostTBx.Text);
        }

        private void nastGrafBtn_Click(object sender, EventArgs e)
        {
            this.graf.ChartAreas[0].AxisX.Interval = Convert.ToDouble(this.intervalTx.Text);
            this.graf.ChartAreas[0].AxisX.Minimum = Convert.ToDouble(this.minGrafTBx.Text);
            this.graf.ChartAreas[0].AxisX.Maximum = Convert.ToDouble(this.maxGrafTBx.Text);
        }

        /// <summary>
        /// After Close, no further lines are read, and lines already queued to the UI thread are
        /// dropped by the IsOpen check in displayData_eventHandler.
        /// </summary>
        private void odpojitBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.myPort.Close();
            }
            catch
            {
                MessageBox.Show("Odpojeni se nezdarilo", "Error");
            }
        }

        /// <summary>
        /// Saves the readings of the current connection, one per line as the reading, a space and
        /// the counter; an entry {512, 7} becomes "512 7". Dialog and write errors are shown, not
        /// thrown.
        /// </summary>
        private void UlozBtn_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Text File | *.txt";
                saveFileDialog.Title = "Uloz Data";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    int[][] readings = this.listData.ToArray();
                    using (StreamWriter streamWriter = new StreamWriter(saveFileDialog.OpenFile()))
                    {
                        for (int i = 0; i < readings.Length; i++)
                        {
                            streamWriter.WriteLine(readings[i][0] + " " + readings[i][1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only updates the label; each reading reads the slider's value directly.
        /// </summary>
        private void utlumMetroTrackBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.metroLabel17.Text = this.utlumMetroTrackBar.Value.ToString();
        }

        /// <summary>
        /// Clears every series and plots a file in Uloz's "reading counter" format onto "Senzor",
        /// with the counter as X. listData is not touched, so a later Uloz still writes the live
        /// readings. A line that fails to parse stops the load with a message, and the points read
        /// before it stay on the chart.
        /// </summary>
        private void nactiBtn_Click_1(object sender, EventArgs e)
        {
            foreach (Series series in this.graf.Series)
            {
                series.Points.Clear();
            }
            this.graf.Series[0].Name = "Senzor";
            this.graf.Series[0].ChartType = SeriesChartType.Line;
            this.graf.Series[0].Points.AddXY(0.0, 0.0);
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filename = openFileDialog.FileName;
                    using (StreamReader streamReader = new StreamReader(filename))
                    {
                        string line;
                        while ((line = streamReader.ReadLine()) != null)
                        {
                            // A line without a space leaves fields with one element, so fields[1]
                            // throws and is caught below.
                            string[] fields = line.Split(' ');
                            int value = int.Parse(fields[0]);
                            int index = int.Parse(fields[1]);
                            this.graf.Series["Senzor"].Points.AddXY(index, value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates ChartArea1, Legend1 and Series1, which the rest of the form
        /// reaches by index 0, sets slider ranges and text-box defaults, and wires every event
        /// handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea = new ChartArea();
            Legend legend = new Legend();
            Series series = new Series();
            this.pripojeniBtn = new MetroFramework.Controls.MetroButton();
            this.listPort = new MetroFramework.Controls.MetroListView();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.dataTBx = new MetroFramework.Controls.MetroTextBox();
            this.graf = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.maxTBx = new MetroFramework.Controls.MetroTextBox();
            this.minTBx = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroTrackBar1 = new MetroFramework.Controls.MetroTrackBar();
            this.zadanaTBx = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.nastavitBtn = new MetroFramework.Controls.MetroButton();
            this.metroToggle1 = new MetroFramework.Controls.MetroToggle();
            this.NecitlivostTBx = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.diodaTBx = new MetroFramework.Controls.MetroTextBox();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.maxGrafTBx = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.nastGrafBtn = new MetroFramework.Controls.MetroButton();
            this.intervalTx = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.minGrafTBx = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.odpojitBtn = new MetroFramework.Controls.MetroButton();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.jmSoubTBx = new MetroFramework.Controls.MetroTextBox();
            this.nactiBtn = new MetroFramework.Controls.MetroButton();
            this.UlozBtn = new MetroFramework.Controls.MetroButton();
            this.metroLabel14 = new MetroFramework.Controls.MetroLabel();
            this.utlumMetroTrackBar = new MetroFramework.Controls.MetroTrackBar();
            this.metroLabel15 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel16 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel17 = new MetroFramework.Controls.MetroLabel();
            ((ISupportInitialize)this.graf).BeginInit();
            this.metroPanel1.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            base.SuspendLayout();
            this.pripojeniBtn.Location = new Point(23, 63);
            this.pripojeniBtn.Name = "pripojeniBtn";
            this.pripojeniBtn.Size = new Size(75, 23);
            this.pripojeniBtn.TabIndex = 0;
            this.pripojeniBtn.Text = "Pripojeni";
            this.pripojeniBtn.UseSelectable = true;
            this.pripojeniBtn.Click += new EventHandler(this.pripojeniBtn_Click);
            this.listPort.Font = new Font("Segoe UI", 12f);
            this.listPort.FullRowSelect = true;
            this.listPort.Location = new Point(23, 115);
            this.listPort.Name = "listPort";
            this.listPort.OwnerDraw = true;
            this.listPort.Size = new Size(121, 97);
            this.listPort.TabIndex = 1;
            this.listPort.UseCompatibleStateImageBehavior = false;
            this.listPort.UseSelectable = true;
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new Point(23, 93);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(99, 19);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "Dostupne porty";
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new Point(3, 4);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(117, 19);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "Aktualni Hodnota: ";
            this.dataTBx.CustomButton.Image = null;
            this.dataTBx.CustomButton.Location = new Point(53, 1);
            this.dataTBx.CustomButton.Name = "";
            this.dataTBx.CustomButton.Size = new Size(21, 21);
            this.dataTBx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.dataTBx.CustomButton.TabIndex = 1;
            this.dataTBx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.dataTBx.CustomButton.UseSelectable = true;
            this.dataTBx.CustomButton.Visible = false;
            this.dataTBx.Lines = new string[]
            {
                "0"
            };
            this.dataTBx.Location = new Point(138, 4);
            this.dataTBx.MaxLength = 32767;
            this.dataTBx.Name = "dataTBx";
            this.dataTBx.PasswordChar = '\0';
            this.dataTBx.ReadOnly = true;
            this.dataTBx.ScrollBars = ScrollBars.None;
            this.dataTBx.SelectedText = "";
            this.dataTBx.SelectionLength = 0;
            this.dataTBx.SelectionStart = 0;
            this.dataTBx.ShortcutsEnabled = true;
            this.dataTBx.Size = new Size(75, 23);
            this.dataTBx.TabIndex = 4;
            this.dataTBx.Text = "0";
            this.dataTBx.UseSelectable = true;
            this.dataTBx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.dataTBx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.graf.BorderlineColor = Color.Black;
            this.graf.BorderlineDashStyle = ChartDashStyle.Solid;
            this.graf.BorderlineWidth = 2;
            chartArea.Name = "ChartArea1";
            this.graf.ChartAreas.Add(chartArea);
            legend.Name = "Legend1";
            this.graf.Legends.Add(legend);
            this.graf.Location = new Point(150, 115);
            this.graf.Name = "graf";
            series.ChartArea = "ChartArea1";
            series.Legend = "Legend1";
            series.Name = "Series1";
            this.graf.Series.Add(series);
            this.graf.Size = new Size(992, 324);
            this.graf.TabIndex = 5;
            this.graf.Text = "chart1";
            this.graf.DoubleClick += new EventHandler(this.graf_DoubleClick);
            this.graf.MouseMove += new MouseEventHandler(this.graf_MouseMove);
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new Point(3, 33);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new Size(131, 19);
            this.metroLabel3.TabIndex = 6;
            this.metroLabel3.Text = "Maximalni Hodnota: ";
            this.maxTBx.CustomButton.Image = null;
            this.maxTBx.CustomButton.Location = new Point(53, 1);
            this.maxTBx.CustomButton.Name = "";
            this.maxTBx.CustomButton.Size = new Size(21, 21);
            this.maxTBx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.maxTBx.CustomButton.TabIndex = 1;
            this.maxTBx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.maxTBx.CustomButton.UseSelectable = true;
            this.maxTBx.CustomButton.Visible = false;
            this.maxTBx.Lines = new string[]
            {
                "0"
            };
            this.maxTBx.Location = new Point(138, 33);
            this.maxTBx.MaxLength = 32767;
            this.maxTBx.Name = "maxTBx";
            this.maxTBx.PasswordChar = '\0';
            this.maxTBx.ReadOnly = true;
            this.maxTBx.ScrollBars = ScrollBars.None;
            this.maxTBx.SelectedText = "";
            this.maxTBx.SelectionLength = 0;
            this.maxTBx.SelectionStart = 0;
            this.maxTBx.ShortcutsEnabled = true;
            this.maxTBx.Size = new Size(75, 23);
            this.maxTBx.TabIndex = 7;
            this.maxTBx.Text = "0";
            this.maxTBx.UseSelectable = true;
            this.maxTBx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.maxTBx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.minTBx.CustomButton.Image = null;
            this.minTBx.CustomButton.Location = new Point(53, 1);
            this.minTBx.CustomButton.Name = "";
            this.minTBx.CustomButton.Size = new Size(21, 21);
            this.minTBx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.minTBx.CustomButton.TabIndex = 1;
            this.minTBx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.minTBx.CustomButton.UseSelectable = true;
            this.minTBx.CustomButton.Visible = false;
            this.minTBx.Lines = new string[]
            {
                "0"
            };
            this.minTBx.Location = new Point(138, 62);
            this.minTBx.MaxLength = 32767;
            this.minTBx.Name = "minTBx";
            this.minTBx.PasswordChar = '\0';
            this.minTBx.ReadOnly = true;
            this.minTBx.ScrollBars = ScrollBars.None;
            this.minTBx.SelectedText = "";
            this.minTBx.SelectionLength = 0;
            this.minTBx.SelectionStart = 0;
            this.minTBx.ShortcutsEnabled = true;
            this.minTBx.Size = new Size(75, 23);
            this.minTBx.TabIndex = 9;
            this.minTBx.Text = "0";
            this.minTBx.UseSelectable = true;
            this.minTBx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.minTBx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new Point(3, 62);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new Size(128, 19);
            this.metroLabel4.TabIndex = 8;
            this.metroLabel4.Text = "Minimalni Hodnota: ";
            this.metroTrackBar1.BackColor = Color.Transparent;
            this.metroTrackBar1.Location = new Point(23, 648);
            this.metroTrackBar1.Maximum = 255;
            this.metroTrackBar1.Name = "metroTrackBar1";
            this.metroTrackBar1.Size = new Size(1119, 23);
            this.metroTrackBar1.TabIndex = 10;
            this.metroTrackBar1.Text = "metroTrackBar1";
            this.metroTrackBar1.Scroll += new ScrollEventHandler(this.metroTrackBar1_Scroll);
            this.zadanaTBx.CustomButton.Image = null;
            this.zadanaTBx.CustomButton.Location = new Point(53, 1);
            this.zadanaTBx.CustomButton.Name = "";
            this.zadanaTBx.CustomButton.Size = new Size(21, 21);
            this.zadanaTBx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.zadanaTBx.CustomButton.TabIndex = 1;
            this.zadanaTBx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.zadanaTBx.CustomButton.UseSelectable = true;
            this.zadanaTBx.CustomButton.Visible = false;
            this.zadanaTBx.Lines = new string[]
            {
                "500"
            };
            this.zadanaTBx.Location = new Point(124, 39);
            this.zadanaTBx.MaxLength = 32767;
            this.zadanaTBx.Name = "zadanaTBx";
            this.zadanaTBx.PasswordChar = '\0';
            this.zadanaTBx.ScrollBars = ScrollBars.None;
            this.zadanaTBx.SelectedText = "";
            this.zadanaTBx.SelectionLength = 0;
            this.zadanaTBx.SelectionStart = 0;
            this.zadanaTBx.ShortcutsEnabled = true;
            this.zadanaTBx.Size = new Size(75, 23);
            this.zadanaTBx.TabIndex = 12;
            this.zadanaTBx.Text = "500";
            this.zadanaTBx.UseSelectable = true;
            this.zadanaTBx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.zadanaTBx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new Point(3, 43);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new Size(115, 19);
            this.metroLabel5.TabIndex = 11;
            this.metroLabel5.Text = "Zadana Hodnota: ";
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel6.Location = new Point(3, 4);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new Size(95, 25);
            this.metroLabel6.TabIndex = 13;
            this.metroLabel6.Text = "Regulace:";
            this.metroPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.metroPanel1.Controls.Add(this.nastavitBtn);
            this.metroPanel1.Controls.Add(this.metroToggle1);
            this.metroPanel1.Controls.Add(this.NecitlivostTBx);
            this.metroPanel1.Controls.Add(this.metroLabel7);
            this.metroPanel1.Controls.Add(this.zadanaTBx);
            this.metroPanel1.Controls.Add(this.metroLabel6);
            this.metroPanel1.Controls.Add(this.metroLabel5);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new Point(372, 445);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new Size(206, 126);
            this.metroPanel1.TabIndex = 14;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            this.nastavitBtn.Location = new Point(3, 98);
            this.nastavitBtn.Name = "nastavitBtn";
            this.nastavitBtn.Size = new Size(196, 23);
            this.nastavitBtn.TabIndex = 16;
            this.nastavitBtn.Text = "Nastavit";
            this.nastavitBtn.UseSelectable = true;
            this.nastavitBtn.Click += new EventHandler(this.nastavitBtn_Click);
            this.metroToggle1.AutoSize = true;
            this.metroToggle1.Location = new Point(119, 12);
            this.metroToggle1.Name = "metroToggle1";
            this.metroToggle1.Size = new Size(80, 17);
            this.metroToggle1.TabIndex = 15;
            this.metroToggle1.Text = "Off";
            this.metroToggle1.UseSelectable = true;
            this.metroToggle1.CheckedChanged += new EventHandler(this.metroToggle1_CheckedChanged);
            this.NecitlivostTBx.CustomButton.Image = null;
            this.NecitlivostTBx.CustomButton.Location = new Point(53, 1);
            this.NecitlivostTBx.CustomButton.Name = "";
            this.NecitlivostTBx.CustomButton.Size = new Size(21, 21);
            this.NecitlivostTBx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.NecitlivostTBx.CustomButton.TabIndex = 1;
            this.NecitlivostTBx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.NecitlivostTBx.CustomButton.UseSelectable = true;
            this.NecitlivostTBx.CustomButton.Visible = false;
            this.NecitlivostTBx.Lines = new string[]
            {
                "300"
            };
            this.NecitlivostTBx.Location = new Point(124, 68);
            this.NecitlivostTBx.MaxLength = 32767;
            this.NecitlivostTBx.Name = "NecitlivostTBx";
            this.NecitlivostTBx.PasswordChar = '\0';
            this.NecitlivostTBx.ScrollBars = ScrollBars.None;
            this.NecitlivostTBx.SelectedText = "";
            this.NecitlivostTBx.SelectionLength = 0;
            this.NecitlivostTBx.SelectionStart = 0;
            this.NecitlivostTBx.ShortcutsEnabled = true;
            this.NecitlivostTBx.Size = new Size(75, 23);
            this.NecitlivostTBx.TabIndex = 15;
            this.NecitlivostTBx.Text = "300";
            this.NecitlivostTBx.UseSelectable = true;
            this.NecitlivostTBx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.NecitlivostTBx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new Point(3, 72);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new Size(118, 19);
            this.metroLabel7.TabIndex = 14;
            this.metroLabel7.Text = "Pasmo Necitlivosti:";
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.Location = new Point(3, 91);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new Size(106, 19);
            this.metroLabel8.TabIndex = 15;
            this.metroLabel8.Text = "Dioda Hodnota: ";
            this.diodaTBx.CustomButton.Image = null;
            this.diodaTBx.CustomButton.Location = new Point(53, 1);
            this.diodaTBx.CustomButton.Name = "";
            this.diodaTBx.CustomButton.Size = new Size(21, 21);
            this.diodaTBx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.diodaTBx.CustomButton.TabIndex = 1;
            this.diodaTBx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.diodaTBx.CustomButton.UseSelectable = true;
            this.diodaTBx.CustomButton.Visible = false;
            this.diodaTBx.Lines = new string[]
            {
                "0"
            };
            this.diodaTBx.Location = new Point(138, 91);
            this.diodaTBx.MaxLength = 32767;
            this.diodaTBx.Name = "diodaTBx";
            this.diodaTBx.PasswordChar = '\0';
            this.diodaTBx.ReadOnly = true;
            this.diodaTBx.ScrollBars = ScrollBars.None;
            this.diodaTBx.SelectedText = "";
            this.diodaTBx.SelectionLength = 0;
            this.diodaTBx.SelectionStart = 0;
            this.diodaTBx.ShortcutsEnabled = true;
            this.diodaTBx.Size = new Size(75, 23);
            this.diodaTBx.TabIndex = 16;
            this.diodaTBx.Text = "0";
            this.diodaTBx.UseSelectable = true;
            this.diodaTBx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.diodaTBx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.metroPanel2.BorderStyle = BorderStyle.FixedSingle;
            this.metroPanel2.Controls.Add(this.maxGrafTBx);
            this.metroPanel2.Controls.Add(this.metroLabel13);
            this.metroPanel2.Controls.Add(this.metroLabel12);
            this.metroPanel2.Controls.Add(this.nastGrafBtn);
            this.metroPanel2.Controls.Add(this.intervalTx);
            this.metroPanel2.Controls.Add(this.metroLabel9);
            this.metroPanel2.Controls.Add(this.minGrafTBx);
            this.metroPanel2.Controls.Add(this.metroLabel10);
            this.metroPanel2.Controls.Add(this.metroLabel11);
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new Point(584, 445);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new Size(323, 126);
            this.metroPanel2.TabIndex = 17;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            this.maxGrafTBx.CustomButton.Image = null;
            this.maxGrafTBx.CustomButton.Location = new Point(53, 1);
            this.maxGrafTBx.CustomButton.Name = "";
            this.maxGrafTBx.CustomButton.Size = new Size(21, 21);
            this.maxGrafTBx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.maxGrafTBx.CustomButton.TabIndex = 1;
            this.maxGrafTBx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.maxGrafTBx.CustomButton.UseSelectable = true;
            this.maxGrafTBx.CustomButton.Visible = false;
            this.maxGrafTBx.Lines = new string[]
            {
                "100"
            };
            this.maxGrafTBx.Location = new Point(240, 39);
            this.maxGrafTBx.MaxLength = 32767;
            this.maxGrafTBx.Name = "maxGrafTBx";
            this.maxGrafTBx.PasswordChar = '\0';
            this.maxGrafTBx.ScrollBars = ScrollBars.None;
            this.maxGrafTBx.SelectedText = "";
            this.maxGrafTBx.SelectionLength = 0;
            this.maxGrafTBx.SelectionStart = 0;
            this.maxGrafTBx.ShortcutsEnabled = true;
            this.maxGrafTBx.Size = new Size(75, 23);
            this.maxGrafTBx.TabIndex = 19;
            this.maxGrafTBx.Text = "100";
            this.maxGrafTBx.UseSelectable = true;
            this.maxGrafTBx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.maxGrafTBx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.Location = new Point(205, 39);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new Size(29, 19);
            this.metroLabel13.TabIndex = 18;
            this.metroLabel13.Text = "Do:";
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.Location = new Point(80, 39);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new Size(31, 19);
            this.metroLabel12.TabIndex = 17;
            this.metroLabel12.Text = "Od:";
            this.nastGrafBtn.Location = new Point(3, 97);
            this.nastGrafBtn.Name = "nastGrafBtn";
            this.nastGrafBtn.Size = new Size(312, 23);
            this.nastGrafBtn.TabIndex = 16;
            this.nastGrafBtn.Text = "Nastavit";
            this.nastGrafBtn.UseSelectable = true;
            this.nastGrafBtn.Click += new EventHandler(this.nastGrafBtn_Click);
            this.intervalTx.CustomButton.Image = null;
            this.intervalTx.CustomButton.Location = new Point(53, 1);
            this.intervalTx.CustomButton.Name = "";
            this.intervalTx.CustomButton.Size = new Size(21, 21);
            this.intervalTx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.intervalTx.CustomButton.TabIndex = 1;
            this.intervalTx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.intervalTx.CustomButton.UseSelectable = true;
            this.intervalTx.CustomButton.Visible = false;
            this.intervalTx.Lines = new string[]
            {
                "10"
            };
            this.intervalTx.Location = new Point(124, 69);
            this.intervalTx.MaxLength = 32767;
            this.intervalTx.Name = "intervalTx";
            this.intervalTx.PasswordChar = '\0';
            this.intervalTx.ScrollBars = ScrollBars.None;
            this.intervalTx.SelectedText = "";
            this.intervalTx.SelectionLength = 0;
            this.intervalTx.SelectionStart = 0;
            this.intervalTx.ShortcutsEnabled = true;
            this.intervalTx.Size = new Size(75, 23);
            this.intervalTx.TabIndex = 15;
            this.intervalTx.Text = "10";
            this.intervalTx.UseSelectable = true;
            this.intervalTx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.intervalTx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.Location = new Point(3, 73);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new Size(58, 19);
            this.metroLabel9.TabIndex = 14;
            this.metroLabel9.Text = "Interval: ";
            this.minGrafTBx.CustomButton.Image = null;
            this.minGrafTBx.CustomButton.Location = new Point(53, 1);
            this.minGrafTBx.CustomButton.Name = "";
            this.minGrafTBx.CustomButton.Size = new Size(21, 21);
            this.minGrafTBx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.minGrafTBx.CustomButton.TabIndex = 1;
            this.minGrafTBx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.minGrafTBx.CustomButton.UseSelectable = true;
            this.minGrafTBx.CustomButton.Visible = false;
            this.minGrafTBx.Lines = new string[]
            {
                "0"
            };
            this.minGrafTBx.Location = new Point(124, 39);
            this.minGrafTBx.MaxLength = 32767;
            this.minGrafTBx.Name = "minGrafTBx";
            this.minGrafTBx.PasswordChar = '\0';
            this.minGrafTBx.ScrollBars = ScrollBars.None;
            this.minGrafTBx.SelectedText = "";
            this.minGrafTBx.SelectionLength = 0;
            this.minGrafTBx.SelectionStart = 0;
            this.minGrafTBx.ShortcutsEnabled = true;
            this.minGrafTBx.Size = new Size(75, 23);
            this.minGrafTBx.TabIndex = 12;
            this.minGrafTBx.Text = "0";
            this.minGrafTBx.UseSelectable = true;
            this.minGrafTBx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.minGrafTBx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel10.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel10.Location = new Point(3, 4);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new Size(150, 25);
            this.metroLabel10.TabIndex = 13;
            this.metroLabel10.Text = "Nastaveni Grafu";
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.Location = new Point(-1, 38);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new Size(75, 19);
            this.metroLabel11.TabIndex = 11;
            this.metroLabel11.Text = "Zobrazeni: ";
            this.metroPanel3.BorderStyle = BorderStyle.FixedSingle;
            this.metroPanel3.Controls.Add(this.diodaTBx);
            this.metroPanel3.Controls.Add(this.metroLabel8);
            this.metroPanel3.Controls.Add(this.metroLabel2);
            this.metroPanel3.Controls.Add(this.minTBx);
            this.metroPanel3.Controls.Add(this.metroLabel3);
            this.metroPanel3.Controls.Add(this.maxTBx);
            this.metroPanel3.Controls.Add(this.metroLabel4);
            this.metroPanel3.Controls.Add(this.dataTBx);
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new Point(150, 445);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new Size(216, 126);
            this.metroPanel3.TabIndex = 18;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            this.odpojitBtn.Location = new Point(150, 63);
            this.odpojitBtn.Name = "odpojitBtn";
            this.odpojitBtn.Size = new Size(75, 23);
            this.odpojitBtn.TabIndex = 19;
            this.odpojitBtn.Text = "Odpojit";
            this.odpojitBtn.UseSelectable = true;
            this.odpojitBtn.Click += new EventHandler(this.odpojitBtn_Click);
            this.metroPanel4.BorderStyle = BorderStyle.FixedSingle;
            this.metroPanel4.Controls.Add(this.jmSoubTBx);
            this.metroPanel4.Controls.Add(this.nactiBtn);
            this.metroPanel4.Controls.Add(this.UlozBtn);
            this.metroPanel4.Controls.Add(this.metroLabel14);
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new Point(913, 445);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new Size(229, 126);
            this.metroPanel4.TabIndex = 20;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            this.jmSoubTBx.CustomButton.Image = null;
            this.jmSoubTBx.CustomButton.Location = new Point(199, 1);
            this.jmSoubTBx.CustomButton.Name = "";
            this.jmSoubTBx.CustomButton.Size = new Size(21, 21);
            this.jmSoubTBx.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.jmSoubTBx.CustomButton.TabIndex = 1;
            this.jmSoubTBx.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.jmSoubTBx.CustomButton.UseSelectable = true;
            this.jmSoubTBx.CustomButton.Visible = false;
            this.jmSoubTBx.Lines = new string[]
            {
                "Jmeno .txt"
            };
            this.jmSoubTBx.Location = new Point(3, 98);
            this.jmSoubTBx.MaxLength = 32767;
            this.jmSoubTBx.Name = "jmSoubTBx";
            this.jmSoubTBx.PasswordChar = '\0';
            this.jmSoubTBx.ScrollBars = ScrollBars.None;
            this.jmSoubTBx.SelectedText = "";
            this.jmSoubTBx.SelectionLength = 0;
            this.jmSoubTBx.SelectionStart = 0;
            this.jmSoubTBx.ShortcutsEnabled = true;
            this.jmSoubTBx.Size = new Size(221, 23);
            this.jmSoubTBx.TabIndex = 23;
            this.jmSoubTBx.Text = "Jmeno .txt";
            this.jmSoubTBx.UseSelectable = true;
            this.jmSoubTBx.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.jmSoubTBx.WaterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
            this.nactiBtn.Location = new Point(122, 32);
            this.nactiBtn.Name = "nactiBtn";
            this.nactiBtn.Size = new Size(102, 60);
            this.nactiBtn.TabIndex = 22;
            this.nactiBtn.Text = "Nacti";
            this.nactiBtn.UseSelectable = true;
            this.nactiBtn.Click += new EventHandler(this.nactiBtn_Click_1);
            this.UlozBtn.Location = new Point(3, 32);
            this.UlozBtn.Name = "UlozBtn";
            this.UlozBtn.Size = new Size(113, 60);
            this.UlozBtn.TabIndex = 21;
            this.UlozBtn.Text = "Uloz";
            this.UlozBtn.UseSelectable = true;
            this.UlozBtn.Click += new EventHandler(this.UlozBtn_Click);
            this.metroLabel14.AutoSize = true;
            this.metroLabel14.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel14.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel14.Location = new Point(3, 4);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new Size(113, 25);
            this.metroLabel14.TabIndex = 20;
            this.metroLabel14.Text = "Uloz / Nacti";
            this.utlumMetroTrackBar.BackColor = Color.Transparent;
            this.utlumMetroTrackBar.Location = new Point(23, 599);
            this.utlumMetroTrackBar.Maximum = 1024;
            this.utlumMetroTrackBar.Name = "utlumMetroTrackBar";
            this.utlumMetroTrackBar.Size = new Size(1119, 23);
            this.utlumMetroTrackBar.TabIndex = 21;
            this.utlumMetroTrackBar.Text = "utlumMetroTrackBar";
            this.utlumMetroTrackBar.Scroll += new ScrollEventHandler(this.utlumMetroTrackBar_Scroll);
            this.metroLabel15.AutoSize = true;
            this.metroLabel15.Location = new Point(23, 626);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new Size(92, 19);
            this.metroLabel15.TabIndex = 22;
            this.metroLabel15.Text = "Svitivost diody";
            this.metroLabel16.AutoSize = true;
            this.metroLabel16.Location = new Point(23, 577);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new Size(144, 19);
            this.metroLabel16.TabIndex = 23;
            this.metroLabel16.Text = "Utlum mereneho svetla";
            this.metroLabel17.AutoSize = true;
            this.metroLabel17.Location = new Point(174, 576);
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Size = new Size(44, 19);
            this.metroLabel17.TabIndex = 24;
            this.metroLabel17.Text = "Utlum";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1164, 682);
            base.Controls.Add(this.metroLabel17);
            base.Controls.Add(this.metroLabel16);
            base.Controls.Add(this.metroLabel15);
            base.Controls.Add(this.utlumMetroTrackBar);
            base.Controls.Add(this.metroPanel4);
            base.Controls.Add(this.odpojitBtn);
            base.Controls.Add(this.metroPanel2);
            base.Controls.Add(this.metroPanel1);
            base.Controls.Add(this.metroTrackBar1);
            base.Controls.Add(this.graf);
            base.Controls.Add(this.metroLabel1);
            base.Controls.Add(this.listPort);
            base.Controls.Add(this.pripojeniBtn);
            base.Controls.Add(this.metroPanel3);
            base.Name = "Form1";
            this.Text = "HMI";
            base.Load += new EventHandler(this.Form1_Load);
            ((ISupportInitialize)this.graf).EndInit();
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel2.PerformLayout();
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel3.PerformLayout();
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel4.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
