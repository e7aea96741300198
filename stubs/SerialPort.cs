// Stand-in for System.IO.Ports.SerialPort under Mono, whose SerialPort never raises DataReceived
// and cannot open a pseudo-terminal. It is compiled in only where the build is not on Windows (see
// src/DigitalMultimeter.csproj); C# then takes it over the one in System.dll (warning CS0436). It
// holds only the members that Form1 calls. Open() opens PortName as a path, as Mono does on Linux,
// so "COM1" is the file COM1 in the current directory, such as a link that socat makes to a
// pseudo-terminal. A background thread reads what arrives into a buffer and raises DataReceived.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct pollfd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc")]
        private static extern int poll([In, Out] pollfd[] fds, UIntPtr nfds, int timeout);

        private readonly List<byte> received = new List<byte>();
        private FileStream read_stream;
        private FileStream write_stream;
        private Thread read_thread;
        private volatile bool is_open;

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public int ReadTimeout { get; set; } = -1;
        public int WriteTimeout { get; set; } = -1;

        public bool IsOpen
        {
            get { return is_open; }
        }

        public int BytesToRead
        {
            get
            {
                lock (received)
                {
                    return received.Count;
                }
            }
        }

        public void Open()
        {
            if (is_open)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            read_stream = new FileStream(PortName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            try
            {
                write_stream = new FileStream(PortName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            }
            catch
            {
                read_stream.Close();
                throw;
            }
            lock (received)
            {
                received.Clear();
            }
            is_open = true;
            read_thread = new Thread(read_loop);
            read_thread.IsBackground = true;
            read_thread.Start();
        }

        public void Close()
        {
            if (is_open)
            {
                is_open = false;
                read_thread.Join();
                read_stream.Close();
                write_stream.Close();
            }
        }

        // Takes up to count buffered bytes; with none buffered it waits up to ReadTimeout.
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                if ((received.Count == 0) && !Monitor.Wait(received, ReadTimeout))
                {
                    throw new TimeoutException();
                }
                int n = Math.Min(count, received.Count);
                received.CopyTo(0, buffer, offset, n);
                received.RemoveRange(0, n);
                return n;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!is_open)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            write_stream.Write(buffer, offset, count);
            write_stream.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        // Waits for input at most 100 ms at a time, so that Close ends the thread soon. Form1 does
        // not read the event's arguments, whose constructor System.dll keeps internal.
        private void read_loop()
        {
            byte[] buf = new byte[4096];
            pollfd[] fds = { new pollfd { fd = (int)read_stream.SafeFileHandle.DangerousGetHandle(), events = POLLIN } };
            try
            {
                while (is_open)
                {
                    if (poll(fds, (UIntPtr)1, 100) <= 0)
                    {
                        continue;
                    }
                    int n = read_stream.Read(buf, 0, buf.Length);
                    if (n <= 0)
                    {
                        break;
                    }
                    lock (received)
                    {
                        received.AddRange(new ArraySegment<byte>(buf, 0, n));
                        Monitor.PulseAll(received);
                    }
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (handler != null)
                    {
                        handler(this, null);
                    }
                }
            }
            catch (IOException)
            {
                // The other end of the link has gone; the port stays open but receives nothing.
            }
        }
    }
}
