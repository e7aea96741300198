/*
 * Drives a serial-connected meter from a Windows Forms window. The port's receive handler copies
 * bytes into a 4096-byte ring, and a UI timer drains that ring, cuts out fixed 47-byte frames that
 * start with 'D' and end with CR LF, and parses six readings into myMeasureVal. While measuring,
 * each accepted frame triggers the next request command, so requests and replies chain one after
 * another. The same timer refreshes the raw and corrected readings (raw * a + b, with the
 * coefficients in mySettingVal) on the measuring cycle and writes CSV log rows on the log cycle,
 * while a second timer feeds a 100-slot sample ring for the chart. Settings are loaded from XML on
 * load and saved on close, and the correction coefficients alone can be saved to and loaded from
 * separate files.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using System.IO;
using System.IO.Ports;

namespace DigitalMultimeter
{
    /// <summary>
    /// All persisted settings for dmm_init_setting.xml. XmlSerializer writes each public field as
    /// an element under the SettingVal root, and a field missing from a file keeps its initializer
    /// value when read. The defaults give a 1.0 s measuring cycle and a log every 5 s up to 1000
    /// rows, and set every correction pair to a = 1, b = 0, which leaves readings unchanged.
    /// </summary>
    [XmlRoot("SettingVal")]
    public class SettingVal
    {
        /// <summary>
        /// Seconds between display refreshes and graph samples; it is copied to and from
        /// num_set_cycle, whose range is 0.5 to 10 in 0.5 steps.
        /// </summary>
        public double measurement_cycle = 1.0;
        /// <summary>
        /// Seconds between CSV rows; num_log_output_cycle limits it to 1 to 600.
        /// </summary>
        public int log_output_cycle = 5;
        /// <summary>
        /// Rows written to one log file before writing pauses; num_log_out_max allows 1 to 100000.
        /// </summary>
        public int log_output_max = 1000;
        /// <summary>
        /// Each _a/_b pair is the gain and offset in corrected = raw * a + b; for example, a = 1.01
        /// and b = 0.01 turn a raw 2.000 V into 2.030 V.
        /// </summary>
        public double voltage_a = 1.0;
        public double voltage_b = 0.0;
        public double current_a = 1.0;
        public double current_b = 0.0;
        public double resistance_h_a = 1.0;
        public double resistance_h_b = 0.0;
        public double resistance_l_a = 1.0;
        public double resistance_l_b = 0.0;
        public double capacitance_a = 1.0;
        public double capacitance_b = 0.0;
        public double frequency_a = 1.0;
        public double frequency_b = 0.0;

        /// <summary>
        /// Restores the values the field initializers give. Form1_Load calls it when the settings
        /// file is missing or unreadable.
        /// </summary>
        public void Init()
        {
            measurement_cycle = 1.0;
            log_output_cycle = 5;
            log_output_max = 1000;
            voltage_a = 1.0;
            voltage_b = 0.0;
            current_a = 1.0;
            current_b = 0.0;
            resistance_h_a = 1.0;
            resistance_h_b = 0.0;
            resistance_l_a = 1.0;
            resistance_l_b = 0.0;
            capacitance_a = 1.0;
            capacitance_b = 0.0;
            frequency_a = 1.0;
            frequency_b = 0.0;
        }
    }

    /// <summary>
    /// Holds only the twelve gain and offset values, so a correction file can be loaded without
    /// touching the cycle and log settings. The field names match SettingVal so the copy code pairs
    /// them one to one.
    /// </summary>
    [XmlRoot("CorrectionVal")]
    public class CorrectionVal
    {
        public double voltage_a = 1.0;
        public double voltage_b = 0.0;
        public double current_a = 1.0;
        public double current_b = 0.0;
        public double resistance_h_a = 1.0;
        public double resistance_h_b = 0.0;
        public double resistance_l_a = 1.0;
        public double resistance_l_b = 0.0;
        public double capacitance_a = 1.0;
        public double capacitance_b = 0.0;
        public double frequency_a = 1.0;
        public double frequency_b = 0.0;
    }

    /// <summary>
    /// Latest raw readings parsed from a frame, before correction; the units follow the display
    /// labels (V, A, kΩ for resistance_h, Ω for resistance_l, pF, Hz). A field keeps its previous
    /// value when its text in a frame fails to parse.
    /// </summary>
    public class MeasureVal
    {
        public double voltage = 0.0;
        public double current = 0.0;
        public double resistance_h = 0.0;
        public double resistance_l = 0.0;
        public double capacitance = 0.0;
        public double frequency = 0.0;

        /// <summary>
        /// Zeroes all readings. FormUpdateTimer_Tick calls it on every tick while measuring is
        /// stopped, after any frame parsing in that tick, so log rows written while stopped carry
        /// zeros.
        /// </summary>
        public void Init()
        {
            voltage = 0.0;
            current = 0.0;
            resistance_h = 0.0;
            resistance_l = 0.0;
            capacitance = 0.0;
            frequency = 0.0;
        }
    }

    public partial class Form1 : Form
    {
        /// <summary>
        /// Index of 115200 in baud_rate_select_datas; it is preselected in the baud combo box.
        /// </summary>
        private const int baud_rate_default_select_idx = 8;
        /// <summary>
        /// Combo box item i maps to entry i here. btn_serial_open_Click reads the rate by
        /// SelectedIndex, so this order must match the order in which Form1_Load adds the items.
        /// </summary>
        private int[] baud_rate_select_datas = new int[] {
            1200,
            2400,
            3600,
            9600,
            19200,
            38400,
            57600,
            76800,
            115200,  // Default 
            230400,
            460800,
            921600
        };

        /// <summary>
        /// Must stay a power of two, because indices wrap with &amp; (SIZE - 1); for example, 4095
        /// + 1 becomes 0.
        /// </summary>
        private const int SERIAL_RECEIVED_BUFF_SIZE = 4096;
        /// <summary>
        /// Ring buffer that serialPort1_DataReceived fills and FormUpdateTimer_Tick drains.
        /// </summary>
        private byte[] serial_received_buff = new byte[SERIAL_RECEIVED_BUFF_SIZE];
        /// <summary>
        /// Next byte to consume; only the timer side moves it.
        /// </summary>
        private int serial_rcv_data_read_idx = 0;
        /// <summary>
        /// Next free slot; only the receive handler moves it.
        /// </summary>
        private int serial_rcv_data_write_idx = 0;
        /// <summary>
        /// Needed because equal read and write indices can mean either empty or full. It is set
        /// only when a write makes them equal, and any consume clears it.
        /// </summary>
        private bool serial_rcv_data_full = false;

        /// <summary>
        /// Set while a log file is open; each row is written only if this flag is set and
        /// sw_serial_log is not null.
        /// </summary>
        private bool logfile_out_flag = false;
        /// <summary>
        /// Scheduled time of the next row. It advances by the log cycle from its own previous
        /// value, and it is also written into each row's date and time columns.
        /// </summary>
        private DateTime dt_log_next_output = DateTime.Now;
        private StreamWriter sw_serial_log = null;
        /// <summary>
        /// Rows written to the current file. It starts at 0 for each file and is compared against
        /// num_log_out_max.
        /// </summary>
        private int log_output_data_counter = 0;
        /// <summary>
        /// Column names for the CSV header row, in the same order in which my_get_log_output_data
        /// emits the values.
        /// </summary>
        private string[] LOG_FILE_HEADER =
        {
            "no",
            "date",
            "time",
            "voltage[V]",
            "current[A]",
            "power[W]",
            "resistance_h[kOhm]",
            "resistance_l[Ohm]",
            "capacitance[pF]",
            "frequency[Hz]"
        };

        /// <summary>
        /// The leading backslash joins the name directly onto the Documents folder path in
        /// my_logfile_output_start.
        /// </summary>
        private const string LOG_FILE_NAME = "\\DMM_LOG_";
        private const string LOG_FILE_EXTEN = ".csv";

        /// <summary>
        /// Live settings. The ValueChanged handlers copy the controls into it, and it is serialized
        /// whole on close; my_Init_File_Read may replace the instance.
        /// </summary>
        public SettingVal mySettingVal = new SettingVal();
        public CorrectionVal myCorrectionVal = new CorrectionVal();
        public MeasureVal myMeasureVal = new MeasureVal();
        /// <summary>
        /// Raised while code pushes values into the controls, so num_setting_val_ValueChanged does
        /// not copy half-updated controls back.
        /// </summary>
        public bool setting_val_input_disabled = false;
        /// <summary>
        /// True between measure start and stop; it gates request chaining, the display refresh and
        /// the zeroing of readings.
        /// </summary>
        public bool measure_start_flag = false;

        /// <summary>
        /// Scheduled time of the next display refresh; measure start resets it to now.
        /// </summary>
        private DateTime dt_MeasureVal_next_update = DateTime.Now;

        private const int GRAPH_ITEM_NUM = 7;
        /// <summary>
        /// Combo box entries. An item's position is its index into the unit, min, max and interval
        /// arrays below and into the switch in GraphUpdateTimer_Tick.
        /// </summary>
        private string[] GRAPH_SELECT_ITEM = {
            "電圧",
            "電流",
            "電力",
            "高抵抗",
            "低抵抗",
            "容量",
            "周波数"
        };
        private string[] GRAPH_Y_UNIT = {
            "電圧[V]",
            "電流[A]",
            "電力[W]",
            "高抵抗[kOhm]",
            "低抵抗[Ohm]",
            "容量[pF]",
            "周波数[Hz]"
        };
        /// <summary>
        /// Y axis lower bounds per quantity: voltage, current and power range symmetrically around
        /// zero, and the others start at 0.
        /// </summary>
        private double[] GRAPH_Y_MIN = {
            -20,
            -2,
            -40,
            0,
            0,
            0,
            0
        };
        /// <summary>
        /// Upper bounds. The high and low resistance tops (1000 and 10000) equal the clamp values
        /// used for the graph and the log, so over-range readings sit on the top line.
        /// </summary>
        private double[] GRAPH_Y_MAX = {
            20,
            2,
            40,
            1000,
            10000,
            1000000,
            20000000
        };
        /// <summary>
        /// Grid step per quantity; for example, voltage from -20 to 20 in steps of 5 gives nine
        /// grid lines.
        /// </summary>
        private double[] GRAPH_Y_INT = {
            5,
            0.5,
            10,
            100,
            1000,
            100000,
            2000000
        };
        /// <summary>
        /// These must match the item positions in GRAPH_SELECT_ITEM; they are used as the switch
        /// cases when sampling.
        /// </summary>
        private const int GRAPH_ITEM_VOLTAGE_INDEX = 0;
        private const int GRAPH_ITEM_CURRENT_INDEX = 1;
        private const int GRAPH_ITEM_POWER_INDEX = 2;
        private const int GRAPH_ITEM_RESISTANCE_H_INDEX = 3;
        private const int GRAPH_ITEM_RESISTANCE_L_INDEX = 4;
        private const int GRAPH_ITEM_CAPACITANCE_INDEX = 5;
        private const int GRAPH_ITEM_FREQUENCY_INDEX = 6;

        /// <summary>
        /// The X axis is fixed to 0..100, the same count as the sample ring.
        /// </summary>
        private const double GRAPH_TIME_SET_VAL_MIN = 0;
        private const double GRAPH_TIME_SET_VAL_MAX = 100;

        /// <summary>
        /// Samples kept for the chart, one per measuring cycle: 100 samples cover 50 s at a 0.5 s
        /// cycle and up to 1000 s at 10 s.
        /// </summary>
        private const int GRAPH_DATA_BUFF_SIZE = 100;
        private double[] graph_data = new double[GRAPH_DATA_BUFF_SIZE];
        /// <summary>
        /// Points plotted per refresh. It starts at the buffer size and GraphUpdateTimer_Tick caps
        /// it there, so every refresh draws all 100 slots, zeros included.
        /// </summary>
        private int graph_data_num = GRAPH_DATA_BUFF_SIZE;

        /// <summary>
        /// Quantity taken from the combo box at measure start; the combo box stays disabled while
        /// measuring, so it cannot diverge from the stored samples.
        /// </summary>
        private int graph_select_index = 0;
        /// <summary>
        /// Oldest slot, where plotting starts. After a reset it equals graph_data_next_write_pos
        /// after every write.
        /// </summary>
        private int graph_data_read_start_pos = 0;
        private int graph_data_next_write_pos = 0;
        /// <summary>
        /// GraphUpdateTimer_Tick records samples only while this is true; start sets it and stop
        /// clears it, alongside enabling and disabling the timer.
        /// </summary>
        private bool graph_update_flag = false;

        // The settings file is read and saved in the folder the program started in, because the
        // file dialogs may move the current directory.
        private string init_setting_file_dir = Environment.CurrentDirectory;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the selectors, loads the saved settings into the controls, prepares the chart and
        /// starts the UI timer. The settings must be read before my_setting_val_display_set pushes
        /// them into the controls.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // A height of 510 cuts the window off above the debug group, which sits at y 497, in
            // addition to hiding that group.
            Size = new System.Drawing.Size(1115, 510);

            groupBox1.Visible = false;

            // Offers COM1 through COM64 without checking which ports exist; opening a missing port
            // fails in btn_serial_open_Click with an error box.
            for (int i = 0; i < 64; i++)
            {
                cmbbx_port.Items.Add(string.Format("COM{0}", i + 1));
            }
            cmbbx_port.SelectedIndex = 0;

            for (int i = 0; i < baud_rate_select_datas.Length; i++)
            {
                cmbbx_baudrate.Items.Add(baud_rate_select_datas[i].ToString());
            }
            // Index 8 selects 115200.
            cmbbx_baudrate.SelectedIndex = baud_rate_default_select_idx;

            // グラフアイテムの設定
            for (int i = 0; i < GRAPH_SELECT_ITEM.Length; i++)
            {
                cmbbx_graph_item.Items.Add(GRAPH_SELECT_ITEM[i]);
            }
            cmbbx_graph_item.SelectedIndex = GRAPH_ITEM_VOLTAGE_INDEX;

            //
            //  Open Setting file
            //
            string file = Path.Combine(init_setting_file_dir, "dmm_init_setting.xml");
            // Returns 0 only when the file exists and deserializes; on any other result the
            // defaults are restored below.
            int ret = my_Init_File_Read(file);
            if (ret != 0)
            {
                // Resets the current instance, because a failed read does not replace it.
                mySettingVal.Init();
            }

            // 測定設定値の表示
            my_setting_val_display_set();

            //
            //  Graph setting
            //
            //  Chart1
            chart1.Series.Clear();
            // Replaces the designer's Series1 with one line series named level; later code
            // addresses it as Series[0].
            chart1.Series.Add("level");
            chart1.Series[0].Color = System.Drawing.Color.Orange;
            chart1.Series[0].IsVisibleInLegend = false;
            chart1.Series[0].IsValueShownAsLabel = false;
            chart1.Series["level"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;

            chart1.ChartAreas[0].AxisX.Title = "Time";
            // graph_select_index is still 0 here, so the axes start out set for voltage.
            chart1.ChartAreas[0].AxisY.Title = GRAPH_Y_UNIT[graph_select_index];

            chart1.ChartAreas[0].AxisX.Minimum = GRAPH_TIME_SET_VAL_MIN;
            chart1.ChartAreas[0].AxisX.Maximum = GRAPH_TIME_SET_VAL_MAX;
            chart1.ChartAreas[0].AxisX.Interval = 20;
            chart1.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 10;
            chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.Black;
            chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.DarkGray;
            chart1.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            chart1.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.LightGray;

            chart1.ChartAreas[0].AxisY.LabelStyle.Enabled = true;
            chart1.ChartAreas[0].AxisY.Minimum = GRAPH_Y_MIN[graph_select_index];
            chart1.ChartAreas[0].AxisY.Maximum = GRAPH_Y_MAX[graph_select_index];
            chart1.ChartAreas[0].AxisY.Interval = GRAPH_Y_INT[graph_select_index];
            chart1.ChartAreas[0].AxisY.LabelAutoFitMaxFontSize = 10;
            chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Black;
            chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.DarkGray;
            chart1.ChartAreas[0].AxisY.MinorGrid.Enabled = true;
            chart1.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.LightGray;

            // Placeholder point; my_graph_update clears all points on the first measure start.
            chart1.Series[0].Points.AddXY(10, 0);

            //
            // 測定値 表示の初期化
            //
            my_measure_val_display();

            //
            // UI更新タイマ開始
            //
            FormUpdateTimer.Enabled = true;
        }

        /// <summary>
        /// Closes the port, closes the log writer and writes the settings back to the start folder.
        /// Exceptions are swallowed so the close still completes, but a throw in an earlier step
        /// skips the settings save.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                my_logfile_output_stop();
                string file = Path.Combine(init_setting_file_dir, "dmm_init_setting.xml");
                // Saves whatever mySettingVal holds, which is the last control values, including
                // any correction file loaded this session.
                my_Init_File_Save(file, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread at the timer's interval; the designer does not set it, so it is
        /// the Windows Forms default of 100 ms. Each tick drains the receive ring, parses complete
        /// frames, echoes bytes into the debug box, refreshes the display on the measuring schedule
        /// and writes at most one log row.
        /// </summary>
        private void FormUpdateTimer_Tick(object sender, EventArgs e)
        {
            //
            //  受信データ処理
            //
            try
            {
                // Holds one frame: 'D', the fields, then CR and LF, 47 bytes in total.
                byte[] wk_rcv_buff = new byte[47];
                // Working copies let the scan look ahead without consuming bytes; the real read
                // index moves only when a frame is accepted or a byte is skipped.
                int w_serial_rcv_data_read_idx = serial_rcv_data_read_idx;
                bool w_serial_rcv_data_full = serial_rcv_data_full;
                int wk_rcv_len = 0;
                string serial_RX_str = "";

                // Loops while unread bytes exist; the full flag covers the case where the indices
                // are equal because the ring is full.
                while ((serial_rcv_data_read_idx != serial_rcv_data_write_idx) ||
                    serial_rcv_data_full)
                {
                    w_serial_rcv_data_read_idx = serial_rcv_data_read_idx;
                    w_serial_rcv_data_full = serial_rcv_data_full;
                    // A frame can start only at 'D'; the else branch below echoes and drops any
                    // other byte, one at a time.
                    if (serial_received_buff[w_serial_rcv_data_read_idx] == 0x44)
                    {
                        // 'D'
                        wk_rcv_len = 0;
                        wk_rcv_buff[wk_rcv_len++] = serial_received_buff[w_serial_rcv_data_read_idx++];
                        w_serial_rcv_data_read_idx &= (SERIAL_RECEIVED_BUFF_SIZE - 1);
                        w_serial_rcv_data_full = false;
                        // Copies up to 46 more bytes after the 'D', wrapping at the end of the
                        // ring.
                        while ((w_serial_rcv_data_read_idx != serial_rcv_data_write_idx) || w_serial_rcv_data_full)
                        {
                            wk_rcv_buff[wk_rcv_len++] = serial_received_buff[w_serial_rcv_data_read_idx++];
                            w_serial_rcv_data_read_idx &= (SERIAL_RECEIVED_BUFF_SIZE - 1);
                            w_serial_rcv_data_full = false;
                            // Stops at exactly 47 bytes so that a following frame stays in the
                            // ring.
                            if (wk_rcv_len >= wk_rcv_buff.Length)
                            {
                                break;
                            }
                        }
                        // Fewer than 47 bytes are buffered yet, so the loop exits without
                        // consuming anything and the partial frame is retried on a later tick. For
                        // example, 30 buffered bytes starting at a 'D' leave the read index on
                        // that 'D'.
                        if (wk_rcv_len < wk_rcv_buff.Length)
                        {
                            break;
                        }

                        // A 47-byte candidate counts as a frame only if its last two bytes are CR
                        // LF; otherwise the else branch drops just the 'D' and rescans from the
                        // next byte.
                        if ((wk_rcv_buff[0] == 0x44) && (wk_rcv_buff[wk_rcv_buff.Length - 2] == 0x0d) && (wk_rcv_buff[wk_rcv_buff.Length - 1] == 0x0a))
                        {
                            // Scratch space for one field's ASCII text; each field loop writes its
                            // bytes followed by a zero.
                            byte[] wtk_val_data = new byte[10];
                            string wstr_val_data = "";
                            double wdouble_val_data = 0;
                            // Field layout by byte offset: voltage 1–6, current 9–14, capacitance
                            // 16–22, high resistance 24–29, low resistance 31–35 and frequency
                            // 37–44. Bytes 7–8, 15, 23, 30 and 36 are not read.
                            int idx_val_data = 1;

                            for (int i = 0; i < 6; i++)
                            {
                                wtk_val_data[i] = wk_rcv_buff[idx_val_data + i];
                                // Leaves a zero after the last copied byte. Tracing the six field
                                // lengths (6, 6, 7, 6, 5, 8) shows that every byte after a field's
                                // text is zero when that field is decoded.
                                wtk_val_data[i + 1] = 0;
                            }
                            // Decodes all 10 bytes, and TryParse decides whether the text,
                            // trailing zero characters included, is a number; on failure the
                            // reading keeps its previous value.
                            wstr_val_data = Encoding.ASCII.GetString(wtk_val_data);
                            if (Double.TryParse(wstr_val_data, out wdouble_val_data))
                            {
                                // 測定値更新
                                myMeasureVal.voltage = wdouble_val_data;
                            }
                            // Offset 9: current, six bytes.
                            idx_val_data = 9;
                            for (int i = 0; i < 6; i++)
                            {
                                wtk_val_data[i] = wk_rcv_buff[idx_val_data + i];
                                wtk_val_data[i + 1] = 0;
                            }
                            wstr_val_data = Encoding.ASCII.GetString(wtk_val_data);
                            if (Double.TryParse(wstr_val_data, out wdouble_val_data))
                            {
                                // 測定値更新
                                myMeasureVal.current = wdouble_val_data;
                            }
                            // Offset 16: capacitance, seven bytes.
                            idx_val_data = 16;
                            for (int i = 0; i < 7; i++)
                            {
                                wtk_val_data[i] = wk_rcv_buff[idx_val_data + i];
                                wtk_val_data[i + 1] = 0;
                            }
                            wstr_val_data = Encoding.ASCII.GetString(wtk_val_data);
                            if (Double.TryParse(wstr_val_data, out wdouble_val_data))
                            {
                                // 測定値更新
                                myMeasureVal.capacitance = wdouble_val_data;
                            }
                            // Offset 24: high resistance, six bytes.
                            idx_val_data = 24;
                            for (int i = 0; i < 6; i++)
                            {
                                wtk_val_data[i] = wk_rcv_buff[idx_val_data + i];
                                wtk_val_data[i + 1] = 0;
                            }
                            wstr_val_data = Encoding.ASCII.GetString(wtk_val_data);
                            if (Double.TryParse(wstr_val_data, out wdouble_val_data))
                            {
                                // 測定値更新
                                myMeasureVal.resistance_h = wdouble_val_data;
                            }
                            // Offset 31: low resistance, five bytes.
                            idx_val_data = 31;
                            for (int i = 0; i < 5; i++)
                            {
                                wtk_val_data[i] = wk_rcv_buff[idx_val_data + i];
                                wtk_val_data[i + 1] = 0;
                            }
                            wstr_val_data = Encoding.ASCII.GetString(wtk_val_data);
                            if (Double.TryParse(wstr_val_data, out wdouble_val_data))
                            {
                                // 測定値更新
                                myMeasureVal.resistance_l = wdouble_val_data;
                            }
                            // Offset 37: frequency, eight bytes, ending at offset 44 just before
                            // the CR.
                            idx_val_data = 37;
                            for (int i = 0; i < 8; i++)
                            {
                                wtk_val_data[i] = wk_rcv_buff[idx_val_data + i];
                                wtk_val_data[i + 1] = 0;
                            }
                            wstr_val_data = Encoding.ASCII.GetString(wtk_val_data);
                            if (Double.TryParse(wstr_val_data, out wdouble_val_data))
                            {
                                // 測定値更新
                                myMeasureVal.frequency = wdouble_val_data;
                            }
                            // Each accepted frame starts a new line in the debug box, either as
                            // ASCII text or as space-separated hex pairs.
                            serial_RX_str += "\n";
                            if (chkbx_serial_RX_Ascii.Checked)
                            {
                                serial_RX_str += Encoding.ASCII.GetString(wk_rcv_buff, 0, wk_rcv_len);
                            }
                            else
                            {
                                for (int i = 0; i < wk_rcv_len; i++)
                                {
                                    serial_RX_str += string.Format(" {0:X2}", wk_rcv_buff[i]);
                                }
                            }
                            // Commits the frame, moving the read index past all 47 bytes. The full
                            // flag is cleared because 47 slots were just freed.
                            serial_rcv_data_read_idx = w_serial_rcv_data_read_idx;
                            serial_rcv_data_full = false;
                            if (measure_start_flag)
                            {
                                // Chains the next request to each accepted reply, so while
                                // measuring the device is polled as fast as it answers,
                                // independent of the measuring cycle.
                                my_measurement_request_command_send();
                            }
                        }
                        else
                        {
                            // Skips only the 'D' that did not begin a valid frame, so a real frame
                            // that starts inside those 47 bytes is still found on the next pass.
                            if (chkbx_serial_RX_Ascii.Checked)
                            {
                                serial_RX_str += Encoding.ASCII.GetString(serial_received_buff, serial_rcv_data_read_idx, 1);
                            }
                            else
                            {
                                serial_RX_str += string.Format(" {0:X2}", serial_received_buff[serial_rcv_data_read_idx]);
                            }
                            serial_rcv_data_read_idx++;
                            serial_rcv_data_read_idx &= (SERIAL_RECEIVED_BUFF_SIZE - 1);
                            serial_rcv_data_full = false;
                        }
                    }
                    else
                    {
                        // Bytes other than 'D' are echoed and consumed one at a time.
                        if (chkbx_serial_RX_Ascii.Checked)
                        {
                            serial_RX_str += Encoding.ASCII.GetString(serial_received_buff, serial_rcv_data_read_idx, 1);
                        }
                        else
                        {
                            serial_RX_str += string.Format(" {0:X2}", serial_received_buff[serial_rcv_data_read_idx]);
                        }
                        serial_rcv_data_read_idx++;
                        serial_rcv_data_read_idx &= (SERIAL_RECEIVED_BUFF_SIZE - 1);
                        serial_rcv_data_full = false;
                    }
                }

                if (serial_RX_str != "")
                {
                    rtxtbx_serial_RX.Focus();
                    rtxtbx_serial_RX.AppendText(serial_RX_str);
                }

                // 測定中の場合
                DateTime dt_now = DateTime.Now;
                if (measure_start_flag)
                {
                    //  周期開始までは測定表示を更新しない
                    if (dt_now >= dt_MeasureVal_next_update)
                    {
                        // 次回 測定表示更新時刻の設定
                        double increment_ms = (double)(num_set_cycle.Value * 1000);
                        // Adds the cycle to the previous target rather than to now, which keeps a
                        // fixed cadence; if ticks fall behind, the following ticks refresh until
                        // the target passes now. For example, a cycle of 1.5 adds 1500 ms.
                        dt_MeasureVal_next_update = dt_MeasureVal_next_update.AddMilliseconds(increment_ms);

                        // 測定値 表示の更新
                        my_measure_val_display();
                    }
                }
                else
                {
                    // Runs on every tick while stopped, after the frame parsing above, so the
                    // readings are zero whenever measuring is off.
                    myMeasureVal.Init();
                }

                //
                //  ログ出力
                //
                if ((logfile_out_flag) && (sw_serial_log != null))
                {
                    // Once the row limit is reached, no more rows are written until logging is
                    // restarted, which resets the counter.
                    if (log_output_data_counter < (int)num_log_out_max.Value)
                    {
                        // 出力周期を越えたか
                        if (dt_now >= dt_log_next_output)
                        {
                            string str_output_data = "";
                            // Incremented before the row is built, so the first row's no column is
                            // 1.
                            log_output_data_counter++;
                            str_output_data = my_get_log_output_data();
                            if (str_output_data != "")
                            {
                                sw_serial_log.WriteLine(str_output_data);
                            }
                            else
                            {
                                // An empty row is not written, and its number is reused by the
                                // next row.
                                log_output_data_counter--;
                            }

                            double increment_sec = (double)num_log_output_cycle.Value;
                            // Scheduled from the previous slot, so row times stay on a fixed grid
                            // such as start, +5 s, +10 s, even when ticks run late.
                            dt_log_next_output = dt_log_next_output.AddSeconds(increment_sec);
                        }
                    }
                    else
                    {
                        // 規定件数書き出しが終わっていたら、出力時刻を飛ばしておく
                        dt_log_next_output = DateTime.Now;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// SerialPort raises this on a thread-pool thread, not the UI thread. It only copies bytes
        /// into the ring and moves the write index and the full flag.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //
            // ソフトが受信処理をしてくれないので、受信の度に連続データの有無をチェック
            // （寄らしいプログラミングのやり方ではないが、一応対応・・・）
            //
            try
            {
                if (serialPort1.BytesToRead > 0)
                {
                    // Reads exactly what is available now; bytes that arrive later raise another
                    // event.
                    byte[] read_buf = new byte[serialPort1.BytesToRead];
                    int read_len = serialPort1.Read(read_buf, 0, read_buf.Length);
                    for (int i = 0; i < read_len; i++)
                    {
                        // Once the ring is full, the rest of this read is discarded and nothing is
                        // overwritten.
                        if (!serial_rcv_data_full)
                        {
                            serial_received_buff[serial_rcv_data_write_idx++] = read_buf[i];
                            serial_rcv_data_write_idx &= (SERIAL_RECEIVED_BUFF_SIZE - 1);
                            // The write index catching up to the read index means all 4096 slots
                            // hold unread data.
                            if (serial_rcv_data_read_idx == serial_rcv_data_write_idx)
                            {
                                serial_rcv_data_full = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the five bytes 'M', 'R', 'E', CR, LF. Nothing is sent while the port is closed,
        /// and a write exception, such as the 500 ms timeout set on open, is swallowed.
        /// </summary>
        private void my_measurement_request_command_send()
        {
            byte[] wk_cmd = new byte[64];

            try
            {
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        wk_cmd[0] = 0x4D;   // 'M'
                        wk_cmd[1] = 0x52;   // 'R'
                        wk_cmd[2] = 0x45;   // 'E'
                        wk_cmd[3] = 0x0d;   // CR
                        wk_cmd[4] = 0x0a;   // LF
                        serialPort1.Write(wk_cmd, 0, 5);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            //
            // スレッド処理として使用していたが、スレッドで動かすデータの値を
            // 適切に読まないと設定値がメチャクチャになるので使用しないことにした
            //
        }

        /// <summary>
        /// Writes only the correction coefficients. A failed write shows an error box, and a
        /// cancelled dialog does nothing.
        /// </summary>
        private void btn_correction_save_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.Title = "Save As...";
                saveFileDialog1.Filter = "XML file(*.xml)|*.xml|All file(*.*)|*.*";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // 設定ファイルの保存
                    if (my_Correction_File_Save(saveFileDialog1.FileName, false) != 0)
                    {
                        MessageBox.Show("校正式保存エラー", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the coefficients into mySettingVal and then pushes them into the controls. A
        /// failed read shows no message; it leaves mySettingVal unchanged and refreshes the
        /// controls from it anyway.
        /// </summary>
        private void btn_correction_read_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Title = "Open...";
                openFileDialog1.Filter = "XML file(*.xml)|*.xml|All file(*.*)|*.*";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // 設定ファイルの読込
                    my_Correction_File_Read(openFileDialog1.FileName);
                    // 測定設定値の表示
                    my_setting_val_display_set();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the twelve coefficients from mySettingVal into a CorrectionVal and serializes it,
        /// returning 0 on success and -1 on any exception. FileMode.Create truncates an existing
        /// file.
        /// </summary>
        private int my_Correction_File_Save(string file_name, bool save_flag)
        {
            int ret = -1;

            try
            {
                System.Xml.Serialization.XmlSerializer serializer1 = null;
                System.IO.FileStream fs1 = null;
                try
                {
                    CorrectionVal saveCorrectionVal = new CorrectionVal();
                    saveCorrectionVal.voltage_a = mySettingVal.voltage_a;
                    saveCorrectionVal.voltage_b = mySettingVal.voltage_b;
                    saveCorrectionVal.current_a = mySettingVal.current_a;
                    saveCorrectionVal.current_b = mySettingVal.current_b;
                    saveCorrectionVal.resistance_h_a = mySettingVal.resistance_h_a;
                    saveCorrectionVal.resistance_h_b = mySettingVal.resistance_h_b;
                    saveCorrectionVal.resistance_l_a = mySettingVal.resistance_l_a;
                    saveCorrectionVal.resistance_l_b = mySettingVal.resistance_l_b;
                    saveCorrectionVal.capacitance_a = mySettingVal.capacitance_a;
                    saveCorrectionVal.capacitance_b = mySettingVal.capacitance_b;
                    saveCorrectionVal.frequency_a = mySettingVal.frequency_a;
                    saveCorrectionVal.frequency_b = mySettingVal.frequency_b;
                    serializer1 = new System.Xml.Serialization.XmlSerializer(typeof(CorrectionVal));
                    fs1 = new System.IO.FileStream(file_name, System.IO.FileMode.Create);
                    serializer1.Serialize(fs1, saveCorrectionVal);
                    ret = 0;
                }
                catch
                {
                }
                finally
                {
                    if (fs1 != null)
                    {
                        fs1.Close();
                        fs1.Dispose();
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Returns -1 for a missing file or one that does not deserialize as CorrectionVal. Fields
        /// absent from the XML keep the CorrectionVal defaults (gain 1, offset 0) and are copied
        /// like the rest.
        /// </summary>
        private int my_Correction_File_Read(string file_name)
        {
            int ret = -1;

            try
            {
                if (System.IO.File.Exists(file_name))
                {
                    System.Xml.Serialization.XmlSerializer serializer1 = null;
                    System.IO.FileStream fs1 = null;
                    try
                    {
                        serializer1 = new System.Xml.Serialization.XmlSerializer(typeof(CorrectionVal));
                        fs1 = new System.IO.FileStream(file_name, System.IO.FileMode.Open);
                        CorrectionVal readCorrectionVal = (CorrectionVal)serializer1.Deserialize(fs1);
                        mySettingVal.voltage_a = readCorrectionVal.voltage_a;
                        mySettingVal.voltage_b = readCorrectionVal.voltage_b;
                        mySettingVal.current_a = readCorrectionVal.current_a;
                        mySettingVal.current_b = readCorrectionVal.current_b;
                        mySettingVal.resistance_h_a = readCorrectionVal.resistance_h_a;
                        mySettingVal.resistance_h_b = readCorrectionVal.resistance_h_b;
                        mySettingVal.resistance_l_a = readCorrectionVal.resistance_l_a;
                        mySettingVal.resistance_l_b = readCorrectionVal.resistance_l_b;
                        mySettingVal.capacitance_a = readCorrectionVal.capacitance_a;
                        mySettingVal.capacitance_b = readCorrectionVal.capacitance_b;
                        mySettingVal.frequency_a = readCorrectionVal.frequency_a;
                        mySettingVal.frequency_b = readCorrectionVal.frequency_b;
                        ret = 0;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (fs1 != null)
                        {
                            fs1.Close();
                            fs1.Dispose();
                        }
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Serializes all of mySettingVal, with the same 0 / -1 result as the correction save.
        /// </summary>
        private int my_Init_File_Save(string file_name, bool save_flag)
        {
            int ret = -1;

            try
            {
                System.Xml.Serialization.XmlSerializer serializer1 = null;
                System.IO.FileStream fs1 = null;
                try
                {
                    serializer1 = new System.Xml.Serialization.XmlSerializer(typeof(SettingVal));
                    fs1 = new System.IO.FileStream(file_name, System.IO.FileMode.Create);
                    serializer1.Serialize(fs1, mySettingVal);
                    ret = 0;
                }
                catch
                {
                }
                finally
                {
                    if (fs1 != null)
                    {
                        fs1.Close();
                        fs1.Dispose();
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// On success, mySettingVal becomes the deserialized instance, and fields missing from the
        /// file take SettingVal's initializer defaults.
        /// </summary>
        private int my_Init_File_Read(string file_name)
        {
            int ret = -1;

            try
            {
                if (System.IO.File.Exists(file_name))
                {
                    System.Xml.Serialization.XmlSerializer serializer1 = null;
                    System.IO.FileStream fs1 = null;
                    try
                    {
                        serializer1 = new System.Xml.Serialization.XmlSerializer(typeof(SettingVal));
                        fs1 = new System.IO.FileStream(file_name, System.IO.FileMode.Open);
                        SettingVal readSettingVal = (SettingVal)serializer1.Deserialize(fs1);

                        mySettingVal = readSettingVal;
                        ret = 0;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (fs1 != null)
                        {
                            fs1.Close();
                            fs1.Dispose();
                        }
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Pushes mySettingVal into the NumericUpDown controls. Each Value assignment raises
        /// ValueChanged; without the guard, the first one would copy every control, still holding
        /// old values, back into mySettingVal and lose the rest of the loaded values.
        /// </summary>
        private void my_setting_val_display_set()
        {
            try
            {
                setting_val_input_disabled = true;    //設定値の変換処理をイベントさせないようにする

                // A value outside a control's range makes the setter throw; the catch then leaves
                // this control and all later ones unchanged, while mySettingVal keeps the
                // out-of-range value.
                num_set_cycle.Value = (decimal)mySettingVal.measurement_cycle;

                num_log_output_cycle.Value = mySettingVal.log_output_cycle;
                num_log_out_max.Value = mySettingVal.log_output_max;

                num_vol_a.Value = (decimal)mySettingVal.voltage_a;
                num_vol_b.Value = (decimal)mySettingVal.voltage_b;

                num_cur_a.Value = (decimal)mySettingVal.current_a;
                num_cur_b.Value = (decimal)mySettingVal.current_b;

                num_hres_a.Value = (decimal)mySettingVal.resistance_h_a;
                num_hres_b.Value = (decimal)mySettingVal.resistance_h_b;

                num_lres_a.Value = (decimal)mySettingVal.resistance_l_a;
                num_lres_b.Value = (decimal)mySettingVal.resistance_l_b;

                num_cap_a.Value = (decimal)mySettingVal.capacitance_a;
                num_cap_b.Value = (decimal)mySettingVal.capacitance_b;

                num_freq_a.Value = (decimal)mySettingVal.frequency_a;
                num_freq_b.Value = (decimal)mySettingVal.frequency_b;
            }
            catch
            {
            }
            finally
            {
                // The finally block clears the guard even when a setter threw.
                setting_val_input_disabled = false;    //設定値の変換処理イベントに制御を戻す
            }
        }

        /// <summary>
        /// Copies every control into mySettingVal at once, so a single ValueChanged from any
        /// control refreshes all of the fields.
        /// </summary>
        private void my_setting_val_display_get()
        {
            try
            {
                if (!setting_val_input_disabled)
                {
                    mySettingVal.measurement_cycle = (double)num_set_cycle.Value;
                    mySettingVal.log_output_cycle = (int)num_log_output_cycle.Value;
                    mySettingVal.log_output_max = (int)num_log_out_max.Value;

                    mySettingVal.voltage_a = (double)num_vol_a.Value;
                    mySettingVal.voltage_b = (double)num_vol_b.Value;

                    mySettingVal.current_a = (double)num_cur_a.Value;
                    mySettingVal.current_b = (double)num_cur_b.Value;

                    mySettingVal.resistance_h_a = (double)num_hres_a.Value;
                    mySettingVal.resistance_h_b = (double)num_hres_b.Value;

                    mySettingVal.resistance_l_a = (double)num_lres_a.Value;
                    mySettingVal.resistance_l_b = (double)num_lres_b.Value;

                    mySettingVal.capacitance_a = (double)num_cap_a.Value;
                    mySettingVal.capacitance_b = (double)num_cap_b.Value;

                    mySettingVal.frequency_a = (double)num_freq_a.Value;
                    mySettingVal.frequency_b = (double)num_freq_b.Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared handler for all fifteen NumericUpDown controls.
        /// </summary>
        private void num_setting_val_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                my_setting_val_display_get();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows each raw reading next to its corrected value, raw * a + b. Power is computed from
        /// the corrected voltage and current rather than corrected itself: V 2.0 and I 0.5 with
        /// gains of 1.1 give raw 1.000 W and corrected 2.2 × 0.55 = 1.210 W.
        /// </summary>
        private void my_measure_val_display()
        {
            double wk_double_data = 0;
            try
            {
                // 電圧計
                txtbx_vol_1.Text = string.Format("{0:0.000}", myMeasureVal.voltage);
                double corrected_vol = (myMeasureVal.voltage * mySettingVal.voltage_a) + mySettingVal.voltage_b;
                txtbx_vol_2.Text = string.Format("{0:0.000}", corrected_vol);

                // 電流計
                txtbx_cur_1.Text = string.Format("{0:0.0000}", myMeasureVal.current);
                double corrected_cur = (myMeasureVal.current * mySettingVal.current_a) + mySettingVal.current_b;
                txtbx_cur_2.Text = string.Format("{0:0.0000}", corrected_cur);

                // 電力計
                txtbx_pow_1.Text = string.Format("{0:0.000}", (myMeasureVal.voltage * myMeasureVal.current));
                wk_double_data = (corrected_vol * corrected_cur);
                txtbx_pow_2.Text = string.Format("{0:0.000}", wk_double_data);

                // 高抵抗計
                if (myMeasureVal.resistance_h >= 1000.0)
                {
                    // 1000 kΩ or more is shown as over range in both columns, without applying the
                    // correction.
                    txtbx_hres_1.Text = "OVER 1M";
                    txtbx_hres_2.Text = "OVER 1M";
                }
                else
                {
                    txtbx_hres_1.Text = string.Format("{0:0.0}", myMeasureVal.resistance_h);
                    wk_double_data = (myMeasureVal.resistance_h * mySettingVal.resistance_h_a) + mySettingVal.resistance_h_b;
                    txtbx_hres_2.Text = string.Format("{0:0.0}", wk_double_data);
                }

                // 低抵抗計
                if (myMeasureVal.resistance_l >= 10000)
                {
                    // 10000 Ω or more follows the same over-range rule.
                    txtbx_lres_1.Text = "OVER 10k";
                    txtbx_lres_2.Text = "OVER 10k";
                }
                else
                {
                    // Plain {0} formatting prints as many digits as the double needs.
                    txtbx_lres_1.Text = string.Format("{0}", myMeasureVal.resistance_l);
                    wk_double_data = (myMeasureVal.resistance_l * mySettingVal.resistance_l_a) + mySettingVal.resistance_l_b;
                    txtbx_lres_2.Text = string.Format("{0}", wk_double_data);
                }

                // 容量計
                wk_double_data = myMeasureVal.capacitance;
                if (wk_double_data < 0.0)
                {
                    // Negative capacitance is shown as 0 and corrected from 0, so the corrected
                    // column reads just the offset b; for example, b = 5 gives 5.
                    wk_double_data = 0.0;
                }
                txtbx_cap_1.Text = string.Format("{0}", wk_double_data);
                wk_double_data = (wk_double_data * mySettingVal.capacitance_a) + mySettingVal.capacitance_b;
                txtbx_cap_2.Text = string.Format("{0}", wk_double_data);

                // 周波数計
                txtbx_freq_1.Text = string.Format("{0}", myMeasureVal.frequency);
                wk_double_data = (myMeasureVal.frequency * mySettingVal.frequency_a) + mySettingVal.frequency_b;
                txtbx_freq_2.Text = string.Format("{0}", wk_double_data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the chosen port name and rate, opens the port with 500 ms timeouts and switches
        /// the buttons to the connected state. Each failure shows its own message box and leaves
        /// the buttons as they were.
        /// </summary>
        private void btn_serial_open_Click(object sender, EventArgs e)
        {
            bool com_set_err_flg = false;

            try
            {
                if (!serialPort1.IsOpen)
                {
                    serialPort1.PortName = cmbbx_port.SelectedItem.ToString();

                    // Guards the array lookup, so an index of -1 (no selection) reports a settings
                    // error instead of throwing.
                    if ((0 <= cmbbx_baudrate.SelectedIndex) && (cmbbx_baudrate.SelectedIndex < baud_rate_select_datas.Length))
                    {
                        serialPort1.BaudRate = baud_rate_select_datas[cmbbx_baudrate.SelectedIndex];
                    }
                    else
                    {
                        com_set_err_flg = true;
                    }

                    if (!com_set_err_flg)
                    {
                        try
                        {
                            serialPort1.WriteTimeout = 500;     // 0.5秒以上は送信毎に時間を使いたくない
                            serialPort1.ReadTimeout = 500;      // 0.5秒以上は送信毎に時間を使いたくない
                            serialPort1.Open();

                            if (serialPort1.IsOpen)
                            {
                                try
                                {
                                    // COMポート接続状態に移行
                                    btn_serial_open.Enabled = false;
                                    btn_serial_close.Enabled = true;
                                    btn_measure_start.Enabled = true;
                                    btn_measure_stop.Enabled = false;
                                    btn_log_output_start.Enabled = true;
                                    btn_log_output_stop.Enabled = false;
                                }
                                catch
                                {
                                    // If updating the buttons throws, the port is closed again so
                                    // the button state and the port state agree.
                                    serialPort1.Close();
                                    MessageBox.Show("シリアル通信エラー", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("シリアルポートオープンエラー", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("シリアルポートオープンエラー", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("シリアルポート　設定値エラー", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
            }
        }

        private void btn_serial_close_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
                // Measuring also stops, because no readings can arrive without the port.
                btn_measure_stop_Click(sender, e);
                btn_serial_open.Enabled = true;
                btn_serial_close.Enabled = false;
                // Overrides the start button that btn_measure_stop_Click has just enabled, because
                // measuring needs an open port.
                btn_measure_start.Enabled = false;
                btn_measure_stop.Enabled = false;
                // Closes any open log; logging can be restarted only after reconnecting.
                my_logfile_output_stop();
                btn_log_output_start.Enabled = false;
                btn_log_output_stop.Enabled = false;
            }
        }

        /// <summary>
        /// Sends the first request, locks the graph item, clears the sample ring and the chart, and
        /// starts the graph timer at the measuring cycle. The display refresh is due at once
        /// because the next update time is set to now.
        /// </summary>
        private void btn_measure_start_Click(object sender, EventArgs e)
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        // 計測要求１ショット（応答を見て周期呼び出し）
                        my_measurement_request_command_send();

                        // 計測を開始するので開始ボタン無効化
                        btn_measure_start.Enabled = false;
                        btn_measure_stop.Enabled = true;
                        cmbbx_graph_item.Enabled = false;
                        // Read once; the combo box is disabled just above, so the stored samples
                        // stay one quantity.
                        graph_select_index = cmbbx_graph_item.SelectedIndex;
                        for (int i = 0; i < graph_data.Length; i++)
                        {
                            graph_data[i] = 0.0;
                        }
                        graph_data_read_start_pos = 0;
                        graph_data_next_write_pos = 0;
                        my_graph_update(GRAPH_Y_UNIT[graph_select_index], GRAPH_Y_MIN[graph_select_index], GRAPH_Y_MAX[graph_select_index], GRAPH_Y_INT[graph_select_index]);
                        // Converts the cycle in seconds to milliseconds, for example 0.5 to 500;
                        // the control's minimum of 0.5 keeps the interval above zero.
                        GraphUpdateTimer.Interval = (int)(num_set_cycle.Value * 1000);
                        graph_update_flag = true;
                        GraphUpdateTimer.Enabled = true;

                        dt_MeasureVal_next_update = DateTime.Now;
                        // The UI timer cannot tick during this handler, so the first reply is
                        // handled with this flag already set.
                        measure_start_flag = true;
                    }
                    catch
                    {
                        // Restores the button states if any step above threw.
                        btn_measure_start.Enabled = true;
                        btn_measure_stop.Enabled = false;
                        cmbbx_graph_item.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops graph sampling and request chaining. A reply already in flight is still parsed,
        /// but no further request follows and the readings are zeroed on the next tick.
        /// </summary>
        private void btn_measure_stop_Click(object sender, EventArgs e)
        {
            try
            {
                graph_update_flag = false;
                GraphUpdateTimer.Enabled = false;
                measure_start_flag = false;

                btn_measure_start.Enabled = true;
                btn_measure_stop.Enabled = false;
                cmbbx_graph_item.Enabled = true;
            }
            catch
            {
            }
        }

        private void btn_log_output_start_Click(object sender, EventArgs e)
        {
            try
            {
                // The button states change inside my_logfile_output_start, and only once the file
                // has opened.
                my_logfile_output_start();
            }
            catch
            {
            }
        }

        private void btn_log_output_stop_Click(object sender, EventArgs e)
        {
            try
            {
                btn_log_output_start.Enabled = true;
                btn_log_output_stop.Enabled = false;
                my_logfile_output_stop();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a new CSV in the user's Documents folder, writes the quoted header row and arms
        /// the first data row for the next UI tick.
        /// </summary>
        private void my_logfile_output_start()
        {
            int wk_i = 0;
            string wk_str = "";

            try
            {
                //
                // ログファイルオープン（通常ログ）
                //
                string path_name = "";
                string time_str = "";
                // Builds the name part in the form yyyyMMdd_HHmmss; two starts within the same
                // second produce the same file name.
                time_str = string.Format("{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}", 
                    System.DateTime.Now.Year, 
                    System.DateTime.Now.Month, 
                    System.DateTime.Now.Day, 
                    System.DateTime.Now.Hour, 
                    System.DateTime.Now.Minute, 
                    System.DateTime.Now.Second);
                path_name = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) 
                    + LOG_FILE_NAME + time_str + LOG_FILE_EXTEN;

                try
                {
                    // StreamWriter creates the file or overwrites an existing one, using UTF-8
                    // encoding.
                    sw_serial_log = new StreamWriter(path_name);
                    for (wk_i = 0; wk_i < LOG_FILE_HEADER.Length; wk_i++)
                    {
                        if (wk_i >= 1)
                        {
                            wk_str += ",";
                        }
                        // Produces a header such as "no","date","time",... with every name quoted
                        // and separated by commas.
                        wk_str += "\"" + LOG_FILE_HEADER[wk_i] + "\"";
                    }
                    sw_serial_log.WriteLine(wk_str);

                    btn_log_output_start.Enabled = false;
                    btn_log_output_stop.Enabled = true;
                    // Due at once, so the first row is written on the next tick, and that row's
                    // timestamp is this value.
                    dt_log_next_output = DateTime.Now;
                    log_output_data_counter = 0;
                    logfile_out_flag = true;
                }
                catch
                {
                    // On failure, closes a half-opened writer and restores the start button.
                    if (sw_serial_log != null)
                    {
                        sw_serial_log.Close();
                        sw_serial_log.Dispose();
                        sw_serial_log = null;
                    }
                    btn_log_output_start.Enabled = true;
                    btn_log_output_stop.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing the writer flushes any buffered rows to disk. When no log is open, only the flag
        /// is cleared.
        /// </summary>
        private void my_logfile_output_stop()
        {
            try
            {
                if (sw_serial_log != null)
                {
                    sw_serial_log.Close();
                    sw_serial_log.Dispose();
                    sw_serial_log = null;
                }
                logfile_out_flag = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Redraws the whole series from the ring. It clears the points, sets the Y axis, then
        /// appends graph_data_num values from the oldest slot forward, wrapping at 100, so the
        /// newest sample is the last point.
        /// </summary>
        private void my_graph_update(string p_y_title, double p_axis_min, double p_axis_max, double p_axis_int)
        {
            try
            {
                // Y軸情報の設定
                chart1.Series[0].Points.Clear();
                chart1.ChartAreas[0].AxisY.Title = p_y_title;
                chart1.ChartAreas[0].AxisY.Minimum = p_axis_min;
                chart1.ChartAreas[0].AxisY.Maximum = p_axis_max;
                chart1.ChartAreas[0].AxisY.Interval = p_axis_int;

                int wk_skip_idx = graph_data_read_start_pos;
                for (int i = 0; i < graph_data_num; i++)
                {
                    chart1.Series[0].Points.Add(new DataPoint(0, graph_data[wk_skip_idx]));
                    wk_skip_idx++;
                    if (wk_skip_idx >= GRAPH_DATA_BUFF_SIZE)
                    {
                        wk_skip_idx = 0;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Samples the selected raw reading once per measuring cycle into the ring and redraws the
        /// chart. Over-range resistance is clamped to the axis top and negative capacitance to 0,
        /// so every point stays within the axis range.
        /// </summary>
        private void GraphUpdateTimer_Tick(object sender, EventArgs e)
        {
            double wk_double_data = 0;
            try
            {
                if (graph_update_flag)
                {
                    switch (graph_select_index)
                    {
                        case GRAPH_ITEM_VOLTAGE_INDEX:
                            wk_double_data = myMeasureVal.voltage;
                            break;
                        case GRAPH_ITEM_CURRENT_INDEX:
                            wk_double_data = myMeasureVal.current;
                            break;
                        case GRAPH_ITEM_POWER_INDEX:
                            // Power is computed from the raw, uncorrected values, as in the log.
                            wk_double_data = myMeasureVal.voltage * myMeasureVal.current;
                            break;
                        case GRAPH_ITEM_RESISTANCE_H_INDEX:
                            wk_double_data = myMeasureVal.resistance_h;
                            if (wk_double_data >= 1000)
                            {
                                wk_double_data = 1000;
                            }
                            break;
                        case GRAPH_ITEM_RESISTANCE_L_INDEX:
                            wk_double_data = myMeasureVal.resistance_l;
                            if (wk_double_data >= 10000)
                            {
                                wk_double_data = 10000;
                            }
                            break;
                        case GRAPH_ITEM_CAPACITANCE_INDEX:
                            wk_double_data = myMeasureVal.capacitance;
                            if (wk_double_data < 0.0)
                            {
                                wk_double_data = 0.0;
                            }
                            break;
                        case GRAPH_ITEM_FREQUENCY_INDEX:
                            wk_double_data = myMeasureVal.frequency;
                            break;
                    }

                    graph_data[graph_data_next_write_pos] = wk_double_data;
                    // After a reset both positions are 0, so the first write moves the start to 1,
                    // and from then on both advance together with the start always on the oldest
                    // slot. For example, after 3 samples both are 3, and plotting runs through
                    // slots 3..99 (zeros) and then 0..2.
                    if (graph_data_next_write_pos == graph_data_read_start_pos)
                    {
                        graph_data_read_start_pos++;
                        if (graph_data_read_start_pos >= GRAPH_DATA_BUFF_SIZE)
                        {
                            graph_data_read_start_pos = 0;
                        }
                    }
                    graph_data_next_write_pos++;
                    if (graph_data_next_write_pos >= GRAPH_DATA_BUFF_SIZE)
                    {
                        graph_data_next_write_pos = 0;
                    }

                    // Already at 100 from its initializer, so the cap keeps it there.
                    graph_data_num++;
                    if (graph_data_num > GRAPH_DATA_BUFF_SIZE)
                    {
                        graph_data_num = GRAPH_DATA_BUFF_SIZE;
                    }

                    my_graph_update(GRAPH_Y_UNIT[graph_select_index], GRAPH_Y_MIN[graph_select_index], GRAPH_Y_MAX[graph_select_index], GRAPH_Y_INT[graph_select_index]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one quoted CSV row, in LOG_FILE_HEADER order, from the raw readings. The date and
        /// time come from the scheduled slot, with milliseconds, not from the moment of writing; on
        /// an exception the partly built string is returned.
        /// </summary>
        private string my_get_log_output_data()
        {
            string str_output = "";
            double wk_double_data = 0;

            try
            {
                // NO
                str_output = "\"" + log_output_data_counter.ToString() + "\"";
                // DATE
                str_output += "," + "\"" + dt_log_next_output.ToString("yyyy/MM/dd") + "\"";
                // TIME
                str_output += "," + "\"" + dt_log_next_output.ToString("HH:mm:ss.fff") + "\"";
                // voltage[V]
                str_output += "," + "\"" + string.Format("{0:0.000}", myMeasureVal.voltage) + "\"";
                // current[A]
                str_output += "," + "\"" + string.Format("{0:0.0000}", myMeasureVal.current) + "\"";
                // power[W]
                str_output += "," + "\"" + string.Format("{0:0.000}", myMeasureVal.voltage * myMeasureVal.current) + "\"";
                // resistance_h[kOhm]
                wk_double_data = myMeasureVal.resistance_h;
                // Over-range values are written as the range limit (1000 kΩ or 10000 Ω) rather
                // than as text, so the column stays numeric.
                if (wk_double_data >= 1000)
                {
                    wk_double_data = 1000;
                }
                str_output += "," + "\"" + string.Format("{0:0.0}", wk_double_data) + "\"";
                // resistance_l[Ohm]
                wk_double_data = myMeasureVal.resistance_l;
                if (wk_double_data >= 10000)
                {
                    wk_double_data = 10000;
                }
                str_output += "," + "\"" + string.Format("{0}", wk_double_data) + "\"";
                // capacitance[pF]
                wk_double_data = myMeasureVal.capacitance;
                // Negative capacitance is logged as 0, matching the display and the graph.
                if (wk_double_data < 0.0)
                {
                    wk_double_data = 0.0;
                }
                str_output += "," + "\"" + string.Format("{0}", wk_double_data) + "\"";
                // frequency[Hz]
                str_output += "," + "\"" + string.Format("{0}", myMeasureVal.frequency) + "\"";
            }
            catch
            {
            }
            return str_output;
        }

        /// <summary>
        /// Clears only the debug text box; the receive ring is left as it is.
        /// </summary>
        private void btn_serial_rcv_log_clear_Click(object sender, EventArgs e)
        {
            try
            {
                rtxtbx_serial_RX.Text = "";
            }
            catch
            {
            }
        }
    }
}
