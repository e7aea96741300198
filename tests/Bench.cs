using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the current directory, the display and the home folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigitalMultimeter.Tests
{
    // Runs Form1 as Program does, shown and pumped, in a temporary current directory, where socat
    // links COM1 to the meter stand-in (stubs/meter.sh) or to a second link, METER, that the test
    // writes to.
    internal sealed class Bench : IDisposable
    {
        public readonly string dir = Path.Combine(Path.GetTempPath(), "dmm_test_" + Guid.NewGuid().ToString("N"));
        public Form1 form;
        private readonly string old_dir = Environment.CurrentDirectory;
        private Process socat;

        public Bench()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public string this[string text_box]
        {
            get { return Get<TextBox>(text_box).Text; }
        }

        // The meter answers each request with this readings line (see stubs/meter.sh).
        public void StartMeter(string readings)
        {
            WriteReadings(readings);
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string meter = Path.Combine(d.FullName, "stubs", "meter.sh");
                if (File.Exists(meter))
                {
                    StartSocat("EXEC:\"sh " + meter + " readings.txt\"");
                    return;
                }
            }
            throw new FileNotFoundException("stubs/meter.sh");
        }

        public void WriteReadings(string readings)
        {
            File.WriteAllText(Path.Combine(dir, "readings.txt"), readings + "\n");
        }

        public void StartSocat(string meter_side)
        {
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM1 " + meter_side) { WorkingDirectory = dir, UseShellExecute = false });
            Assert.True(Pump(() => File.Exists(Path.Combine(dir, "COM1"))));
        }

        public Form1 Show()
        {
            form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Connects to COM1 and starts measuring with the shortest cycle, 0.5 s.
        public void Measure()
        {
            Get<NumericUpDown>("num_set_cycle").Value = 0.5m;
            Click("btn_serial_open");
            Click("btn_measure_start");
            Assert.True(form.measure_start_flag);
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        // Runs the form's messages and timers until done, for at most 10 s.
        public static bool Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && (DateTime.Now < end))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            Pump(() => DateTime.Now >= end);
        }

        public void Dispose()
        {
            if (form != null)
            {
                form.Close();
                form.Dispose();
            }
            if (socat != null)
            {
                socat.Kill();
                socat.WaitForExit();
            }
            Environment.CurrentDirectory = old_dir;
            Directory.Delete(dir, true);
        }
    }
}
