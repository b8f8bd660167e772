/*
 * Listens for UDP datagrams that carry semicolon-separated JSON readings for up to sixteen units,
 * and decodes each reading into per-unit arrays of main value, alarm and fault flags, then updates
 * status labels and the `sb` log on the UI thread. `Udp_Start` arms one asynchronous receive.
 * `Receive` moves itself onto the UI thread, handles the whole datagram and then re-arms, so only
 * one receive is ever outstanding, and `Udp_Stop` ends that chain by closing the socket.
 * `Udp_Send` sends an ASCII message to `IpMain` on port 10006 through a short-lived client.
 * Double-clicking one of sixteen panels picks the unit for the detail panel, and closing the form
 * writes every unit's settings and the connection values to fields.htp before it asks to exit and
 * ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using EasyModbus;
using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Drawing.Chart;
using System.Threading;
using Newtonsoft.Json;
using ZENVOVIK.App_Code;

namespace ZENVOVIK
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only read here when the form closes, where it is written to the settings file as "True"
        /// or "False".
        /// </summary>
        bool Conn = false;
        /// <summary>
        /// Every per-unit array below has sixteen entries, indexed by unit number minus one, so
        /// unit 1 is index 0 and unit 16 is index 15.
        /// </summary>
        string[] Location = new string[16];
        public byte[] ModId = new byte[16];
        /// <summary>
        /// `Receive` clears this flag for the unit a reading names and sets it again only when the
        /// id text exactly matches one of "1" to "16".
        /// </summary>
        bool[] blnEnble = new bool[16];
        int[] inactiveCount = new int[16];
        bool[] blnUsarEnble = new bool[16];
        int[] AlarmValue = new int[16];
        int[] EthVol = new int[16];
        int[] Range = new int[16];

        /// <summary>
        /// The last rIN value received for each unit, converted to int, with no scaling applied
        /// here.
        /// </summary>
        int[] MainReading = new int[16];
        /// <summary>
        /// This array and the three after it hold bits 0 to 3 of the unit's rST status word, in
        /// that order: alarm, flash, detector fail and EHT fail.
        /// </summary>
        bool[] blnAlarmStat = new bool[16];
        bool[] blnAlarmPrevStat = new bool[16];
        bool[] blnFlash = new bool[16];
        bool[] blnDetectorFail = new bool[16];
        bool[] blnEHTFail = new bool[16];
        // The unit shown in the detail panel, 1 to 16; 0 until one is chosen.
        int SelectedPanel = 0;

        decimal[] mulFactor = new decimal[16] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

        int EHT_DET_Fail_Count = 0;

        //UDP
        Thread listenThread = null;
        /// <summary>
        /// Bound to `PORT_NUMBER` once, when the form is constructed, so a port already in use
        /// makes the constructor throw a SocketException. The field is readonly, so once `Udp_Stop`
        /// closes it the form cannot listen again.
        /// </summary>
        readonly UdpClient udp = new UdpClient(PORT_NUMBER);
        /// <summary>
        /// Holds the handle of the most recent `BeginReceive`; each re-arm replaces it.
        /// </summary>
        IAsyncResult pendingReceive = null;
        bool[] blnSet = new bool[16];

        private IContainer components = null;

        public Form1()
        {
            InitializeComponent();
        }

        #region "UDP Connectivity"
        /// <summary>
        /// Arms the first receive. After that, `Receive` keeps the chain going by re-arming itself
        /// after each datagram.
        /// </summary>
        public void Udp_Start()
        {
            // A set `listenThread` counts as already started. This method itself never assigns the
            // field, so this guard does not block a second call that would queue a second receive.
            if (listenThread != null)
            {
                throw new Exception("Already started, stop first");
            }
            Console.WriteLine("Started listening");
            StartListening();
        }

        /// <summary>
        /// Closing the client makes the pending receive complete. `Receive` then gets an
        /// ObjectDisposedException from `EndReceive` and returns without re-arming, which ends the
        /// chain.
        /// </summary>
        public void Udp_Stop()
        {
            try
            {
                udp.Close();
                Console.WriteLine("Stopped listening");
            }
            catch { }
        }

        void StartListening()
        {
            // Starts one asynchronous receive whose callback is `Receive`. The state object is
            // never read.
            pendingReceive = udp.BeginReceive(Receive, new object());
        }

        /// <summary>
        /// Callback for each completed receive. It first re-posts itself to the UI thread, then
        /// reads the datagram, decodes each reading into the per-unit arrays, updates the labels
        /// and the log, and finally re-arms the listener.
        /// </summary>
        void Receive(IAsyncResult ar)
        {
            // The datagram is handled on the UI thread, which owns the controls and the log
            // builder. Once the form is gone there is nowhere left to show it.
            if (InvokeRequired)
            {
                try
                {
                    // The same IAsyncResult is passed on, so the UI-thread call can still complete
                    // the original receive with `EndReceive`.
                    BeginInvoke(new AsyncCallback(Receive), ar);
                }
                catch (InvalidOperationException) { }
                return;
            }
            int readValue;
            int unitIndex = 0;
            // This only provides a variable for `EndReceive` to fill in with the sender's address;
            // its starting value is never used.
            IPEndPoint ip = new IPEndPoint(IPAddress.Any, PORT_NUMBER);

            //block until received     
            byte[] bytes;
            try
            {
                // `EndReceive` may run on the UI thread here. A socket error other than disposal
                // is not caught and propagates out of this call.
                bytes = udp.EndReceive(ar, ref ip);
            }
            catch (ObjectDisposedException)
            {
                // Udp_Stop closed the socket while this receive was pending.
                return;
            }
            // Decoded as ASCII, so any byte above 127 becomes '?'.
            string message = Encoding.ASCII.GetString(bytes);

            // Drops the final character, which is taken to be the trailing separator. For example,
            // `{..};{..};` becomes `{..};{..}`. An empty datagram makes Length - 1 equal to -1,
            // and `Remove` throws an ArgumentOutOfRangeException.
            string tmpStr = message.Remove(message.Length - 1);
            // Each piece should be one JSON reading. Two readings joined by ';' yield two pieces,
            // handled one after the other in the loop below.
            string[] splitStr = tmpStr.Split(';');

            // Readings are applied in the order they appear in the datagram. A later reading for
            // the same unit overwrites an earlier one.
            foreach (string tmpJson in splitStr)
            {
                try
                {
                    // Deserializes into the shared `__UDP_Reading` field rather than a local, so
                    // after the loop that field holds the last reading that parsed.
                    __UDP_Reading = JsonConvert.DeserializeObject<UDP_Reading>(tmpJson);
                }
                catch
                {
                    // Malformed JSON stops the whole datagram. Pieces after this one are not read,
                    // and neither the receive count nor `blnBackWork` is updated.
                    sb.AppendLine(DateTime.Now.ToString("HH:mm:s") + "- ERROR: UDP Recvd");
                    // Re-arms before returning, because the normal re-arm at the end of the method
                    // is skipped on this path.
                    StartListening();
                    return;
                }
                int channelId;
                // Rejects a null result, an id that is not an integer, and ids outside 1 to 16.
                // The rejected piece is logged and skipped, and the rest of the datagram is still
                // handled.
                if (__UDP_Reading == null || !int.TryParse(__UDP_Reading.id, out channelId) || channelId < 1 || channelId > blnEnble.Length)
                {
                    sb.AppendLine(DateTime.Now.ToString("HH:mm:s") + "- ERROR: UDP Recvd");
                    continue;
                }
                // Clears the unit's flag up front, so that a numerically valid id that matches no
                // case stays marked off. For example, "01" parses to 1, which clears index 0, but
                // the switch goes to default.
                blnEnble[channelId - 1] = false;
                // The switch compares the raw id text, not the parsed number. Every case does the
                // same decoding, differing only in `unitIndex`.
                switch (__UDP_Reading.id)
                {
                    case "1":
                        unitIndex = 0;
                        blnEnble[unitIndex] = true;
                        // The reading field is converted with `Convert.ToInt32`. Text that is not
                        // a whole number throws here, and nothing in this method catches it.
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        // Bit 0 of the status word sets the alarm flag. For example, rST 5 is
                        // binary 0101, so the alarm flag is true.
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        // Shifting right once brings bit 1 down to bit 0. With rST 5, that gives
                        // 2, whose low bit is 0, so flash is false.
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        // Bit 2 is the detector-fail flag. With rST 5, shifting gives 1, so
                        // detector fail is true.
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        // Bit 3 is the EHT-fail flag. With rST 5, shifting gives 0, so EHT fail is
                        // false. Bits above 3 are ignored.
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;

                        break;
                    // Cases "2" to "16" repeat the decoding of case "1" for indexes 1 to 15.
                    case "2":
                        unitIndex = 1;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "3":
                        unitIndex = 2;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "4":
                        unitIndex = 3;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "5":
                        unitIndex = 4;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "6":
                        unitIndex = 5;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "7":
                        unitIndex = 6;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "8":
                        unitIndex = 7;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "9":
                        unitIndex = 8;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "10":
                        unitIndex = 9;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "11":
                        unitIndex = 10;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "12":
                        unitIndex = 11;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "13":
                        unitIndex = 12;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "14":
                        unitIndex = 13;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "15":
                        unitIndex = 14;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    case "16":
                        // The last valid index. Ids above 16 were already rejected before the
                        // switch.
                        unitIndex = 15;
                        blnEnble[unitIndex] = true;
                        MainReading[unitIndex] = Convert.ToInt32(__UDP_Reading.rIN);
                        readValue = Convert.ToInt32(__UDP_Reading.rST);
                        if ((readValue & 0x01) == 1)
                            blnAlarmStat[unitIndex] = true;
                        else
                            blnAlarmStat[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 1;
                        if ((readValue & 0x01) == 1)
                            blnFlash[unitIndex] = true;
                        else
                            blnFlash[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 2;
                        if ((readValue & 0x01) == 1)
                            blnDetectorFail[unitIndex] = true;
                        else
                            blnDetectorFail[unitIndex] = false;
                        readValue = Convert.ToInt32(__UDP_Reading.rST) >> 3;
                        if ((readValue & 0x01) == 1)
                            blnEHTFail[unitIndex] = true;
                        else
                            blnEHTFail[unitIndex] = false;
                        break;
                    default:
                        // Reached for ids that parse to 1–16 but whose text differs, such as "01"
                        // or "+5". The unit's flag stays cleared, and no reading or status bit is
                        // written.
                        sb.AppendLine(DateTime.Now.ToString("HH:mm:s") + "- ERROR: UDP Recvd");
                        break;
                }
                // Runs for every piece that got past the id check, including those that reached
                // the default case.
                toolStripStatusLabel1.Text = "Data received ...";
                // Uses `unitIndex`, which keeps its value from the previous piece (or 0) when the
                // default case ran. The reading shown then belongs to that earlier unit.
                sb.AppendLine(DateTime.Now.ToString("HH:mm:s") + "- UDP Recvd: " + __UDP_Reading.id+"Data: "+ MainReading[unitIndex]);
            }
            // Counts datagrams, not readings, so one datagram holding three readings adds one.
            UDP_recvCount++;
            tssUDPCount.Text = "Data Recived Count: " + UDP_recvCount;


            // Raised after every datagram whose pieces all parsed. It is never lowered in this
            // method.
            blnBackWork = true;

            // Re-arming only after the datagram has been handled keeps a single receive pending.
            // Datagrams that arrive in the meantime wait in the socket's buffer.
            StartListening();
        }

        /// <summary>
        /// Each call makes its own unbound client, so sending never touches the listening socket or
        /// its pending receive.
        /// </summary>
        public void Udp_Send(string message)
        {
            using (UdpClient client = new UdpClient())
            {
                // `IPAddress.Parse` throws a FormatException when `IpMain` is not a valid address,
                // and nothing is sent.
                IPEndPoint endpoint = new IPEndPoint(IPAddress.Parse(IpMain), 10006);
                // ASCII encoding replaces any character outside 0–127 with '?'.
                byte[] data = Encoding.ASCII.GetBytes(message);

                // UDP gives no delivery confirmation, so returning from `Send` only means the
                // datagram was handed to the network stack.
                client.Send(data, data.Length, endpoint);
            }

            Console.WriteLine("Sent: {0} ", message);
        }
        #endregion

        List<string> exlTime = new List<string>();
        List<string> exlData = new List<string>();

        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base class's parameters and ORs in one extended-style bit, so
                // every style the base class sets is kept.
                CreateParams cParams = base.CreateParams;
                cParams.ExStyle |= 0x02000000;
                return cParams;
            }
        }
        private int readInc = 0;
        private int readTimerFailCount = 0;

        /// <summary>
        /// Shared double-click handler for the sixteen main panels. It records which unit was
        /// clicked and fills the detail panel from that unit's controls.
        /// </summary>
        private void pnlMain_DoubleClick(object sender, EventArgs e)
        {
            // The three arrays list units in the same order: panels 1 to 8 of the first group,
            // then 1 to 8 of the second. So array index i is always unit i + 1.
            Panel[] pnlMain = new Panel[16] { pnl1main1, pnl1main2, pnl1main3, pnl1main4, pnl1main5, pnl1main6, pnl1main7, pnl1main8, pnl2main1, pnl2main2, pnl2main3, pnl2main4, pnl2main5, pnl2main6, pnl2main7, pnl2main8 };
            NumericUpDown[] nmrModDev = new NumericUpDown[16] { nmrModDev1S1, nmrModDev1S2, nmrModDev1S3, nmrModDev1S4, nmrModDev1S5, nmrModDev1S6, nmrModDev1S7, nmrModDev1S8, nmrModDev2S1, nmrModDev2S2, nmrModDev2S3, nmrModDev2S4, nmrModDev2S5, nmrModDev2S6, nmrModDev2S7, nmrModDev2S8 };
            ComboBox[] cmbUnit = new ComboBox[16] { txtReadUnit1S1, txtReadUnit1S2, txtReadUnit1S3, txtReadUnit1S4, txtReadUnit1S5, txtReadUnit1S6, txtReadUnit1S7, txtReadUnit1S8, txtReadUnit2S1, txtReadUnit2S2, txtReadUnit2S3, txtReadUnit2S4, txtReadUnit2S5, txtReadUnit2S6, txtReadUnit2S7, txtReadUnit2S8 };

            // Compares by reference. When the sender is not one of the sixteen panels,
            // `SelectedPanel` keeps its previous value.
            for (int i = 0; i < 16; i++)
            {
                if (sender == pnlMain[i])
                    SelectedPanel = i + 1;
            }
            // With `SelectedPanel` still 0, meaning no unit matched and none was chosen before,
            // index -1 throws an IndexOutOfRangeException.
            txtDevAdd.Text = Convert.ToString(nmrModDev[SelectedPanel - 1].Value);
            lblUnit.Text = cmbUnit[SelectedPanel - 1].Text;
            // The chart panel is only shown here and is never hidden by this handler.
            pnlChart.Visible = true;
        }

        /// <summary>
        /// Saves the settings, then decides whether to close. The file is written before the
        /// question, so it is rewritten even when the user then cancels.
        /// </summary>
        private void Form1_Closing(object sender, FormClosingEventArgs e)
        {
            // The file sits in the process's current directory, which is not necessarily the
            // executable's folder.
            string path = Environment.CurrentDirectory + "\\fields.htp";

            // Creates or overwrites the file. An error opening it throws before anything below
            // runs.
            TextWriter tw = new StreamWriter(path);
            // The control arrays list units in the same order as in `pnlMain_DoubleClick`, so line
            // blocks in the file follow unit 1 to unit 16.
            TextBox[] txtTag = new TextBox[16] { txtTag1S1, txtTag1S2, txtTag1S3, txtTag1S4, txtTag1S5, txtTag1S6, txtTag1S7, txtTag1S8,
                                                 txtTag2S1, txtTag2S2, txtTag2S3, txtTag2S4, txtTag2S5, txtTag2S6, txtTag2S7, txtTag2S8 };
            TextBox[] txtLoc = new TextBox[16] { txtLoc1S1, txtLoc1S2, txtLoc1S3, txtLoc1S4, txtLoc1S5, txtLoc1S6, txtLoc1S7, txtLoc1S8,
                                                 txtLoc2S1, txtLoc2S2, txtLoc2S3, txtLoc2S4, txtLoc2S5, txtLoc2S6, txtLoc2S7, txtLoc2S8 };
            ComboBox[] cmbUnit = new ComboBox[16] { txtReadUnit1S1, txtReadUnit1S2, txtReadUnit1S3, txtReadUnit1S4, txtReadUnit1S5, txtReadUnit1S6, txtReadUnit1S7, txtReadUnit1S8,
                                                    txtReadUnit2S1, txtReadUnit2S2, txtReadUnit2S3, txtReadUnit2S4, txtReadUnit2S5, txtReadUnit2S6, txtReadUnit2S7, txtReadUnit2S8 };
            ComboBox[] cmbMulFact = new ComboBox[16] { cmbMulFactr1S1, cmbMulFactr1S2, cmbMulFactr1S3, cmbMulFactr1S4, cmbMulFactr1S5, cmbMulFactr1S6, cmbMulFactr1S7, cmbMulFactr1S8,
                                                       cmbMulFactr2S1, cmbMulFactr2S2, cmbMulFactr2S3, cmbMulFactr2S4, cmbMulFactr2S5, cmbMulFactr2S6, cmbMulFactr2S7, cmbMulFactr2S8  };
            TextBox[] txtMake = new TextBox[16] { txtMake1S1, txtMake1S2, txtMake1S3, txtMake1S4, txtMake1S5, txtMake1S6, txtMake1S7, txtMake1S8,
                                                 txtMake2S1, txtMake2S2, txtMake2S3, txtMake2S4, txtMake2S5, txtMake2S6, txtMake2S7, txtMake2S8 };
            NumericUpDown[] nmrModDev = new NumericUpDown[16] { nmrModDev1S1, nmrModDev1S2, nmrModDev1S3, nmrModDev1S4, nmrModDev1S5, nmrModDev1S6, nmrModDev1S7, nmrModDev1S8,
                                                                nmrModDev2S1, nmrModDev2S2, nmrModDev2S3, nmrModDev2S4, nmrModDev2S5, nmrModDev2S6, nmrModDev2S7, nmrModDev2S8};
            CheckBox[] chkEnable = new CheckBox[16] { chkEnable1S1, chkEnable1S2, chkEnable1S3, chkEnable1S4, chkEnable1S5, chkEnable1S6, chkEnable1S7, chkEnable1S8,
                                                      chkEnable2S1, chkEnable2S2, chkEnable2S3, chkEnable2S4, chkEnable2S5, chkEnable2S6, chkEnable2S7, chkEnable2S8};
            // Writes seven lines per unit: tag, location, unit index, factor index, make, device
            // address and enable state. Sixteen units give 112 lines, and the seven global lines
            // after them bring the total to 119.
            for (int i = 0; i < 16; i++)
            {
                tw.WriteLine(txtTag[i].Text);
                tw.WriteLine(txtLoc[i].Text);
                // The selected index is written rather than the text, so an empty selection is
                // saved as -1.
                tw.WriteLine(Convert.ToString(cmbUnit[i].SelectedIndex));
                tw.WriteLine(Convert.ToString(cmbMulFact[i].SelectedIndex));
                tw.WriteLine(txtMake[i].Text);
                // The device address is never saved below 1. For example, a value of 0 is written
                // as "1", while 5 is written as "5".
                if (nmrModDev[i].Value < 1)
                { tw.WriteLine("1"); }
                else
                    tw.WriteLine(nmrModDev[i].Value);

                // Writes the CheckState name, such as "Checked" or "Unchecked", not a number.
                tw.WriteLine(chkEnable[i].CheckState);
            }
            // The global values follow the unit blocks in a fixed order; anything reading this
            // file depends on that exact order.
            tw.WriteLine(txtIp.Text);
            tw.WriteLine(Convert.ToString(nmrPortNo.Value));
            tw.WriteLine(Convert.ToString(nmrScanTIme.Value));
            tw.WriteLine(Convert.ToString(nmrAlmInterval.Value));
            tw.WriteLine(Convert.ToString(nmrEHTInterval.Value));
            
            tw.WriteLine(Conn.ToString());
            //delete_file_in_days string added in file
            tw.WriteLine(Convert.ToString(delete_file_in_days));
            // Closing flushes the writer. Until this line the file may be incomplete on disk.
            tw.Close();

            // Only a user-started close asks for confirmation. When `closeForcefully` is set, or
            // the close comes from elsewhere, the handler goes straight to disconnecting and
            // exiting.
            if (e.CloseReason == CloseReason.UserClosing && !closeForcefully)
            {
                DialogResult result = MessageBox.Show("Do you really want to exit?", "Close ZENVOVIK",
                                                      MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Resets panel visibility and stops `tmrModbus`, so no timer tick runs during
                    // shutdown.
                    pnlTCPConn.Visible = false;
                    pnlEPT.Visible = true;
                    pnlDC.Visible = true;
                    pnlEPT.Enabled = true;
                    pnlDC.Enabled = true;
                    tmrModbus.Enabled = false;
                }
                else
                {
                    // Cancelling keeps the form open. The settings file has already been written.
                    e.Cancel = true;
                    return;
                }
            }
            try
            {
                // Any error from disconnecting is swallowed so the exit below still happens.
                modbusClient.Disconnect();
            }
            catch { }
            // Ends the process at once with code 0, so the normal form-close sequence does not
            // finish after this handler.
            Environment.Exit(0);
        }
    }
}
