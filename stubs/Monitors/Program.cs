// Stand-in for the sixteen radiation monitors, a device this machine lacks. A plain console
// program, run with mono, that plays the units named on its command line: it sends their
// readings to the program over UDP, as the monitors do, and answers Modbus TCP on 127.0.0.1,
// one unit identifier per unit. What it sends and answers comes from its command line and from
// what it was written.
//
//   mono Monitors.exe [--modbus PORT] [--udp HOST:PORT] [--period MS] ID:READING:STATUS[:ALARM:RANGE:EHT]...
//
// Status bits: 0 alarm, 1 flash, 2 detector fail, 3 EHT fail. Defaults: Modbus port 5020,
// readings to 127.0.0.1:10005 every 1000 ms; alarm value, range and EHT voltage 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Monitors
{
    /// <summary>
    /// One monitor. Holding registers 0 alarm value, 1 range, 2 device address; input registers 0
    /// reading, 1 EHT voltage; discrete inputs 0 to 3 the status bits.
    /// </summary>
    class Unit
    {
        public int Reading;
        public int Status;
        public int Eht;
        public int[] Holding = new int[3];
    }

    static class Program
    {
        static readonly SortedDictionary<byte, Unit> units = new SortedDictionary<byte, Unit>();

        static int Main(string[] args)
        {
            int modbusPort = 5020;
            string udpTarget = "127.0.0.1:10005";
            int period = 1000;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == "--modbus") modbusPort = int.Parse(args[++i]);
                    else if (args[i] == "--udp") udpTarget = args[++i];
                    else if (args[i] == "--period") period = int.Parse(args[++i]);
                    else
                    {
                        string[] parts = args[i].Split(':');
                        Unit unit = new Unit { Reading = int.Parse(parts[1]), Status = int.Parse(parts[2]) };
                        if (parts.Length > 3)
                        {
                            unit.Holding[0] = int.Parse(parts[3]);
                            unit.Holding[1] = int.Parse(parts[4]);
                            unit.Eht = int.Parse(parts[5]);
                        }
                        unit.Holding[2] = byte.Parse(parts[0]);
                        units[byte.Parse(parts[0])] = unit;
                    }
                }
            }
            catch (Exception)
            {
                Console.Error.WriteLine("usage: Monitors.exe [--modbus PORT] [--udp HOST:PORT] [--period MS] ID:READING:STATUS[:ALARM:RANGE:EHT]...");
                return 2;
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, modbusPort);
            listener.Start();
            new Thread(() => Listen(listener)) { IsBackground = true }.Start();
            Console.WriteLine("Monitors: Modbus TCP on 127.0.0.1:{0}, readings to {1} every {2} ms", modbusPort, udpTarget, period);

            string[] target = udpTarget.Split(':');
            using (UdpClient udp = new UdpClient())
            {
                while (true)
                {
                    byte[] datagram = Encoding.ASCII.GetBytes(Readings());
                    udp.Send(datagram, datagram.Length, target[0], int.Parse(target[1]));
                    Thread.Sleep(period);
                }
            }
        }

        /// <summary>
        /// One datagram: an object per unit, each followed by ';', so the last ';' is the one
        /// trailing character the program drops.
        /// </summary>
        static string Readings()
        {
            StringBuilder text = new StringBuilder();
            lock (units)
            {
                foreach (KeyValuePair<byte, Unit> unit in units)
                    text.AppendFormat("{{\"id\":\"{0}\",\"rIN\":\"{1}\",\"rST\":\"{2}\"}};", unit.Key, unit.Value.Reading, unit.Value.Status);
            }
            return text.ToString();
        }

        static void Listen(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Answers one connection's requests until the client closes it. Each answer keeps the
        /// request's transaction and unit identifiers.
        /// </summary>
        static void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] header = ReadExactly(stream, 7);
                        byte[] pdu = ReadExactly(stream, ((header[4] << 8) | header[5]) - 1);
                        byte[] answer = Answer(header[6], pdu);
                        byte[] frame = new byte[7 + answer.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((answer.Length + 1) >> 8);
                        frame[5] = (byte)(answer.Length + 1);
                        frame[6] = header[6];
                        Array.Copy(answer, 0, frame, 7, answer.Length);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (Exception)
                {
                    // The client closed the connection, or sent what is not a request.
                }
            }
        }

        static byte[] Answer(byte unitIdentifier, byte[] pdu)
        {
            byte function = pdu[0];
            int address = (pdu[1] << 8) | pdu[2];
            int value = (pdu[3] << 8) | pdu[4];
            Unit unit;
            lock (units)
            {
                if (!units.TryGetValue(unitIdentifier, out unit))
                    return Refuse(function, 0x0B);
                switch (function)
                {
                    case 2:
                        if (value < 1 || address + value > 4)
                            return Refuse(function, 2);
                        return new byte[] { function, 1, (byte)((unit.Status >> address) & ((1 << value) - 1)) };
                    case 3:
                        return Registers(function, unit.Holding, address, value);
                    case 4:
                        return Registers(function, new int[] { unit.Reading, unit.Eht }, address, value);
                    case 5:
                        if (address > 1)
                            return Refuse(function, 2);
                        // Coil 0 acknowledges the alarm and stops the flash; coil 1 resets the alarm.
                        if (value == 0xFF00)
                            unit.Status &= address == 0 ? ~2 : ~1;
                        return new byte[] { function, pdu[1], pdu[2], pdu[3], pdu[4] };
                    case 16:
                        if (value < 1 || address + value > unit.Holding.Length)
                            return Refuse(function, 2);
                        for (int i = 0; i < value; i++)
                            unit.Holding[address + i] = (pdu[6 + i * 2] << 8) | pdu[7 + i * 2];
                        return new byte[] { function, pdu[1], pdu[2], pdu[3], pdu[4] };
                    default:
                        return Refuse(function, 1);
                }
            }
        }

        static byte[] Registers(byte function, int[] registers, int address, int quantity)
        {
            if (quantity < 1 || address + quantity > registers.Length)
                return Refuse(function, 2);
            byte[] answer = new byte[2 + quantity * 2];
            answer[0] = function;
            answer[1] = (byte)(quantity * 2);
            for (int i = 0; i < quantity; i++)
            {
                answer[2 + i * 2] = (byte)(registers[address + i] >> 8);
                answer[3 + i * 2] = (byte)registers[address + i];
            }
            return answer;
        }

        /// <summary>
        /// An exception response: the function with its high bit set, then the exception code.
        /// </summary>
        static byte[] Refuse(byte function, byte code)
        {
            return new byte[] { (byte)(function | 0x80), code };
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new IOException("Connection closed");
                read += n;
            }
            return buffer;
        }
    }
}
