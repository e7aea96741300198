namespace DigitalMultimeter
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.gbx_main = new System.Windows.Forms.GroupBox();
            this.gbx_log = new System.Windows.Forms.GroupBox();
            this.btn_log_output_stop = new System.Windows.Forms.Button();
            this.btn_log_output_start = new System.Windows.Forms.Button();
            this.num_log_out_max = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.num_log_output_cycle = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.gbx_measure = new System.Windows.Forms.GroupBox();
            this.num_freq_b = new System.Windows.Forms.NumericUpDown();
            this.num_freq_a = new System.Windows.Forms.NumericUpDown();
            this.num_cap_b = new System.Windows.Forms.NumericUpDown();
            this.num_cap_a = new System.Windows.Forms.NumericUpDown();
            this.num_lres_b = new System.Windows.Forms.NumericUpDown();
            this.num_lres_a = new System.Windows.Forms.NumericUpDown();
            this.num_hres_b = new System.Windows.Forms.NumericUpDown();
            this.num_hres_a = new System.Windows.Forms.NumericUpDown();
            this.num_cur_b = new System.Windows.Forms.NumericUpDown();
            this.num_vol_b = new System.Windows.Forms.NumericUpDown();
            this.num_cur_a = new System.Windows.Forms.NumericUpDown();
            this.num_vol_a = new System.Windows.Forms.NumericUpDown();
            this.txtbx_freq_2 = new System.Windows.Forms.TextBox();
            this.txtbx_cap_2 = new System.Windows.Forms.TextBox();
            this.txtbx_lres_2 = new System.Windows.Forms.TextBox();
            this.txtbx_hres_2 = new System.Windows.Forms.TextBox();
            this.txtbx_pow_2 = new System.Windows.Forms.TextBox();
            this.txtbx_cur_2 = new System.Windows.Forms.TextBox();
            this.txtbx_vol_2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtbx_freq_1 = new System.Windows.Forms.TextBox();
            this.txtbx_cap_1 = new System.Windows.Forms.TextBox();
            this.txtbx_lres_1 = new System.Windows.Forms.TextBox();
            this.txtbx_hres_1 = new System.Windows.Forms.TextBox();
            this.txtbx_pow_1 = new System.Windows.Forms.TextBox();
            this.txtbx_cur_1 = new System.Windows.Forms.TextBox();
            this.txtbx_vol_1 = new System.Windows.Forms.TextBox();
            this.btn_correction_read = new System.Windows.Forms.Button();
            this.btn_correction_save = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_measure_stop = new System.Windows.Forms.Button();
            this.btn_measure_start = new System.Windows.Forms.Button();
            this.num_set_cycle = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.gbx_wave_disp = new System.Windows.Forms.GroupBox();
            this.cmbbx_graph_item = new System.Windows.Forms.ComboBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btn_serial_close = new System.Windows.Forms.Button();
            this.cmbbx_port = new System.Windows.Forms.ComboBox();
            this.btn_serial_open = new System.Windows.Forms.Button();
            this.cmbbx_baudrate = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.FormUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rtxtbx_serial_RX = new System.Windows.Forms.RichTextBox();
            this.chkbx_serial_RX_Ascii = new System.Windows.Forms.CheckBox();
            this.btn_serial_rcv_log_clear = new System.Windows.Forms.Button();
            this.btn_serial_send1 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.GraphUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.LogWriteThread = new System.ComponentModel.BackgroundWorker();
            this.gbx_main.SuspendLayout();
            this.gbx_log.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_log_out_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_log_output_cycle)).BeginInit();
            this.gbx_measure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_freq_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_freq_a)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cap_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cap_a)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lres_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lres_a)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hres_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hres_a)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cur_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_vol_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cur_a)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_vol_a)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_set_cycle)).BeginInit();
            this.gbx_wave_disp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbx_main
            // 
            this.gbx_main.Controls.Add(this.gbx_log);
            this.gbx_main.Controls.Add(this.gbx_measure);
            this.gbx_main.Controls.Add(this.btn_measure_stop);
            this.gbx_main.Controls.Add(this.btn_measure_start);
            this.gbx_main.Controls.Add(this.num_set_cycle);
            this.gbx_main.Controls.Add(this.label1);
            this.gbx_main.Controls.Add(this.gbx_wave_disp);
            this.gbx_main.Controls.Add(this.btn_serial_close);
            this.gbx_main.Controls.Add(this.cmbbx_port);
            this.gbx_main.Controls.Add(this.btn_serial_open);
            this.gbx_main.Controls.Add(this.cmbbx_baudrate);
            this.gbx_main.Location = new System.Drawing.Point(10, 10);
            this.gbx_main.Name = "gbx_main";
            this.gbx_main.Size = new System.Drawing.Size(1090, 455);
            this.gbx_main.TabIndex = 0;
            this.gbx_main.TabStop = false;
            // 
            // gbx_log
            // 
            this.gbx_log.Controls.Add(this.btn_log_output_stop);
            this.gbx_log.Controls.Add(this.btn_log_output_start);
            this.gbx_log.Controls.Add(this.num_log_out_max);
            this.gbx_log.Controls.Add(this.label15);
            this.gbx_log.Controls.Add(this.num_log_output_cycle);
            this.gbx_log.Controls.Add(this.label14);
            this.gbx_log.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gbx_log.Location = new System.Drawing.Point(650, 15);
            this.gbx_log.Name = "gbx_log";
            this.gbx_log.Size = new System.Drawing.Size(430, 75);
            this.gbx_log.TabIndex = 200;
            this.gbx_log.TabStop = false;
            this.gbx_log.Text = "ログ出力設定";
            // 
            // btn_log_output_stop
            // 
            this.btn_log_output_stop.Enabled = false;
            this.btn_log_output_stop.Location = new System.Drawing.Point(280, 43);
            this.btn_log_output_stop.Name = "btn_log_output_stop";
            this.btn_log_output_stop.Size = new System.Drawing.Size(140, 23);
            this.btn_log_output_stop.TabIndex = 206;
            this.btn_log_output_stop.Text = "ログ出力停止";
            this.btn_log_output_stop.UseVisualStyleBackColor = true;
            this.btn_log_output_stop.Click += new System.EventHandler(this.btn_log_output_stop_Click);
            // 
            // btn_log_output_start
            // 
            this.btn_log_output_start.Enabled = false;
            this.btn_log_output_start.Location = new System.Drawing.Point(280, 15);
            this.btn_log_output_start.Name = "btn_log_output_start";
            this.btn_log_output_start.Size = new System.Drawing.Size(140, 23);
            this.btn_log_output_start.TabIndex = 205;
            this.btn_log_output_start.Text = "ログ出力開始";
            this.btn_log_output_start.UseVisualStyleBackColor = true;
            this.btn_log_output_start.Click += new System.EventHandler(this.btn_log_output_start_Click);
            // 
            // num_log_out_max
            // 
            this.num_log_out_max.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_log_out_max.Location = new System.Drawing.Point(190, 44);
            this.num_log_out_max.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.num_log_out_max.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_log_out_max.Name = "num_log_out_max";
            this.num_log_out_max.Size = new System.Drawing.Size(80, 22);
            this.num_log_out_max.TabIndex = 204;
            this.num_log_out_max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_log_out_max.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_log_out_max.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(12, 43);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(180, 23);
            this.label15.TabIndex = 203;
            this.label15.Text = "ログ出力件数";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_log_output_cycle
            // 
            this.num_log_output_cycle.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_log_output_cycle.Location = new System.Drawing.Point(190, 17);
            this.num_log_output_cycle.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.num_log_output_cycle.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_log_output_cycle.Name = "num_log_output_cycle";
            this.num_log_output_cycle.Size = new System.Drawing.Size(80, 22);
            this.num_log_output_cycle.TabIndex = 202;
            this.num_log_output_cycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_log_output_cycle.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.num_log_output_cycle.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(11, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(180, 23);
            this.label14.TabIndex = 201;
            this.label14.Text = "ログ出力周期（秒）";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbx_measure
            // 
            this.gbx_measure.Controls.Add(this.num_freq_b);
            this.gbx_measure.Controls.Add(this.num_freq_a);
            this.gbx_measure.Controls.Add(this.num_cap_b);
            this.gbx_measure.Controls.Add(this.num_cap_a);
            this.gbx_measure.Controls.Add(this.num_lres_b);
            this.gbx_measure.Controls.Add(this.num_lres_a);
            this.gbx_measure.Controls.Add(this.num_hres_b);
            this.gbx_measure.Controls.Add(this.num_hres_a);
            this.gbx_measure.Controls.Add(this.num_cur_b);
            this.gbx_measure.Controls.Add(this.num_vol_b);
            this.gbx_measure.Controls.Add(this.num_cur_a);
            this.gbx_measure.Controls.Add(this.num_vol_a);
            this.gbx_measure.Controls.Add(this.txtbx_freq_2);
            this.gbx_measure.Controls.Add(this.txtbx_cap_2);
            this.gbx_measure.Controls.Add(this.txtbx_lres_2);
            this.gbx_measure.Controls.Add(this.txtbx_hres_2);
            this.gbx_measure.Controls.Add(this.txtbx_pow_2);
            this.gbx_measure.Controls.Add(this.txtbx_cur_2);
            this.gbx_measure.Controls.Add(this.txtbx_vol_2);
            this.gbx_measure.Controls.Add(this.label13);
            this.gbx_measure.Controls.Add(this.label12);
            this.gbx_measure.Controls.Add(this.label11);
            this.gbx_measure.Controls.Add(this.label10);
            this.gbx_measure.Controls.Add(this.label9);
            this.gbx_measure.Controls.Add(this.txtbx_freq_1);
            this.gbx_measure.Controls.Add(this.txtbx_cap_1);
            this.gbx_measure.Controls.Add(this.txtbx_lres_1);
            this.gbx_measure.Controls.Add(this.txtbx_hres_1);
            this.gbx_measure.Controls.Add(this.txtbx_pow_1);
            this.gbx_measure.Controls.Add(this.txtbx_cur_1);
            this.gbx_measure.Controls.Add(this.txtbx_vol_1);
            this.gbx_measure.Controls.Add(this.btn_correction_read);
            this.gbx_measure.Controls.Add(this.btn_correction_save);
            this.gbx_measure.Controls.Add(this.label8);
            this.gbx_measure.Controls.Add(this.label7);
            this.gbx_measure.Controls.Add(this.label6);
            this.gbx_measure.Controls.Add(this.label5);
            this.gbx_measure.Controls.Add(this.label4);
            this.gbx_measure.Controls.Add(this.label3);
            this.gbx_measure.Controls.Add(this.label2);
            this.gbx_measure.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gbx_measure.Location = new System.Drawing.Point(15, 100);
            this.gbx_measure.Name = "gbx_measure";
            this.gbx_measure.Size = new System.Drawing.Size(620, 345);
            this.gbx_measure.TabIndex = 100;
            this.gbx_measure.TabStop = false;
            this.gbx_measure.Text = "測定値";
            // 
            // num_freq_b
            // 
            this.num_freq_b.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_freq_b.Location = new System.Drawing.Point(390, 265);
            this.num_freq_b.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_freq_b.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.num_freq_b.Name = "num_freq_b";
            this.num_freq_b.Size = new System.Drawing.Size(82, 23);
            this.num_freq_b.TabIndex = 211;
            this.num_freq_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_freq_b.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_freq_a
            // 
            this.num_freq_a.DecimalPlaces = 4;
            this.num_freq_a.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_freq_a.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.num_freq_a.Location = new System.Drawing.Point(300, 265);
            this.num_freq_a.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.num_freq_a.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            this.num_freq_a.Name = "num_freq_a";
            this.num_freq_a.Size = new System.Drawing.Size(82, 23);
            this.num_freq_a.TabIndex = 210;
            this.num_freq_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_freq_a.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_freq_a.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_cap_b
            // 
            this.num_cap_b.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_cap_b.Location = new System.Drawing.Point(390, 230);
            this.num_cap_b.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_cap_b.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.num_cap_b.Name = "num_cap_b";
            this.num_cap_b.Size = new System.Drawing.Size(82, 23);
            this.num_cap_b.TabIndex = 209;
            this.num_cap_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cap_b.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_cap_a
            // 
            this.num_cap_a.DecimalPlaces = 4;
            this.num_cap_a.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_cap_a.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.num_cap_a.Location = new System.Drawing.Point(300, 230);
            this.num_cap_a.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.num_cap_a.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            this.num_cap_a.Name = "num_cap_a";
            this.num_cap_a.Size = new System.Drawing.Size(82, 23);
            this.num_cap_a.TabIndex = 208;
            this.num_cap_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cap_a.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_cap_a.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_lres_b
            // 
            this.num_lres_b.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_lres_b.Location = new System.Drawing.Point(390, 195);
            this.num_lres_b.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.num_lres_b.Name = "num_lres_b";
            this.num_lres_b.Size = new System.Drawing.Size(82, 23);
            this.num_lres_b.TabIndex = 207;
            this.num_lres_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_lres_b.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_lres_a
            // 
            this.num_lres_a.DecimalPlaces = 4;
            this.num_lres_a.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_lres_a.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.num_lres_a.Location = new System.Drawing.Point(300, 195);
            this.num_lres_a.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.num_lres_a.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            this.num_lres_a.Name = "num_lres_a";
            this.num_lres_a.Size = new System.Drawing.Size(82, 23);
            this.num_lres_a.TabIndex = 206;
            this.num_lres_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_lres_a.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_lres_a.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_hres_b
            // 
            this.num_hres_b.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_hres_b.Location = new System.Drawing.Point(390, 160);
            this.num_hres_b.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.num_hres_b.Name = "num_hres_b";
            this.num_hres_b.Size = new System.Drawing.Size(82, 23);
            this.num_hres_b.TabIndex = 205;
            this.num_hres_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_hres_b.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_hres_a
            // 
            this.num_hres_a.DecimalPlaces = 4;
            this.num_hres_a.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_hres_a.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.num_hres_a.Location = new System.Drawing.Point(300, 160);
            this.num_hres_a.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.num_hres_a.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            this.num_hres_a.Name = "num_hres_a";
            this.num_hres_a.Size = new System.Drawing.Size(82, 23);
            this.num_hres_a.TabIndex = 204;
            this.num_hres_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_hres_a.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_hres_a.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_cur_b
            // 
            this.num_cur_b.DecimalPlaces = 4;
            this.num_cur_b.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_cur_b.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.num_cur_b.Location = new System.Drawing.Point(390, 90);
            this.num_cur_b.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_cur_b.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.num_cur_b.Name = "num_cur_b";
            this.num_cur_b.Size = new System.Drawing.Size(82, 23);
            this.num_cur_b.TabIndex = 203;
            this.num_cur_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cur_b.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_vol_b
            // 
            this.num_vol_b.DecimalPlaces = 3;
            this.num_vol_b.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_vol_b.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.num_vol_b.Location = new System.Drawing.Point(390, 55);
            this.num_vol_b.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.num_vol_b.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
            this.num_vol_b.Name = "num_vol_b";
            this.num_vol_b.Size = new System.Drawing.Size(85, 23);
            this.num_vol_b.TabIndex = 201;
            this.num_vol_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_vol_b.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_cur_a
            // 
            this.num_cur_a.DecimalPlaces = 4;
            this.num_cur_a.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_cur_a.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.num_cur_a.Location = new System.Drawing.Point(300, 90);
            this.num_cur_a.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.num_cur_a.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            this.num_cur_a.Name = "num_cur_a";
            this.num_cur_a.Size = new System.Drawing.Size(82, 23);
            this.num_cur_a.TabIndex = 202;
            this.num_cur_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cur_a.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_cur_a.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // num_vol_a
            // 
            this.num_vol_a.DecimalPlaces = 4;
            this.num_vol_a.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_vol_a.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.num_vol_a.Location = new System.Drawing.Point(300, 55);
            this.num_vol_a.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.num_vol_a.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            this.num_vol_a.Name = "num_vol_a";
            this.num_vol_a.Size = new System.Drawing.Size(85, 23);
            this.num_vol_a.TabIndex = 200;
            this.num_vol_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_vol_a.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_vol_a.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // txtbx_freq_2
            // 
            this.txtbx_freq_2.Location = new System.Drawing.Point(480, 263);
            this.txtbx_freq_2.Name = "txtbx_freq_2";
            this.txtbx_freq_2.ReadOnly = true;
            this.txtbx_freq_2.Size = new System.Drawing.Size(120, 26);
            this.txtbx_freq_2.TabIndex = 174;
            this.txtbx_freq_2.Text = "20000000";
            this.txtbx_freq_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_cap_2
            // 
            this.txtbx_cap_2.Location = new System.Drawing.Point(480, 228);
            this.txtbx_cap_2.Name = "txtbx_cap_2";
            this.txtbx_cap_2.ReadOnly = true;
            this.txtbx_cap_2.Size = new System.Drawing.Size(120, 26);
            this.txtbx_cap_2.TabIndex = 164;
            this.txtbx_cap_2.Text = "1000000";
            this.txtbx_cap_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_lres_2
            // 
            this.txtbx_lres_2.Location = new System.Drawing.Point(480, 193);
            this.txtbx_lres_2.Name = "txtbx_lres_2";
            this.txtbx_lres_2.ReadOnly = true;
            this.txtbx_lres_2.Size = new System.Drawing.Size(120, 26);
            this.txtbx_lres_2.TabIndex = 154;
            this.txtbx_lres_2.Text = "10000";
            this.txtbx_lres_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_hres_2
            // 
            this.txtbx_hres_2.Location = new System.Drawing.Point(480, 158);
            this.txtbx_hres_2.Name = "txtbx_hres_2";
            this.txtbx_hres_2.ReadOnly = true;
            this.txtbx_hres_2.Size = new System.Drawing.Size(120, 26);
            this.txtbx_hres_2.TabIndex = 144;
            this.txtbx_hres_2.Text = "1000";
            this.txtbx_hres_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_pow_2
            // 
            this.txtbx_pow_2.Location = new System.Drawing.Point(480, 123);
            this.txtbx_pow_2.Name = "txtbx_pow_2";
            this.txtbx_pow_2.ReadOnly = true;
            this.txtbx_pow_2.Size = new System.Drawing.Size(120, 26);
            this.txtbx_pow_2.TabIndex = 134;
            this.txtbx_pow_2.Text = "40.000";
            this.txtbx_pow_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_cur_2
            // 
            this.txtbx_cur_2.Location = new System.Drawing.Point(480, 88);
            this.txtbx_cur_2.Name = "txtbx_cur_2";
            this.txtbx_cur_2.ReadOnly = true;
            this.txtbx_cur_2.Size = new System.Drawing.Size(120, 26);
            this.txtbx_cur_2.TabIndex = 124;
            this.txtbx_cur_2.Text = "2.0000";
            this.txtbx_cur_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_vol_2
            // 
            this.txtbx_vol_2.Location = new System.Drawing.Point(480, 53);
            this.txtbx_vol_2.Name = "txtbx_vol_2";
            this.txtbx_vol_2.ReadOnly = true;
            this.txtbx_vol_2.Size = new System.Drawing.Size(120, 26);
            this.txtbx_vol_2.TabIndex = 114;
            this.txtbx_vol_2.Text = "20.000";
            this.txtbx_vol_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(397, 33);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 18);
            this.label13.TabIndex = 104;
            this.label13.Text = "b";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(298, 33);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 18);
            this.label12.TabIndex = 103;
            this.label12.Text = "a";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(480, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 23);
            this.label11.TabIndex = 105;
            this.label11.Text = "校正後";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(158, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 23);
            this.label10.TabIndex = 101;
            this.label10.Text = "測定値";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(295, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(179, 20);
            this.label9.TabIndex = 102;
            this.label9.Text = "校正式 [ ax + b ]";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtbx_freq_1
            // 
            this.txtbx_freq_1.Location = new System.Drawing.Point(158, 263);
            this.txtbx_freq_1.Name = "txtbx_freq_1";
            this.txtbx_freq_1.ReadOnly = true;
            this.txtbx_freq_1.Size = new System.Drawing.Size(120, 26);
            this.txtbx_freq_1.TabIndex = 171;
            this.txtbx_freq_1.Text = "20000000";
            this.txtbx_freq_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_cap_1
            // 
            this.txtbx_cap_1.Location = new System.Drawing.Point(158, 228);
            this.txtbx_cap_1.Name = "txtbx_cap_1";
            this.txtbx_cap_1.ReadOnly = true;
            this.txtbx_cap_1.Size = new System.Drawing.Size(120, 26);
            this.txtbx_cap_1.TabIndex = 161;
            this.txtbx_cap_1.Text = "1000000";
            this.txtbx_cap_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_lres_1
            // 
            this.txtbx_lres_1.Location = new System.Drawing.Point(158, 193);
            this.txtbx_lres_1.Name = "txtbx_lres_1";
            this.txtbx_lres_1.ReadOnly = true;
            this.txtbx_lres_1.Size = new System.Drawing.Size(120, 26);
            this.txtbx_lres_1.TabIndex = 151;
            this.txtbx_lres_1.Text = "10000";
            this.txtbx_lres_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_hres_1
            // 
            this.txtbx_hres_1.Location = new System.Drawing.Point(158, 158);
            this.txtbx_hres_1.Name = "txtbx_hres_1";
            this.txtbx_hres_1.ReadOnly = true;
            this.txtbx_hres_1.Size = new System.Drawing.Size(120, 26);
            this.txtbx_hres_1.TabIndex = 141;
            this.txtbx_hres_1.Text = "1000";
            this.txtbx_hres_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_pow_1
            // 
            this.txtbx_pow_1.Location = new System.Drawing.Point(158, 123);
            this.txtbx_pow_1.Name = "txtbx_pow_1";
            this.txtbx_pow_1.ReadOnly = true;
            this.txtbx_pow_1.Size = new System.Drawing.Size(120, 26);
            this.txtbx_pow_1.TabIndex = 131;
            this.txtbx_pow_1.Text = "40.000";
            this.txtbx_pow_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_cur_1
            // 
            this.txtbx_cur_1.Location = new System.Drawing.Point(158, 88);
            this.txtbx_cur_1.Name = "txtbx_cur_1";
            this.txtbx_cur_1.ReadOnly = true;
            this.txtbx_cur_1.Size = new System.Drawing.Size(120, 26);
            this.txtbx_cur_1.TabIndex = 121;
            this.txtbx_cur_1.Text = "2.0000";
            this.txtbx_cur_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtbx_vol_1
            // 
            this.txtbx_vol_1.Location = new System.Drawing.Point(158, 53);
            this.txtbx_vol_1.Name = "txtbx_vol_1";
            this.txtbx_vol_1.ReadOnly = true;
            this.txtbx_vol_1.Size = new System.Drawing.Size(120, 26);
            this.txtbx_vol_1.TabIndex = 111;
            this.txtbx_vol_1.Text = "20.000";
            this.txtbx_vol_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btn_correction_read
            // 
            this.btn_correction_read.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_correction_read.Location = new System.Drawing.Point(345, 305);
            this.btn_correction_read.Name = "btn_correction_read";
            this.btn_correction_read.Size = new System.Drawing.Size(130, 26);
            this.btn_correction_read.TabIndex = 199;
            this.btn_correction_read.Text = "校正式読込";
            this.btn_correction_read.UseVisualStyleBackColor = true;
            this.btn_correction_read.Click += new System.EventHandler(this.btn_correction_read_Click);
            // 
            // btn_correction_save
            // 
            this.btn_correction_save.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_correction_save.Location = new System.Drawing.Point(195, 305);
            this.btn_correction_save.Name = "btn_correction_save";
            this.btn_correction_save.Size = new System.Drawing.Size(130, 26);
            this.btn_correction_save.TabIndex = 198;
            this.btn_correction_save.Text = "校正式保存";
            this.btn_correction_save.UseVisualStyleBackColor = true;
            this.btn_correction_save.Click += new System.EventHandler(this.btn_correction_save_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(6, 230);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 23);
            this.label8.TabIndex = 160;
            this.label8.Text = "容量計[pF]";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(6, 195);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 23);
            this.label7.TabIndex = 150;
            this.label7.Text = "低抵抗計[Ω]";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(6, 160);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 23);
            this.label6.TabIndex = 140;
            this.label6.Text = "高抵抗計[kΩ]";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(6, 265);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 23);
            this.label5.TabIndex = 170;
            this.label5.Text = "周波数計[Hz]";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(6, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 23);
            this.label4.TabIndex = 130;
            this.label4.Text = "電力計[W]";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(6, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.TabIndex = 120;
            this.label3.Text = "電流計[A]";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.TabIndex = 110;
            this.label2.Text = "電圧計[V]";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_measure_stop
            // 
            this.btn_measure_stop.Enabled = false;
            this.btn_measure_stop.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_measure_stop.Location = new System.Drawing.Point(480, 59);
            this.btn_measure_stop.Name = "btn_measure_stop";
            this.btn_measure_stop.Size = new System.Drawing.Size(150, 32);
            this.btn_measure_stop.TabIndex = 8;
            this.btn_measure_stop.Text = "測定停止";
            this.btn_measure_stop.UseVisualStyleBackColor = true;
            this.btn_measure_stop.Click += new System.EventHandler(this.btn_measure_stop_Click);
            // 
            // btn_measure_start
            // 
            this.btn_measure_start.Enabled = false;
            this.btn_measure_start.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_measure_start.Location = new System.Drawing.Point(320, 59);
            this.btn_measure_start.Name = "btn_measure_start";
            this.btn_measure_start.Size = new System.Drawing.Size(150, 32);
            this.btn_measure_start.TabIndex = 7;
            this.btn_measure_start.Text = "測定開始";
            this.btn_measure_start.UseVisualStyleBackColor = true;
            this.btn_measure_start.Click += new System.EventHandler(this.btn_measure_start_Click);
            // 
            // num_set_cycle
            // 
            this.num_set_cycle.DecimalPlaces = 1;
            this.num_set_cycle.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.num_set_cycle.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.num_set_cycle.Location = new System.Drawing.Point(198, 61);
            this.num_set_cycle.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_set_cycle.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.num_set_cycle.Name = "num_set_cycle";
            this.num_set_cycle.Size = new System.Drawing.Size(105, 28);
            this.num_set_cycle.TabIndex = 6;
            this.num_set_cycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_set_cycle.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_set_cycle.ValueChanged += new System.EventHandler(this.num_setting_val_ValueChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(20, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "測定周期（秒）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbx_wave_disp
            // 
            this.gbx_wave_disp.Controls.Add(this.cmbbx_graph_item);
            this.gbx_wave_disp.Controls.Add(this.chart1);
            this.gbx_wave_disp.Location = new System.Drawing.Point(650, 100);
            this.gbx_wave_disp.Name = "gbx_wave_disp";
            this.gbx_wave_disp.Size = new System.Drawing.Size(430, 345);
            this.gbx_wave_disp.TabIndex = 300;
            this.gbx_wave_disp.TabStop = false;
            this.gbx_wave_disp.Text = "波形表示";
            // 
            // cmbbx_graph_item
            // 
            this.cmbbx_graph_item.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbx_graph_item.FormattingEnabled = true;
            this.cmbbx_graph_item.Location = new System.Drawing.Point(15, 18);
            this.cmbbx_graph_item.Name = "cmbbx_graph_item";
            this.cmbbx_graph_item.Size = new System.Drawing.Size(140, 20);
            this.cmbbx_graph_item.TabIndex = 301;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(15, 44);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(405, 286);
            this.chart1.TabIndex = 301;
            this.chart1.Text = "chart1";
            // 
            // btn_serial_close
            // 
            this.btn_serial_close.Enabled = false;
            this.btn_serial_close.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_serial_close.Location = new System.Drawing.Point(480, 19);
            this.btn_serial_close.Name = "btn_serial_close";
            this.btn_serial_close.Size = new System.Drawing.Size(150, 32);
            this.btn_serial_close.TabIndex = 4;
            this.btn_serial_close.Text = "切断";
            this.btn_serial_close.UseVisualStyleBackColor = true;
            this.btn_serial_close.Click += new System.EventHandler(this.btn_serial_close_Click);
            // 
            // cmbbx_port
            // 
            this.cmbbx_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbx_port.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbbx_port.FormattingEnabled = true;
            this.cmbbx_port.Location = new System.Drawing.Point(15, 21);
            this.cmbbx_port.Name = "cmbbx_port";
            this.cmbbx_port.Size = new System.Drawing.Size(140, 27);
            this.cmbbx_port.TabIndex = 1;
            // 
            // btn_serial_open
            // 
            this.btn_serial_open.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_serial_open.Location = new System.Drawing.Point(320, 19);
            this.btn_serial_open.Name = "btn_serial_open";
            this.btn_serial_open.Size = new System.Drawing.Size(150, 32);
            this.btn_serial_open.TabIndex = 3;
            this.btn_serial_open.Text = "接続";
            this.btn_serial_open.UseVisualStyleBackColor = true;
            this.btn_serial_open.Click += new System.EventHandler(this.btn_serial_open_Click);
            // 
            // cmbbx_baudrate
            // 
            this.cmbbx_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbx_baudrate.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbbx_baudrate.FormattingEnabled = true;
            this.cmbbx_baudrate.Location = new System.Drawing.Point(163, 21);
            this.cmbbx_baudrate.Name = "cmbbx_baudrate";
            this.cmbbx_baudrate.Size = new System.Drawing.Size(140, 27);
            this.cmbbx_baudrate.TabIndex = 2;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // FormUpdateTimer
            // 
            this.FormUpdateTimer.Tick += new System.EventHandler(this.FormUpdateTimer_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.rtxtbx_serial_RX);
            this.groupBox1.Controls.Add(this.chkbx_serial_RX_Ascii);
            this.groupBox1.Controls.Add(this.btn_serial_rcv_log_clear);
            this.groupBox1.Controls.Add(this.btn_serial_send1);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Location = new System.Drawing.Point(12, 497);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(771, 238);
            this.groupBox1.TabIndex = 901;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "debug";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(132, 12);
            this.label16.TabIndex = 903;
            this.label16.Text = "通信出力エリア：通信確認";
            // 
            // rtxtbx_serial_RX
            // 
            this.rtxtbx_serial_RX.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rtxtbx_serial_RX.Location = new System.Drawing.Point(17, 67);
            this.rtxtbx_serial_RX.Name = "rtxtbx_serial_RX";
            this.rtxtbx_serial_RX.Size = new System.Drawing.Size(740, 149);
            this.rtxtbx_serial_RX.TabIndex = 904;
            this.rtxtbx_serial_RX.Text = "";
            // 
            // chkbx_serial_RX_Ascii
            // 
            this.chkbx_serial_RX_Ascii.AutoSize = true;
            this.chkbx_serial_RX_Ascii.Location = new System.Drawing.Point(648, 48);
            this.chkbx_serial_RX_Ascii.Name = "chkbx_serial_RX_Ascii";
            this.chkbx_serial_RX_Ascii.Size = new System.Drawing.Size(88, 16);
            this.chkbx_serial_RX_Ascii.TabIndex = 906;
            this.chkbx_serial_RX_Ascii.Text = "ASCII CODE";
            this.chkbx_serial_RX_Ascii.UseVisualStyleBackColor = true;
            // 
            // btn_serial_rcv_log_clear
            // 
            this.btn_serial_rcv_log_clear.Location = new System.Drawing.Point(548, 45);
            this.btn_serial_rcv_log_clear.Name = "btn_serial_rcv_log_clear";
            this.btn_serial_rcv_log_clear.Size = new System.Drawing.Size(94, 23);
            this.btn_serial_rcv_log_clear.TabIndex = 905;
            this.btn_serial_rcv_log_clear.Text = "ログクリア";
            this.btn_serial_rcv_log_clear.UseVisualStyleBackColor = true;
            this.btn_serial_rcv_log_clear.Click += new System.EventHandler(this.btn_serial_rcv_log_clear_Click);
            // 
            // btn_serial_send1
            // 
            this.btn_serial_send1.Enabled = false;
            this.btn_serial_send1.Location = new System.Drawing.Point(127, 16);
            this.btn_serial_send1.Name = "btn_serial_send1";
            this.btn_serial_send1.Size = new System.Drawing.Size(75, 23);
            this.btn_serial_send1.TabIndex = 902;
            this.btn_serial_send1.Text = "送信";
            this.btn_serial_send1.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 12);
            this.label17.TabIndex = 901;
            this.label17.Text = "計測開始コマンド";
            // 
            // GraphUpdateTimer
            // 
            this.GraphUpdateTimer.Tick += new System.EventHandler(this.GraphUpdateTimer_Tick);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1109, 741);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbx_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.Text = "デジタル・マルチメーター Ver";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.gbx_main.ResumeLayout(false);
            this.gbx_log.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_log_out_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_log_output_cycle)).EndInit();
            this.gbx_measure.ResumeLayout(false);
            this.gbx_measure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_freq_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_freq_a)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cap_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cap_a)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lres_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lres_a)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hres_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hres_a)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cur_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_vol_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cur_a)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_vol_a)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_set_cycle)).EndInit();
            this.gbx_wave_disp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbx_main;
        private System.Windows.Forms.NumericUpDown num_set_cycle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbx_wave_disp;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Button btn_serial_close;
        private System.Windows.Forms.ComboBox cmbbx_port;
        private System.Windows.Forms.Button btn_serial_open;
        private System.Windows.Forms.ComboBox cmbbx_baudrate;
        private System.Windows.Forms.GroupBox gbx_measure;
        private System.Windows.Forms.Button btn_correction_read;
        private System.Windows.Forms.Button btn_correction_save;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_measure_stop;
        private System.Windows.Forms.Button btn_measure_start;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer FormUpdateTimer;
        private System.Windows.Forms.GroupBox gbx_log;
        private System.Windows.Forms.Button btn_log_output_stop;
        private System.Windows.Forms.Button btn_log_output_start;
        private System.Windows.Forms.NumericUpDown num_log_out_max;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown num_log_output_cycle;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtbx_freq_2;
        private System.Windows.Forms.TextBox txtbx_cap_2;
        private System.Windows.Forms.TextBox txtbx_lres_2;
        private System.Windows.Forms.TextBox txtbx_hres_2;
        private System.Windows.Forms.TextBox txtbx_pow_2;
        private System.Windows.Forms.TextBox txtbx_cur_2;
        private System.Windows.Forms.TextBox txtbx_vol_2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtbx_freq_1;
        private System.Windows.Forms.TextBox txtbx_cap_1;
        private System.Windows.Forms.TextBox txtbx_lres_1;
        private System.Windows.Forms.TextBox txtbx_hres_1;
        private System.Windows.Forms.TextBox txtbx_pow_1;
        private System.Windows.Forms.TextBox txtbx_cur_1;
        private System.Windows.Forms.TextBox txtbx_vol_1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.NumericUpDown num_freq_b;
        private System.Windows.Forms.NumericUpDown num_freq_a;
        private System.Windows.Forms.NumericUpDown num_cap_b;
        private System.Windows.Forms.NumericUpDown num_cap_a;
        private System.Windows.Forms.NumericUpDown num_lres_b;
        private System.Windows.Forms.NumericUpDown num_lres_a;
        private System.Windows.Forms.NumericUpDown num_hres_b;
        private System.Windows.Forms.NumericUpDown num_hres_a;
        private System.Windows.Forms.NumericUpDown num_cur_b;
        private System.Windows.Forms.NumericUpDown num_vol_b;
        private System.Windows.Forms.NumericUpDown num_cur_a;
        private System.Windows.Forms.NumericUpDown num_vol_a;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RichTextBox rtxtbx_serial_RX;
        private System.Windows.Forms.CheckBox chkbx_serial_RX_Ascii;
        private System.Windows.Forms.Button btn_serial_rcv_log_clear;
        private System.Windows.Forms.Button btn_serial_send1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbbx_graph_item;
        private System.Windows.Forms.Timer GraphUpdateTimer;
        private System.ComponentModel.BackgroundWorker LogWriteThread;
    }
}
