// Stand-in for System.IO.Ports.SerialPort, which under Mono never raises DataReceived and cannot
// open a pseudo-terminal: it works over the port's device file, with the members that Form1 calls.
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort
    {
        private readonly StringBuilder received = new StringBuilder();

        private FileStream reader;

        private FileStream writer;

        public event SerialDataReceivedEventHandler DataReceived;

        public int BaudRate { get; set; }

        public string PortName { get; set; }

        public Parity Parity { get; set; }

        public int DataBits { get; set; }

        public bool IsOpen { get; private set; }

        /// <summary>
        /// The serial devices in /dev, as Mono lists them.
        /// </summary>
        public static string[] GetPortNames()
        {
            return new string[] { "ttyS*", "ttyUSB*", "ttyACM*" }.SelectMany(pattern => Directory.GetFiles("/dev", pattern)).ToArray();
        }

        /// <summary>
        /// Opens the device apart for reading and for writing, so that a read never blocks a
        /// write, and starts the background reader. What the device sent before is dropped, as a
        /// serial line drops what is sent while the port is closed.
        /// </summary>
        public void Open()
        {
            this.reader = new FileStream(this.PortName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            SerialPort.tcflush(this.reader.SafeFileHandle.DangerousGetHandle().ToInt32(), 0);
            this.writer = new FileStream(this.PortName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            this.IsOpen = true;
            Thread thread = new Thread(this.Read);
            thread.IsBackground = true;
            thread.Start(this.reader);
        }

        /// <summary>
        /// Returns the next received line, without its newline, waiting for one if need be.
        /// </summary>
        public string ReadLine()
        {
            lock (this.received)
            {
                int end;
                while ((end = this.received.ToString().IndexOf('\n')) < 0)
                {
                    Monitor.Wait(this.received);
                }
                string line = this.received.ToString(0, end);
                this.received.Remove(0, end + 1);
                return line;
            }
        }

        public void WriteLine(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\n");
            this.writer.Write(bytes, 0, bytes.Length);
            this.writer.Flush();
        }

        /// <summary>
        /// Stops the reader and closes the device without waiting for the reader, which may be
        /// handing a line to the form's thread.
        /// </summary>
        public void Close()
        {
            if (this.IsOpen)
            {
                this.IsOpen = false;
                this.reader.Dispose();
                this.writer.Dispose();
            }
        }

        [DllImport("libc")]
        private static extern int tcflush(int fd, int queueSelector);

        [DllImport("libc")]
        private static extern int poll(ref PollFd fd, uint count, int timeout);

        /// <summary>
        /// Raises DataReceived once for each line that arrives, so that each handler's ReadLine
        /// finds a whole line. It waits for data in steps of 100 ms, so that a closed port's
        /// reader stops and reads nothing more from the device.
        /// </summary>
        private void Read(object stream)
        {
            FileStream reader = (FileStream)stream;
            byte[] buffer = new byte[256];
            SerialDataReceivedEventArgs args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
            PollFd fd = new PollFd();
            fd.Fd = reader.SafeFileHandle.DangerousGetHandle().ToInt32();
            fd.Events = 1;
            try
            {
                while (this.IsOpen)
                {
                    if (SerialPort.poll(ref fd, 1, 100) <= 0 || !this.IsOpen)
                    {
                        continue;
                    }
                    int count = reader.Read(buffer, 0, buffer.Length);
                    if (count == 0)
                    {
                        return;
                    }
                    string text = Encoding.ASCII.GetString(buffer, 0, count);
                    lock (this.received)
                    {
                        this.received.Append(text);
                        Monitor.PulseAll(this.received);
                    }
                    for (int i = text.Count(c => c == '\n'); i > 0 && this.IsOpen && this.DataReceived != null; i--)
                    {
                        this.DataReceived(this, args);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                // The device was closed or went away.
            }
        }

        private struct PollFd
        {
            public int Fd;

            public short Events;

            public short Revents;
        }
    }
}
