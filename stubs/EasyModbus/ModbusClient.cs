// Stand-in for the EasyModbus package, which no NuGet registry here serves. A small working
// Modbus TCP client with only the members Form1 calls, written from those calls.
using System;
using System.IO;
using System.Net.Sockets;

namespace EasyModbus
{
    public class ModbusClient
    {
        private readonly string ipAddress;
        private readonly int port;
        private TcpClient tcpClient;
        private NetworkStream stream;
        private ushort transactionIdentifier = 0;

        /// <summary>
        /// The unit the requests go to. All units share one address and port.
        /// </summary>
        public byte UnitIdentifier { get; set; } = 1;

        /// <summary>
        /// Milliseconds to wait for the connection and for each answer.
        /// </summary>
        public int ConnectionTimeout { get; set; } = 1000;

        public ModbusClient(string ipAddress, int port)
        {
            this.ipAddress = ipAddress;
            this.port = port;
        }

        public void Connect()
        {
            tcpClient = new TcpClient();
            IAsyncResult result = tcpClient.BeginConnect(ipAddress, port, null, null);
            if (!result.AsyncWaitHandle.WaitOne(ConnectionTimeout))
            {
                tcpClient.Close();
                throw new IOException("Connection timed out");
            }
            tcpClient.EndConnect(result);
            stream = tcpClient.GetStream();
        }

        public void Disconnect()
        {
            if (tcpClient != null)
                tcpClient.Close();
        }

        /// <summary>Function 3: one int per register.</summary>
        public int[] ReadHoldingRegisters(int startingAddress, int quantity)
        {
            return ToRegisters(Request(3, startingAddress, quantity), quantity);
        }

        /// <summary>Function 4: one int per register.</summary>
        public int[] ReadInputRegisters(int startingAddress, int quantity)
        {
            return ToRegisters(Request(4, startingAddress, quantity), quantity);
        }

        /// <summary>Function 2: one bool per input, the lowest bit of the first byte first.</summary>
        public bool[] ReadDiscreteInputs(int startingAddress, int quantity)
        {
            byte[] response = Request(2, startingAddress, quantity);
            bool[] inputs = new bool[quantity];
            for (int i = 0; i < quantity; i++)
                inputs[i] = (response[2 + i / 8] & (1 << (i % 8))) != 0;
            return inputs;
        }

        /// <summary>Function 5: ON is sent as 0xFF00, OFF as 0x0000.</summary>
        public void WriteSingleCoil(int startingAddress, bool value)
        {
            Request(5, startingAddress, value ? 0xFF00 : 0x0000);
        }

        /// <summary>Function 16: the values go out as 16-bit registers.</summary>
        public void WriteMultipleRegisters(int startingAddress, int[] values)
        {
            byte[] data = new byte[1 + values.Length * 2];
            data[0] = (byte)(values.Length * 2);
            for (int i = 0; i < values.Length; i++)
            {
                data[1 + i * 2] = (byte)(values[i] >> 8);
                data[2 + i * 2] = (byte)values[i];
            }
            Request(16, startingAddress, values.Length, data);
        }

        private static int[] ToRegisters(byte[] response, int quantity)
        {
            int[] registers = new int[quantity];
            for (int i = 0; i < quantity; i++)
                registers[i] = (response[2 + i * 2] << 8) | response[3 + i * 2];
            return registers;
        }

        /// <summary>
        /// Sends one request (MBAP header, function code, two 16-bit words and any data) and gives
        /// back the answer's PDU. An exception response or a timeout raises an IOException.
        /// </summary>
        private byte[] Request(byte functionCode, int word1, int word2, byte[] data = null)
        {
            data = data ?? new byte[0];
            transactionIdentifier++;
            int length = 6 + data.Length;
            byte[] frame = new byte[6 + length];
            frame[0] = (byte)(transactionIdentifier >> 8);
            frame[1] = (byte)transactionIdentifier;
            frame[4] = (byte)(length >> 8);
            frame[5] = (byte)length;
            frame[6] = UnitIdentifier;
            frame[7] = functionCode;
            frame[8] = (byte)(word1 >> 8);
            frame[9] = (byte)word1;
            frame[10] = (byte)(word2 >> 8);
            frame[11] = (byte)word2;
            Array.Copy(data, 0, frame, 12, data.Length);

            stream.ReadTimeout = ConnectionTimeout;
            stream.Write(frame, 0, frame.Length);

            byte[] header = ReadExactly(7);
            if (((header[0] << 8) | header[1]) != transactionIdentifier)
                throw new IOException("Answer to another transaction");
            byte[] pdu = ReadExactly(((header[4] << 8) | header[5]) - 1);
            if (pdu[0] != functionCode)
                throw new IOException("Modbus exception " + pdu[pdu.Length - 1] + " for function " + functionCode);
            return pdu;
        }

        private byte[] ReadExactly(int count)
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
