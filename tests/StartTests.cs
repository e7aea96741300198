/*
 * Checks what Form1 shows right after start: the port, baud rate and graph item lists with their
 * preselected entries, and the settings boxes filled from dmm_init_setting.xml in bench.dir. A
 * file with some elements sets those and leaves the rest at their defaults. A missing file, or one
 * whose value does not parse, gives the defaults everywhere.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DigitalMultimeter.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The middle parts of the coefficient box names, num_&lt;name&gt;_a and
        /// num_&lt;name&gt;_b, one pair per quantity.
        /// </summary>
        private static readonly string[] COEFFICIENTS = { "vol", "cur", "hres", "lres", "cap", "freq" };

        [Fact]
        public void Start_fills_the_lists_and_shows_the_settings_file()
        {
            using (Bench bench = new Bench())
            {
                // A partial file: three settings plus voltage_a and frequency_b; every other
                // element is absent.
                File.WriteAllText(Path.Combine(bench.dir, "dmm_init_setting.xml"),
                    "<SettingVal><measurement_cycle>2.5</measurement_cycle><log_output_cycle>7</log_output_cycle>" +
                    "<log_output_max>50</log_output_max><voltage_a>1.2</voltage_a><frequency_b>-3</frequency_b></SettingVal>");
                Form1 form = bench.Show();

                ComboBox port = bench.Get<ComboBox>("cmbbx_port");
                // The ports are COM1 to COM64 with COM1 selected; 115200 is preselected among
                // twelve rates.
                Assert.Equal(Enumerable.Range(1, 64).Select(i => "COM" + i), port.Items.Cast<string>());
                Assert.Equal("COM1", port.SelectedItem);
                ComboBox baud = bench.Get<ComboBox>("cmbbx_baudrate");
                Assert.Equal(new[] { "1200", "2400", "3600", "9600", "19200", "38400", "57600", "76800", "115200", "230400", "460800", "921600" }, baud.Items.Cast<string>());
                Assert.Equal("115200", baud.SelectedItem);
                ComboBox graph = bench.Get<ComboBox>("cmbbx_graph_item");
                Assert.Equal(new[] { "電圧", "電流", "電力", "高抵抗", "低抵抗", "容量", "周波数" }, graph.Items.Cast<string>());
                Assert.Equal("電圧", graph.SelectedItem);

                Assert.Equal(2.5m, bench.Get<NumericUpDown>("num_set_cycle").Value);
                Assert.Equal(7m, bench.Get<NumericUpDown>("num_log_output_cycle").Value);
                Assert.Equal(50m, bench.Get<NumericUpDown>("num_log_out_max").Value);
                Assert.Equal(1.2m, bench.Get<NumericUpDown>("num_vol_a").Value);
                Assert.Equal(-3m, bench.Get<NumericUpDown>("num_freq_b").Value);
                // An element the file lacks keeps its default.
                Assert.Equal(1m, bench.Get<NumericUpDown>("num_cur_a").Value);
                // The file's values reach mySettingVal too, not only the boxes.
                Assert.Equal(2.5, form.mySettingVal.measurement_cycle);
                Assert.Equal(1.2, form.mySettingVal.voltage_a);
            }
        }

        /// <summary>
        /// Runs once with no file and once with a file whose only element, measurement_cycle, does
        /// not parse as a number.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("<SettingVal><measurement_cycle>fast</measurement_cycle></SettingVal>")]
        public void Start_without_a_readable_settings_file_shows_the_defaults(string settings)
        {
            using (Bench bench = new Bench())
            {
                if (settings != null)
                {
                    File.WriteAllText(Path.Combine(bench.dir, "dmm_init_setting.xml"), settings);
                }
                Form1 form = bench.Show();

                // Either way every value is the default: cycle 1.0, log cycle 5, log limit 1000,
                // and a = 1, b = 0 for all six quantities.
                Assert.Equal(1.0m, bench.Get<NumericUpDown>("num_set_cycle").Value);
                Assert.Equal(5m, bench.Get<NumericUpDown>("num_log_output_cycle").Value);
                Assert.Equal(1000m, bench.Get<NumericUpDown>("num_log_out_max").Value);
                foreach (string name in COEFFICIENTS)
                {
                    Assert.Equal(1m, bench.Get<NumericUpDown>("num_" + name + "_a").Value);
                    Assert.Equal(0m, bench.Get<NumericUpDown>("num_" + name + "_b").Value);
                }
                Assert.Equal(1.0, form.mySettingVal.measurement_cycle);
                Assert.Equal(1.0, form.mySettingVal.capacitance_a);
                Assert.Equal(0.0, form.mySettingVal.capacitance_b);
            }
        }
    }
}
