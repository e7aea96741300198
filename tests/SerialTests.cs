/*
 * Checks Form1's serial side through Bench: the connect and disconnect buttons and the open error,
 * the raw and calibrated display of each reading, how incoming bytes are cut into 47-byte frames,
 * and the trend chart. Most tests feed readings through StartMeter and WriteReadings. The frame
 * test instead links a pseudo-terminal named METER through socat and acts as the meter itself,
 * collecting the program's requests and writing raw frames. Bench.Pump is given either a condition
 * to wait for or a number of milliseconds, because readings arrive through timers and the link.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace DigitalMultimeter.Tests
{
    public class SerialTests
    {
        // One frame as the meter sends it: 47 bytes, 'D' first and CR LF last.
        private static byte[] Frame(string voltage, string current)
        {
            // Fields are right-aligned in widths 6, 6, 7, 6, 5 and 8 with the spacing shown, 1 + 6
            // + 2 + 6 + 1 + 7 + 1 + 6 + 1 + 5 + 1 + 8 + 2 = 47 bytes; only voltage and current
            // vary. A value wider than its field would lengthen the frame.
            return Encoding.ASCII.GetBytes(string.Format("D{0,6}  {1,6} {2,7} {3,6} {4,5} {5,8}\r\n", voltage, current, "100.0", "470.0", "150", "50000"));
        }

        [Fact]
        public void Connect_and_disconnect_set_the_buttons_and_a_port_without_a_link_shows_the_open_error()
        {
            using (Bench bench = new Bench())
            {
                bench.StartMeter("1 1 1 1 1 1");
                bench.Show();
                // Opening enables close, measure start and log start and disables open; closing
                // reverses all four.
                bench.Click("btn_serial_open");
                Assert.False(bench.Get<Button>("btn_serial_open").Enabled);
                Assert.True(bench.Get<Button>("btn_serial_close").Enabled);
                Assert.True(bench.Get<Button>("btn_measure_start").Enabled);
                Assert.True(bench.Get<Button>("btn_log_output_start").Enabled);

                bench.Click("btn_serial_close");
                Assert.True(bench.Get<Button>("btn_serial_open").Enabled);
                Assert.False(bench.Get<Button>("btn_serial_close").Enabled);
                Assert.False(bench.Get<Button>("btn_measure_start").Enabled);
                Assert.False(bench.Get<Button>("btn_log_output_start").Enabled);

                // COM2 has no link: the open error is shown, and the link opens again after it.
                bench.Get<ComboBox>("cmbbx_port").SelectedItem = "COM2";
                string message = null;
                // The failing open does not return while its error box is up, so a timer started
                // beforehand, ticking inside the box's message loop, finds the box by its ERROR
                // caption and closes it.
                System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 100 };
                watch.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "ERROR");
                    if (box != null)
                    {
                        // The box's private string fields are searched for the one containing エラー,
                        // since the message is not read through a public member.
                        message = box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Select(f => f.GetValue(box) as string).FirstOrDefault(v => (v != null) && v.Contains("エラー"));
                        box.Close();
                    }
                };
                watch.Start();
                bench.Click("btn_serial_open");
                watch.Dispose();
                Assert.Equal("シリアルポートオープンエラー", message);
                // After the error the buttons are still in the disconnected state, and COM1 then
                // opens as before.
                Assert.True(bench.Get<Button>("btn_serial_open").Enabled);
                Assert.False(bench.Get<Button>("btn_serial_close").Enabled);

                bench.Get<ComboBox>("cmbbx_port").SelectedItem = "COM1";
                bench.Click("btn_serial_open");
                Assert.True(bench.Get<Button>("btn_serial_close").Enabled);
            }
        }

        [Fact]
        public void Measure_shows_the_readings_raw_and_calibrated()
        {
            using (Bench bench = new Bench())
            {
                bench.StartMeter("12.500 1.2500 -3.5000 1500.0 12000 50000.00");
                bench.Show();
                // Voltage becomes 12.5 × 1.2 + 0.5 = 15.5, and capacitance gets an offset of 2.
                bench.Get<NumericUpDown>("num_vol_a").Value = 1.2m;
                bench.Get<NumericUpDown>("num_vol_b").Value = 0.5m;
                bench.Get<NumericUpDown>("num_cap_b").Value = 2m;
                bench.Measure();
                // Measuring swaps the start and stop buttons.
                Assert.False(bench.Get<Button>("btn_measure_start").Enabled);
                Assert.True(bench.Get<Button>("btn_measure_stop").Enabled);

                Assert.True(Bench.Pump(() => bench["txtbx_vol_1"] == "12.500"));
                Assert.Equal("15.500", bench["txtbx_vol_2"]);
                Assert.Equal("1.2500", bench["txtbx_cur_1"]);
                Assert.Equal("1.2500", bench["txtbx_cur_2"]);
                // Power 15.625 is 12.5 × 1.25; the calibrated 19.375 is 15.5 × 1.25, calibrated
                // voltage times calibrated current.
                Assert.Equal("15.625", bench["txtbx_pow_1"]);
                Assert.Equal("19.375", bench["txtbx_pow_2"]);
                // 1500 kOhm shows as OVER 1M and 12000 Ohm as OVER 10k, both raw and calibrated.
                Assert.Equal("OVER 1M", bench["txtbx_hres_1"]);
                Assert.Equal("OVER 1M", bench["txtbx_hres_2"]);
                Assert.Equal("OVER 10k", bench["txtbx_lres_1"]);
                Assert.Equal("OVER 10k", bench["txtbx_lres_2"]);
                // -3.5 pF shows as 0, and calibrated as 0 + 2 = 2, so the offset is added to the
                // value after it is clamped at 0.
                Assert.Equal("0", bench["txtbx_cap_1"]);
                Assert.Equal("2", bench["txtbx_cap_2"]);
                Assert.Equal("50000", bench["txtbx_freq_1"]);
                Assert.Equal("50000", bench["txtbx_freq_2"]);

                // Readings within range show as numbers in both columns.
                bench.WriteReadings("-3.250 1.5000 1000.50 470.50 150.5 12345678");
                Assert.True(Bench.Pump(() => bench["txtbx_vol_1"] == "-3.250"));
                // -3.25 × 1.2 + 0.5 = -3.4, and capacitance 1000.5 + 2 = 1002.5.
                Assert.Equal("-3.400", bench["txtbx_vol_2"]);
                Assert.Equal("1.5000", bench["txtbx_cur_1"]);
                Assert.Equal("470.5", bench["txtbx_hres_1"]);
                Assert.Equal("470.5", bench["txtbx_hres_2"]);
                Assert.Equal("150.5", bench["txtbx_lres_1"]);
                Assert.Equal("150.5", bench["txtbx_lres_2"]);
                Assert.Equal("1000.5", bench["txtbx_cap_1"]);
                Assert.Equal("1002.5", bench["txtbx_cap_2"]);
                Assert.Equal("12345678", bench["txtbx_freq_1"]);

                // Stopping also clears measure_start_flag.
                bench.Click("btn_measure_stop");
                Assert.True(bench.Get<Button>("btn_measure_start").Enabled);
                Assert.False(bench.Get<Button>("btn_measure_stop").Enabled);
                Assert.False(bench.form.measure_start_flag);

                // 切断 while measuring stops the measuring too.
                bench.Click("btn_measure_start");
                bench.Click("btn_serial_close");
                Assert.False(bench.form.measure_start_flag);
                // The graph item box, locked while measuring, is enabled again, and with no link
                // both measure buttons stay disabled.
                Assert.True(bench.Get<ComboBox>("cmbbx_graph_item").Enabled);
                Assert.True(bench.Get<Button>("btn_serial_open").Enabled);
                Assert.False(bench.Get<Button>("btn_measure_start").Enabled);
                Assert.False(bench.Get<Button>("btn_measure_stop").Enabled);
            }
        }

        [Fact]
        public void Frames_are_taken_only_whole_and_noise_and_bad_fields_are_skipped()
        {
            using (Bench bench = new Bench())
            {
                // socat makes a raw pseudo-terminal without echo, linked as METER in bench.dir;
                // the test opens that end and plays the meter.
                bench.StartSocat("pty,raw,echo=0,link=METER");
                StringBuilder requests = new StringBuilder();
                // Two handles on the same terminal, one to read requests and one to write frames,
                // each with a one-byte buffer so nothing is held back.
                using (FileStream meter_in = new FileStream(Path.Combine(bench.dir, "METER"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                using (FileStream meter_out = new FileStream(Path.Combine(bench.dir, "METER"), FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                {
                    // The reader collects every request byte; an IOException just ends it. As a
                    // background thread it cannot keep the process alive.
                    Thread reader = new Thread(() =>
                    {
                        byte[] buf = new byte[64];
                        int n;
                        try
                        {
                            while ((n = meter_in.Read(buf, 0, buf.Length)) > 0)
                            {
                                // requests is shared with the test thread, so both sides lock it.
                                lock (requests)
                                {
                                    requests.Append(Encoding.ASCII.GetString(buf, 0, n));
                                }
                            }
                        }
                        catch (IOException)
                        {
                        }
                    });
                    reader.IsBackground = true;
                    reader.Start();
                    Func<string> sent = () =>
                    {
                        lock (requests)
                        {
                            return requests.ToString();
                        }
                    };
                    Action<byte[]> send = bytes =>
                    {
                        meter_out.Write(bytes, 0, bytes.Length);
                        meter_out.Flush();
                    };

                    Form1 form = bench.Show();
                    bench.Measure();
                    // Starting the measurement sends one MRE request ending in CR LF before any
                    // frame arrives.
                    Assert.True(Bench.Pump(() => sent() == "MRE\r\n"));

                    // Stray bytes, then a 'D' that is not followed 46 bytes later by CR LF.
                    send(Encoding.ASCII.GetBytes("xy\r\nD12").Concat(Frame("1.5000", "1.1000")).ToArray());
                    // Values 1.5 and 1.1 show the real frame was found after the noise and the
                    // false start.
                    Assert.True(Bench.Pump(() => form.myMeasureVal.voltage == 1.5));
                    Assert.Equal(1.1, form.myMeasureVal.current);

                    // A frame in two pieces is taken once, when whole.
                    byte[] frame = Frame("2.5000", "1.2000");
                    // The first 20 bytes alone must leave the reading unchanged, even after 300
                    // ms.
                    send(frame.Take(20).ToArray());
                    Bench.Pump(300);
                    Assert.Equal(1.5, form.myMeasureVal.voltage);
                    send(frame.Skip(20).ToArray());
                    Assert.True(Bench.Pump(() => form.myMeasureVal.voltage == 2.5));

                    // A field that does not parse keeps the previous value.
                    send(Frame("ab.c", "1.3000"));
                    Assert.True(Bench.Pump(() => form.myMeasureVal.current == 1.3));
                    // Voltage keeps 2.5 while current takes 1.3, so each field is parsed on its
                    // own.
                    Assert.Equal(2.5, form.myMeasureVal.voltage);

                    // The first request, then one after each frame taken.
                    Assert.True(Bench.Pump(() => sent().Length >= 20));
                    Bench.Pump(300);
                    Assert.Equal(string.Concat(Enumerable.Repeat("MRE\r\n", 4)), sent());
                    bench.Click("btn_measure_stop");
                }
            }
        }

        [Fact]
        public void Graph_samples_the_chosen_quantity_clamped_and_locks_the_item()
        {
            using (Bench bench = new Bench())
            {
                // Only the fourth reading, high resistance, lies off its axis: 1500 kOhm against a
                // 0 to 1000 scale.
                bench.StartMeter("1 1 1 1500 1 1");
                bench.Show();
                ComboBox item = bench.Get<ComboBox>("cmbbx_graph_item");
                item.SelectedItem = "高抵抗";
                bench.Measure();
                Assert.False(item.Enabled);

                Chart chart = bench.Get<Chart>("chart1");
                // Choosing 高抵抗 sets the Y title with its unit and a fixed range of 0 to 1000 in
                // steps of 100.
                Assert.Equal("高抵抗[kOhm]", chart.ChartAreas[0].AxisY.Title);
                Assert.Equal(0, chart.ChartAreas[0].AxisY.Minimum);
                Assert.Equal(1000, chart.ChartAreas[0].AxisY.Maximum);
                Assert.Equal(100, chart.ChartAreas[0].AxisY.Interval);
                // Samples come once a cycle, newest last, over-range ones at the top of the axis.
                Assert.True(Bench.Pump(() => chart.Series[0].Points[98].YValues[0] == 1000));
                Assert.Equal(100, chart.Series[0].Points.Count);
                Assert.Equal(1000, chart.Series[0].Points[99].YValues[0]);
                Assert.Equal(0, chart.Series[0].Points[0].YValues[0]);

                bench.Click("btn_measure_stop");
                // Stopping unlocks the item box again.
                Assert.True(item.Enabled);
            }
        }
    }
}
