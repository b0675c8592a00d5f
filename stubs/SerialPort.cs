// Stand-in for System.IO.Ports.SerialPort, which Mono cannot use on these machines (no serial
// hardware, ReceivedBytesThreshold throws, DataReceived is never raised). Compiled into the
// program, it shadows System.dll's class (warning CS0436). It holds only the members the form
// calls. It lists this machine's simulated ports: COM1 has nothing attached, COM3 has the
// simulated board (MeldaRio.Stubs.SimulatedBoard). Bytes written go to the board; its replies
// arrive after Write returns and raise DataReceived on a thread of the port's own.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using MeldaRio.Stubs;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        private static readonly Dictionary<string, SimulatedBoard> lines = new Dictionary<string, SimulatedBoard>
        {
            { "COM1", null },
            { "COM3", new SimulatedBoard() }
        };

        private readonly Queue<byte> received = new Queue<byte>();
        private string portName = "COM1";
        private SimulatedBoard board;

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public static string[] GetPortNames()
        {
            return lines.Keys.ToArray();
        }

        public string PortName
        {
            get { return portName; }
            set
            {
                if (IsOpen)
                {
                    throw new InvalidOperationException("The port is already open.");
                }
                portName = value;
            }
        }

        public int BaudRate { get; set; } = 9600;
        public int WriteTimeout { get; set; } = -1;
        public int ReceivedBytesThreshold { get; set; } = 1;
        public bool IsOpen { get; private set; }

        public event EventHandler DataReceived;

        public void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            if (!lines.TryGetValue(portName, out board))
            {
                throw new IOException("The port '" + portName + "' does not exist.");
            }
            IsOpen = true;
            board?.Connect(Deliver);
            new Thread(RaiseDataReceived) { IsBackground = true, Name = portName + " events" }.Start();
        }

        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            IsOpen = false;
            board?.Disconnect(Deliver);
            lock (received)
            {
                received.Clear();
                Monitor.PulseAll(received);
            }
        }

        /// <summary>Sends the bytes down the line; the board hears them only at its own baud rate.</summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            CheckOpen();
            if (board != null && BaudRate == board.BaudRate)
            {
                board.Receive(buffer.Skip(offset).Take(count).ToArray());
            }
        }

        public int BytesToRead
        {
            get
            {
                CheckOpen();
                lock (received)
                {
                    return received.Count;
                }
            }
        }

        /// <summary>Takes the next received byte, waiting for one as a real port does.</summary>
        public int ReadByte()
        {
            lock (received)
            {
                while (received.Count == 0)
                {
                    CheckOpen();
                    Monitor.Wait(received);
                }
                return received.Dequeue();
            }
        }

        public string ReadExisting()
        {
            CheckOpen();
            lock (received)
            {
                string text = Encoding.ASCII.GetString(received.ToArray());
                received.Clear();
                return text;
            }
        }

        public void DiscardInBuffer()
        {
            CheckOpen();
            lock (received)
            {
                received.Clear();
            }
        }

        public void DiscardOutBuffer()
        {
            CheckOpen();
        }

        private void Deliver(byte[] bytes)
        {
            lock (received)
            {
                if (!IsOpen || BaudRate != board.BaudRate)
                {
                    return;
                }
                foreach (byte b in bytes)
                {
                    received.Enqueue(b);
                }
                Monitor.PulseAll(received);
            }
        }

        /// <summary>Raises DataReceived while unread bytes wait, as the port's event thread does.</summary>
        private void RaiseDataReceived()
        {
            while (IsOpen)
            {
                bool waiting;
                lock (received)
                {
                    if (received.Count == 0)
                    {
                        Monitor.Wait(received, 20);
                    }
                    waiting = received.Count > 0;
                }
                if (waiting && IsOpen)
                {
                    DataReceived?.Invoke(this, EventArgs.Empty);
                    Thread.Sleep(5);
                }
            }
        }

        private void CheckOpen()
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }
    }
}
