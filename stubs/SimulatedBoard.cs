// Stand-in for the sensor development board, a device these machines lack. It sits behind the
// serial port stand-in (COM3) and answers the command interpreter protocol as MeldaRio expects
// it: frames 7E ... 7E with 7D 5E / 7D 5D escapes both ways; host packets are protocol ID, app
// ID, command ID, offset, count, data; replies are app ID, 0x80 | status, returned and
// requested size, data. Its sensor is simulated: a three-axis accelerometer whose values follow
// the time since the board started, plus a pressure and temperature sensor on the register
// level interface's bus.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace MeldaRio.Stubs
{
    internal class SimulatedBoard
    {
        private const byte DONE = 0x00, VERSION = 0x02, PARAM_ERROR = 0x04, QUICKREAD = 0x40, COMMAND_ERROR = 0x1C, LENGTH_ERROR = 0x21;
        private const byte SENSOR_APP = 0x02, RLI_APP = 0x03;
        private const byte MAJOR_VERSION = 2, MINOR_VERSION = 1;

        private readonly object gate = new object();
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private readonly List<byte> frame = new List<byte>();
        private readonly Dictionary<byte, Timer> streams = new Dictionary<byte, Timer>();
        private readonly byte[] interpreterConfig = new byte[16];
        /// <summary>Sensor application configuration: byte 0 state, bytes 8 to 11 the report interval in microseconds (little-endian).</summary>
        private readonly byte[] sensorConfig = new byte[16];
        private readonly Dictionary<byte, byte[]> busRegisters = new Dictionary<byte, byte[]>
        {
            { 0x1D, new byte[256] },
            { 0x60, new byte[256] }
        };
        private byte currentSlave = 0x1D;
        private bool inFrame, escaping;
        private Action<byte[]> line;
        private byte sequence;

        public SimulatedBoard()
        {
            BitConverter.GetBytes(20000).CopyTo(sensorConfig, 8);
            busRegisters[0x1D][0x0D] = 0x1A;
            busRegisters[0x60][0x0C] = 0xC4;
        }

        public int BaudRate => 115200;

        public void Connect(Action<byte[]> send)
        {
            lock (gate)
            {
                line = send;
                frame.Clear();
                inFrame = escaping = false;
            }
        }

        /// <summary>Unplugging the cable stops the board's streams, as a reset does.</summary>
        public void Disconnect(Action<byte[]> send)
        {
            lock (gate)
            {
                if (line != send)
                {
                    return;
                }
                line = null;
                foreach (Timer timer in streams.Values)
                {
                    timer.Dispose();
                }
                streams.Clear();
            }
        }

        /// <summary>Takes bytes from the line; each finished frame is answered on a pool thread, after Write returns.</summary>
        public void Receive(byte[] bytes)
        {
            lock (gate)
            {
                foreach (byte b in bytes)
                {
                    if (b == 0x7E)
                    {
                        if (inFrame && frame.Count > 0)
                        {
                            byte[] packet = frame.ToArray();
                            ThreadPool.QueueUserWorkItem(_ => Answer(packet));
                        }
                        frame.Clear();
                        inFrame = true;
                        escaping = false;
                    }
                    else if (!inFrame)
                    {
                        continue;
                    }
                    else if (escaping)
                    {
                        escaping = false;
                        if (b == 0x5E || b == 0x5D)
                        {
                            frame.Add((byte)(b ^ 0x20));
                        }
                        else
                        {
                            frame.Clear();
                            inFrame = false;
                        }
                    }
                    else if (b == 0x7D)
                    {
                        escaping = true;
                    }
                    else
                    {
                        frame.Add(b);
                    }
                }
            }
        }

        /// <summary>The sensor's current sample: a 16-bit sample counter, then X, Y and Z in counts (4096 a g), each big-endian.</summary>
        public byte[] Sample()
        {
            double seconds = clock.Elapsed.TotalSeconds;
            int interval = Math.Max(BitConverter.ToInt32(sensorConfig, 8), 5000);
            short[] values =
            {
                (short)(ushort)(clock.Elapsed.Ticks / (interval * 10L)),
                (short)(2048 * Math.Sin(2 * Math.PI * seconds / 4)),
                (short)(2048 * Math.Cos(2 * Math.PI * seconds / 4)),
                (short)(4096 + 256 * Math.Sin(2 * Math.PI * seconds / 1.5))
            };
            return values.SelectMany(v => new[] { (byte)(v >> 8), (byte)v }).ToArray();
        }

        private void Answer(byte[] packet)
        {
            switch (packet[0])
            {
                case 0x01:
                    AnswerCommand(packet.Skip(1).ToArray());
                    break;
                case 0x02:
                    AnswerStreaming(packet.Skip(1).ToArray());
                    break;
            }
        }

        private void AnswerCommand(byte[] p)
        {
            if (p.Length < 4)
            {
                Reply(0x01, p.Length > 0 ? p[0] : (byte)0, LENGTH_ERROR, 0, new byte[0]);
                return;
            }
            byte app = p[0], command = p[1], offset = p[2], count = p[3];
            byte[] data = p.Skip(4).ToArray();
            byte status = COMMAND_ERROR;
            byte[] reply = new byte[0];
            lock (gate)
            {
                if (app == 0x00 && command == 0x00)
                {
                    ushort minor = (ushort)(MINOR_VERSION << 13 | 0x0010);
                    reply = new byte[] { 0x00, 0x01, 0x00, 0x01, 0x00, MAJOR_VERSION, (byte)minor, (byte)(minor >> 8) };
                    status = VERSION;
                }
                else if ((app == 0x00 || app == SENSOR_APP) && (command == 0x01 || command == 0x02))
                {
                    status = Configure(app == 0x00 ? interpreterConfig : sensorConfig, command == 0x02, offset, count, data, out reply);
                }
                else if (app == SENSOR_APP && (command == 0x03 || command == 0x04))
                {
                    reply = Sample();
                    status = command == 0x04 ? QUICKREAD : DONE;
                }
                else if (app == SENSOR_APP && command == 0x05)
                {
                    reply = new byte[] { sensorConfig[0], (byte)streams.Count };
                    status = DONE;
                }
                else if (app == RLI_APP)
                {
                    status = AnswerRegisters(command, offset, count, data, out reply);
                }
            }
            Reply(0x01, app, status, count, reply);
        }

        private static byte Configure(byte[] config, bool write, byte offset, byte count, byte[] data, out byte[] reply)
        {
            reply = new byte[0];
            if (offset + count > config.Length || (write && data.Length < count))
            {
                return PARAM_ERROR;
            }
            if (write)
            {
                Array.Copy(data, 0, config, offset, count);
            }
            else
            {
                reply = config.Skip(offset).Take(count).ToArray();
            }
            return DONE;
        }

        /// <summary>
        /// The register level interface: 0x02 selects the slave named in the first data byte, 0x08
        /// reads count registers from the start address in the data, 0x07 writes the values after
        /// the start address; the form puts their number plus one in the offset byte.
        /// </summary>
        private byte AnswerRegisters(byte command, byte offset, byte count, byte[] data, out byte[] reply)
        {
            reply = new byte[0];
            if (data.Length < 1 || (command != 0x02 && command != 0x07 && command != 0x08))
            {
                return data.Length < 1 ? PARAM_ERROR : COMMAND_ERROR;
            }
            if (command == 0x02)
            {
                if (!busRegisters.ContainsKey(data[0]))
                {
                    return PARAM_ERROR;
                }
                currentSlave = data[0];
                return DONE;
            }
            byte[] registers = busRegisters[currentSlave];
            RefreshSampleRegisters();
            int start = data[0];
            int length = command == 0x08 ? count : offset - 1;
            if (length < 1 || start + length > registers.Length || (command == 0x07 && data.Length < length + 1))
            {
                return PARAM_ERROR;
            }
            if (command == 0x07)
            {
                Array.Copy(data, 1, registers, start, length);
            }
            reply = registers.Skip(start).Take(length).ToArray();
            return DONE;
        }

        /// <summary>Puts the live sample into the sensors' output registers.</summary>
        private void RefreshSampleRegisters()
        {
            Array.Copy(Sample(), 2, busRegisters[0x1D], 0x01, 6);
            double seconds = clock.Elapsed.TotalSeconds;
            int pascalsQuarter = (int)((101325 + 50 * Math.Sin(seconds / 10)) * 4);
            int celsiusSixteenths = (int)((21.5 + Math.Sin(seconds / 30)) * 16);
            byte[] pressure = busRegisters[0x60];
            pressure[0x01] = (byte)(pascalsQuarter >> 12);
            pressure[0x02] = (byte)(pascalsQuarter >> 4);
            pressure[0x03] = (byte)(pascalsQuarter << 4);
            pressure[0x04] = (byte)(celsiusSixteenths >> 4);
            pressure[0x05] = (byte)(celsiusSixteenths << 4);
        }

        /// <summary>
        /// Protocol 0x02: command 0x01 starts streaming the sensor application's sample under the
        /// stream ID in the first data byte, 0x02 stops that stream. 0x80 acknowledges, 0x81 refuses.
        /// </summary>
        private void AnswerStreaming(byte[] p)
        {
            bool accepted = false;
            if (p.Length >= 5 && p[0] == SENSOR_APP)
            {
                byte streamID = p[4];
                lock (gate)
                {
                    if (p[1] == 0x01 && !streams.ContainsKey(streamID))
                    {
                        int interval = Math.Max(BitConverter.ToInt32(sensorConfig, 8) / 1000, 5);
                        streams[streamID] = new Timer(_ => SendStreamPacket(streamID), null, interval, interval);
                        sensorConfig[0] = 0x03;
                        accepted = true;
                    }
                    else if (p[1] == 0x02 && streams.ContainsKey(streamID))
                    {
                        streams[streamID].Dispose();
                        streams.Remove(streamID);
                        sensorConfig[0] = (byte)(streams.Count > 0 ? 0x03 : 0x01);
                        accepted = true;
                    }
                }
            }
            Send(new byte[] { 0x02, (byte)(accepted ? 0x80 : 0x81), 0x00, 0x00, 0x00 });
        }

        private void SendStreamPacket(byte streamID)
        {
            byte[] sample = Sample();
            List<byte> packet = new List<byte> { 0x02, 0x82, sequence++, 0x00, (byte)(sample.Length + 1), streamID };
            packet.AddRange(sample);
            lock (gate)
            {
                if (streams.ContainsKey(streamID))
                {
                    Send(packet.ToArray());
                }
            }
        }

        private void Reply(byte protocol, byte app, byte status, byte requested, byte[] data)
        {
            List<byte> packet = new List<byte> { protocol, app, (byte)(0x80 | status), (byte)data.Length, requested };
            packet.AddRange(data);
            Send(packet.ToArray());
        }

        /// <summary>Frames and escapes a packet and puts it on the line.</summary>
        private void Send(byte[] packet)
        {
            List<byte> wire = new List<byte> { 0x7E };
            foreach (byte b in packet)
            {
                if (b == 0x7E || b == 0x7D)
                {
                    wire.Add(0x7D);
                    wire.Add((byte)(b ^ 0x20));
                }
                else
                {
                    wire.Add(b);
                }
            }
            wire.Add(0x7E);
            lock (gate)
            {
                line?.Invoke(wire.ToArray());
            }
        }
    }
}
