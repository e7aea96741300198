/*
 * Drives Form1 through Bench to check the files it writes and reads: the CSV measurement log in
 * the Personal folder, a calibration XML holding only the correction coefficients, and
 * dmm_init_setting.xml, saved on closing and loaded at the next start. Each test sets the form's
 * named controls through Bench, calls its private methods through Bench.Call, and uses Bench.Pump
 * to let timers and meter readings run. The log test lists the DMM_LOG files already present
 * first, so it checks and deletes only the logs it made.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace DigitalMultimeter.Tests
{
    public class FileTests
    {
        /// <summary>
        /// The exact first line each log must have: the row number, date and time, then the seven
        /// quantities with their units, all quoted.
        /// </summary>
        private const string LOG_HEADER = "\"no\",\"date\",\"time\",\"voltage[V]\",\"current[A]\",\"power[W]\",\"resistance_h[kOhm]\",\"resistance_l[Ohm]\",\"capacitance[pF]\",\"frequency[Hz]\"";

        [Fact]
        public void Log_writes_a_header_and_numbered_rows_up_to_the_log_count_until_stopped()
        {
            // Logs land in the Personal folder; the files already there are noted so they are
            // neither checked nor deleted.
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string[] before = Directory.GetFiles(home, "DMM_LOG_*.csv");
            using (Bench bench = new Bench())
            {
                // In order these are voltage, current, capacitance, high resistance, low
                // resistance and frequency, so 1500.0 kOhm and 12000 Ohm are over range and -3.5
                // pF is negative.
                bench.StartMeter("12.500 1.2500 -3.5000 1500.0 12000 50000.00");
                bench.Show();
                // A 1 s log cycle and a limit of two rows keep the run short.
                bench.Get<NumericUpDown>("num_log_output_cycle").Value = 1;
                bench.Get<NumericUpDown>("num_log_out_max").Value = 2;
                bench.Measure();
                // Logging starts only once the first reading has arrived, so both rows carry the
                // meter's values.
                Assert.True(Bench.Pump(() => bench.form.myMeasureVal.voltage == 12.5));
                bench.Click("btn_log_output_start");
                // While a log runs its start button is disabled; stopping enables it again.
                Assert.False(bench.Get<Button>("btn_log_output_start").Enabled);
                // Rows are due at 0 s and 1 s; the count of 2 holds back the one due at 2 s.
                Bench.Pump(2500);
                bench.Click("btn_log_output_stop");
                Assert.True(bench.Get<Button>("btn_log_output_start").Enabled);

                // A second log, a second later so that its name differs, is closed by 切断.
                Bench.Pump(1000);
                bench.Click("btn_log_output_start");
                bench.Click("btn_serial_close");

                // The test relies on sorting by name to put the first log, the one with two rows,
                // at index 0.
                string[] logs = Directory.GetFiles(home, "DMM_LOG_*.csv").Except(before).OrderBy(f => f).ToArray();
                // The new logs are deleted in finally, so they go even when an assertion fails.
                try
                {
                    Assert.Equal(2, logs.Length);
                    string[] rows = File.ReadAllLines(logs[0]);
                    Assert.Equal(3, rows.Length);
                    Assert.Equal(LOG_HEADER, rows[0]);
                    for (int i = 1; i <= 2; i++)
                    {
                        string[] cells = rows[i].Split(',');
                        Assert.Equal("\"" + i + "\"", cells[0]);
                        // Date and time must be quoted as yyyy/MM/dd and HH:mm:ss.fff; their
                        // values are not checked.
                        Assert.Matches("^\"\\d{4}/\\d\\d/\\d\\d\",\"\\d\\d:\\d\\d:\\d\\d\\.\\d{3}\"$", cells[1] + "," + cells[2]);
                        // Power is 12.5 V × 1.25 A = 15.625; over-range readings are logged at the
                        // range limit, 1500 kOhm as 1000.0 and 12000 Ohm as 10000, and -3.5 pF as
                        // 0.
                        Assert.Equal("\"12.500\",\"1.2500\",\"15.625\",\"1000.0\",\"10000\",\"0\",\"50000\"", string.Join(",", cells.Skip(3)));
                    }
                    // Only the second log's header is checked; that it exists shows the log
                    // started again after the stop.
                    Assert.Equal(LOG_HEADER, File.ReadAllLines(logs[1])[0]);
                }
                finally
                {
                    foreach (string log in logs)
                    {
                        File.Delete(log);
                    }
                }
            }
        }

        [Fact]
        public void Calibration_file_keeps_the_coefficients_and_reads_them_back()
        {
            using (Bench bench = new Bench())
            {
                Form1 form = bench.Show();
                string file = Path.Combine(bench.dir, "calibration.xml");
                bench.Get<NumericUpDown>("num_vol_a").Value = 1.01m;
                bench.Get<NumericUpDown>("num_cur_b").Value = -0.02m;
                bench.Get<NumericUpDown>("num_freq_a").Value = 0.5m;
                Assert.Equal(0, bench.Call("my_Correction_File_Save", file, false));
                // The root is CorrectionVal with one element per coefficient; 1.01 must come back
                // as the text 1.01, and no measurement_cycle element may appear, since this file
                // holds coefficients only.
                XElement root = XElement.Load(file);
                Assert.Equal("CorrectionVal", root.Name.LocalName);
                Assert.Equal("1.01", (string)root.Element("voltage_a"));
                Assert.Null(root.Element("measurement_cycle"));

                // The boxes and the cycle are changed first, so the read below must replace the
                // coefficients but leave the cycle alone.
                bench.Get<NumericUpDown>("num_vol_a").Value = 1m;
                bench.Get<NumericUpDown>("num_cur_b").Value = 0m;
                bench.Get<NumericUpDown>("num_freq_a").Value = 1m;
                bench.Get<NumericUpDown>("num_set_cycle").Value = 2.5m;
                // What 校正式読込 does with the file its dialog hands on.
                Assert.Equal(0, bench.Call("my_Correction_File_Read", file));
                // After the read, my_setting_val_display_set puts mySettingVal into the boxes
                // checked below.
                bench.Call("my_setting_val_display_set");
                Assert.Equal(1.01, form.mySettingVal.voltage_a);
                Assert.Equal(-0.02, form.mySettingVal.current_b);
                Assert.Equal(0.5, form.mySettingVal.frequency_a);
                Assert.Equal(1.01m, bench.Get<NumericUpDown>("num_vol_a").Value);
                Assert.Equal(-0.02m, bench.Get<NumericUpDown>("num_cur_b").Value);
                // The cycle is still the 2.5 typed before the read, as the file has no such
                // element.
                Assert.Equal(2.5, form.mySettingVal.measurement_cycle);
                Assert.Equal(2.5m, bench.Get<NumericUpDown>("num_set_cycle").Value);

                // A missing file changes nothing.
                Assert.Equal(-1, bench.Call("my_Correction_File_Read", Path.Combine(bench.dir, "missing.xml")));
                Assert.Equal(1.01, form.mySettingVal.voltage_a);
            }
        }

        [Fact]
        public void Calibration_edit_reaches_the_settings_and_the_next_display()
        {
            using (Bench bench = new Bench())
            {
                // 10 V and 0.5 A, with 100 for capacitance, both resistances and frequency.
                bench.StartMeter("10 0.5 100 100 100 100");
                Form1 form = bench.Show();
                bench.Measure();
                // With a = 1 and b = 0 the calibrated current first shows unchanged.
                Assert.True(Bench.Pump(() => bench["txtbx_cur_2"] == "0.5000"));

                // Each box edit must reach mySettingVal at once, with no separate apply step.
                bench.Get<NumericUpDown>("num_cur_a").Value = 2m;
                bench.Get<NumericUpDown>("num_hres_b").Value = -50m;
                bench.Get<NumericUpDown>("num_log_output_cycle").Value = 9m;
                bench.Get<NumericUpDown>("num_log_out_max").Value = 30m;
                Assert.Equal(2.0, form.mySettingVal.current_a);
                Assert.Equal(-50.0, form.mySettingVal.resistance_h_b);
                // The cycle stays 0.5, as none of these edits touch it.
                Assert.Equal(0.5, form.mySettingVal.measurement_cycle);
                Assert.Equal(9, form.mySettingVal.log_output_cycle);
                Assert.Equal(30, form.mySettingVal.log_output_max);
                // The next reading uses the new coefficients: current 0.5 × 2 = 1.0, high
                // resistance 100 − 50 = 50.0, and power 10 V × 1.0 A = 10.000, so power follows
                // the calibrated current.
                Assert.True(Bench.Pump(() => bench["txtbx_cur_2"] == "1.0000"));
                Assert.Equal("50.0", bench["txtbx_hres_2"]);
                Assert.Equal("10.000", bench["txtbx_pow_2"]);
            }
        }

        [Fact]
        public void Closing_saves_the_settings_and_the_next_start_restores_them()
        {
            using (Bench bench = new Bench())
            {
                bench.Show();
                // Three values from different groups: the measurement cycle, the log limit and a
                // coefficient.
                bench.Get<NumericUpDown>("num_set_cycle").Value = 3.5m;
                bench.Get<NumericUpDown>("num_log_out_max").Value = 77m;
                bench.Get<NumericUpDown>("num_lres_b").Value = 12m;
                // On Windows the file dialogs move the current directory to the folder chosen.
                Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(bench.dir, "other")).FullName;
                // Closing writes the settings; since the current directory was moved first, the
                // file must still land in bench.dir.
                bench.form.Close();
                // Back in bench.dir, so the next Show loads the saved file.
                Environment.CurrentDirectory = bench.dir;
                XElement saved = XElement.Load(Path.Combine(bench.dir, "dmm_init_setting.xml"));
                Assert.Equal("SettingVal", saved.Name.LocalName);
                // The elements hold the numbers as plain text, 3.5 with a dot.
                Assert.Equal("3.5", (string)saved.Element("measurement_cycle"));
                Assert.Equal("77", (string)saved.Element("log_output_max"));
                Assert.Equal("12", (string)saved.Element("resistance_l_b"));

                // A new Form1 in the same folder must show the saved values both in its boxes and
                // in mySettingVal.
                Form1 next = bench.Show();
                Assert.Equal(3.5m, bench.Get<NumericUpDown>("num_set_cycle").Value);
                Assert.Equal(77m, bench.Get<NumericUpDown>("num_log_out_max").Value);
                Assert.Equal(12m, bench.Get<NumericUpDown>("num_lres_b").Value);
                Assert.Equal(12.0, next.mySettingVal.resistance_l_b);
            }
        }
    }
}
