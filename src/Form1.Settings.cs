/*
 * Loads and applies the settings of sixteen meter slots, in two groups of eight, and runs the
 * panels that edit them. On load it checks that the first line of mac.htp matches the MAC of an
 * Ethernet adapter. It then reads fields.htp line by line into each slot's controls, into the
 * shared arrays Location, ModId, mulFactor and blnUsarEnble, and into the connection and timing
 * settings. Every handler builds its control arrays in the same slot order, so index i means the
 * same slot in every array. The Conn flag and btnConnect_Click decide which panels show, and both
 * set tmrModbus to the scan interval and start it.
 */
using ZENVOVIK.App_Code;
using EasyModbus;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace ZENVOVIK
{
    public partial class Form1 : Form
    {
        // Form Load
        private void Form1_Load(object sender, EventArgs e)
        {
            // Slots 0-7 are the first group and slots 8-15 the second. Every array below must list
            // its controls in this same order, because the loops and the file reader pair them by
            // index.
            TextBox[] arrTagName = { txtTag1S1, txtTag1S2, txtTag1S3, txtTag1S4, txtTag1S5, txtTag1S6, txtTag1S7, txtTag1S8, txtTag2S1, txtTag2S2, txtTag2S3, txtTag2S4, txtTag2S5, txtTag2S6, txtTag2S7, txtTag2S8 };
            TextBox[] arrLocation = { txtLoc1S1, txtLoc1S2, txtLoc1S3, txtLoc1S4, txtLoc1S5, txtLoc1S6, txtLoc1S7, txtLoc1S8, txtLoc2S1, txtLoc2S2, txtLoc2S3, txtLoc2S4, txtLoc2S5, txtLoc2S6, txtLoc2S7, txtLoc2S8 };
            ComboBox[] arrUnit = { txtReadUnit1S1, txtReadUnit1S2, txtReadUnit1S3, txtReadUnit1S4, txtReadUnit1S5, txtReadUnit1S6, txtReadUnit1S7, txtReadUnit1S8, txtReadUnit2S1, txtReadUnit2S2, txtReadUnit2S3, txtReadUnit2S4, txtReadUnit2S5, txtReadUnit2S6, txtReadUnit2S7, txtReadUnit2S8 };
            ComboBox[] arrMulFactr = { cmbMulFactr1S1, cmbMulFactr1S2, cmbMulFactr1S3, cmbMulFactr1S4, cmbMulFactr1S5, cmbMulFactr1S6, cmbMulFactr1S7, cmbMulFactr1S8, cmbMulFactr2S1, cmbMulFactr2S2, cmbMulFactr2S3, cmbMulFactr2S4, cmbMulFactr2S5, cmbMulFactr2S6, cmbMulFactr2S7, cmbMulFactr2S8 };
            NumericUpDown[] arrModId = { nmrModDev1S1, nmrModDev1S2, nmrModDev1S3, nmrModDev1S4, nmrModDev1S5, nmrModDev1S6, nmrModDev1S7, nmrModDev1S8, nmrModDev2S1, nmrModDev2S2, nmrModDev2S3, nmrModDev2S4, nmrModDev2S5, nmrModDev2S6, nmrModDev2S7, nmrModDev2S8 };
            CheckBox[] arrEnble = { chkEnable1S1, chkEnable1S2, chkEnable1S3, chkEnable1S4, chkEnable1S5, chkEnable1S6, chkEnable1S7, chkEnable1S8, chkEnable2S1, chkEnable2S2, chkEnable2S3, chkEnable2S4, chkEnable2S5, chkEnable2S6, chkEnable2S7, chkEnable2S8 };
            Label[] arrLblTag = { lblTag1S1, lblTag1S2, lblTag1S3, lblTag1S4, lblTag1S5, lblTag1S6, lblTag1S7, lblTag1S8, lblTag2S1, lblTag2S2, lblTag2S3, lblTag2S4, lblTag2S5, lblTag2S6, lblTag2S7, lblTag2S8 };
            Label[] arrLblLoc = { lblLoc1S1, lblLoc1S2, lblLoc1S3, lblLoc1S4, lblLoc1S5, lblLoc1S6, lblLoc1S7, lblLoc1S8, lblLoc2S1, lblLoc2S2, lblLoc2S3, lblLoc2S4, lblLoc2S5, lblLoc2S6, lblLoc2S7, lblLoc2S8 };
            Label[] arrLblReading = { lblReading1S1, lblReading1S2, lblReading1S3, lblReading1S4, lblReading1S5, lblReading1S6, lblReading1S7, lblReading1S8, lblReading2S1, lblReading2S2, lblReading2S3, lblReading2S4, lblReading2S5, lblReading2S6, lblReading2S7, lblReading2S8 };
            TextBox[] arrMake = { txtMake1S1, txtMake1S2, txtMake1S3, txtMake1S4, txtMake1S5, txtMake1S6, txtMake1S7, txtMake1S8, txtMake2S1, txtMake2S2, txtMake2S3, txtMake2S4, txtMake2S5, txtMake2S6, txtMake2S7, txtMake2S8 };
            Label[] arrLblMake = { lblMake1S1, lblMake1S2, lblMake1S3, lblMake1S4, lblMake1S5, lblMake1S6, lblMake1S7, lblMake1S8, lblMake2S1, lblMake2S2, lblMake2S3, lblMake2S4, lblMake2S5, lblMake2S6, lblMake2S7, lblMake2S8 };
            Label[] arrLblUnit = { lblUnit1S1, lblUnit1S2, lblUnit1S3, lblUnit1S4, lblUnit1S5, lblUnit1S6, lblUnit1S7, lblUnit1S8, lblUnit2S1, lblUnit2S2, lblUnit2S3, lblUnit2S4, lblUnit2S5, lblUnit2S6, lblUnit2S7, lblUnit2S8 };
            Label[] arrLblSts = { lblStatus1S1, lblStatus1S2, lblStatus1S3, lblStatus1S4, lblStatus1S5, lblStatus1S6, lblStatus1S7, lblStatus1S8, lblStatus2S1, lblStatus2S2, lblStatus2S3, lblStatus2S4, lblStatus2S5, lblStatus2S6, lblStatus2S7, lblStatus2S8 };

            // Shows the current value of the receive counter as soon as the form opens.
            tssUDPCount.Text = "Data Recived Count: " + UDP_recvCount;

            // The same reader is used first for the licence file and then for the fields file.
            TextReader tr = null;
            // Stays false unless a licence check below closes the form.
            closeForcefully = false;
            EHT_DET_Fail_Count = 0;

            // Both paths are built from the process working directory, so the program must be
            // started with its data folder as that directory.
            string mac_filepath = Environment.CurrentDirectory + "\\mac.htp";
            string error_folder = Environment.CurrentDirectory + "\\log";
            // The log folder is created up front so that the failure paths below can append to a
            // file in it.
            if (!Directory.Exists(error_folder)) Directory.CreateDirectory(error_folder);

            string datev;
            try
            {
                // The format writes the day with two digits, the month without padding and a
                // four-digit year, which gives one log file per day.
                datev = "\\" + DateTime.Now.ToString("dd-M-yyyy") + ".log";
            } catch(Exception exdt)
            {
                // A formatting failure is only buffered here; the value is built again right after
                // this block.
                sb.Append("DateTime Error: " + exdt);
            }
            // https://stackoverflow.com/questions/11732719/how-to-handle-windows-form-application-main-thread-exception-on-a-windows-form

            datev = "\\" + DateTime.Now.ToString("dd-M-yyyy") + ".log";
            string error_file = error_folder + datev;
            // Sets the default retention of thirty days, which is kept if fields.htp fails before
            // its last line is read.
            delete_file_in_days = -30;

            try
            {
                // Any failure to open the licence file is treated as a missing licence.
                tr = new StreamReader(mac_filepath);
            } catch
            {
                // The form shows the warning, appends the buffered text to the day's log, marks
                // the close as forced, closes itself and returns before any settings are loaded.
                MessageBox.Show("Application will not support this system, as license key is not installed in this system.\nKindly co ordinate with administrator..", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                sb.Append("Error: Mac file open error");
                File.AppendAllText(error_file, sb.ToString());
                closeForcefully = true;
                Close();
                return;
            }
            // https://stackoverflow.com/questions/1286888/get-a-list-of-all-network-interfaces-mac-address

            List<string> arrMacAddresses = NetworkInterface.GetAllNetworkInterfaces().Where(nic => nic.OperationalStatus == OperationalStatus.Up).Select(nic => nic.GetPhysicalAddress().ToString()).ToList();
            // PhysicalAddress.ToString gives upper-case hex digits with no separators. The licence
            // line is upper-cased to match that form, and only Ethernet adapters are compared,
            // whether or not they are up.
            List<string> arrMacAddresses2 = NetworkInterface.GetAllNetworkInterfaces().Where(nic => nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet).Select(nic => nic.GetPhysicalAddress().ToString()).ToList();

            // Only the first line of mac.htp is read, so it must hold the 12 hex digits of the
            // licensed adapter.
            string customMac = tr.ReadLine().ToUpper();
            if (!arrMacAddresses2.Contains(customMac))
            {
                MessageBox.Show("Application will not support this system, as license key is not installed in this system.\nKindly co ordinate with administrator..", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                sb.Append("Error: Mac not found");
                File.AppendAllText(error_file, sb.ToString());
                closeForcefully = true;
                Close();
            }

            tr.Close();
            // Starts a new log buffer, so text buffered before this point is not carried into
            // later log writes.
            sb = new System.Text.StringBuilder();

            // Shows the licence as '#', the first six hex digits, a dash, then the remaining six.
            lickey.Text = "#" + customMac.Substring(0, 6) + "-" + customMac.Substring(6);

            string fieldsInfo = Environment.CurrentDirectory + "\\fields.htp";
            strRedLEDPath = Path.Combine(Environment.CurrentDirectory, "LED_RED.png");
            strGreenLEDPath = Path.Combine(Environment.CurrentDirectory, "LED_GREEN.png");
            strOffLEDPath = Path.Combine(Environment.CurrentDirectory, "grey-led-md.png");
            // Cleared at every load; other code of the form uses this flag.
            dateChange = false;

            sb.Append("Form open initiated..");
            toolStripStatusLabel1.Text = "";

            // The UDP side starts before the fields file is opened, so it runs even when that file
            // is missing and loading stops early.
            Udp_Start();

            // These layout defaults apply to every slot before the file is read. ModId starts as
            // slot number plus one (slot 0 gets 1, slot 15 gets 16) and is replaced by the file's
            // value for each slot it reads.
            for (int i = 0; i < 16; i++)
            {
                arrLblReading[i].Text = "";
                arrLblReading[i].Location = new Point(52, 30);
                arrLblReading[i].Font = readingFont;
                arrLblUnit[i].Font = new Font("Lucida Fax", 17, FontStyle.Bold | FontStyle.Italic);
                arrLblUnit[i].Location = new Point(152, 87);
                arrLblLoc[i].Font = new Font("Microsoft YaHei", 16, FontStyle.Bold);
                arrLblLoc[i].Location = new Point(-1, 32);
                ModId[i] = Convert.ToByte(i + 1);
                inactiveCount[i] = 3;
            }

            // The flash timer starts here, so it runs whether or not the settings below load.
            tmrFlash.Enabled = true;

            try
            {
                // If fields.htp cannot be opened, the catch blocks below write to the console and
                // return, so the retention switch, panel setup, CreateExcel and the Modbus timer
                // are all skipped.
                tr = new StreamReader(fieldsInfo);
            }
            catch (FileNotFoundException ex)
            {
                Console.WriteLine(String.Format("The file was not found: '{0}'", ex));
                tr.Close();
                return;
            }
            catch (DirectoryNotFoundException ex)
            {
                Console.WriteLine(String.Format("The directory was not found: '{0}'", ex));
                tr.Close();
                return;
            }
            catch (IOException ex)
            {
                Console.WriteLine(String.Format("The file could not be opened: '{0}'", ex));
                tr.Close();
                return;
            }


            try
            {

                // fields.htp holds seven lines per slot in this order: tag name, location, unit
                // index, multiplier index, make, Modbus device id and the enable text. With
                // sixteen slots that makes 112 lines, and seven more for the connection settings
                // follow.
                for (int i = 0; i < 16; i++)
                {

                    arrTagName[i].Text = tr.ReadLine();
                    // The location caption shows the tag name and the tag caption shows the
                    // location text; btnSetPnlClose_Click pairs them the same way.
                    arrLblLoc[i].Text = arrTagName[i].Text;
                    arrLocation[i].Text = tr.ReadLine();
                    arrLblTag[i].Text = arrLocation[i].Text;
                    // Spaces become line breaks, so a tag such as "Main Feeder" prints on two
                    // lines of the caption.
                    arrLblLoc[i].Text = arrLblLoc[i].Text.Replace(' ', '\n');
                    Location[i] = arrLocation[i].Text;
                    // The unit and multiplier are stored as list positions, so a number outside
                    // the combo's item range throws and ends the read in the catch below.
                    arrUnit[i].SelectedIndex = Convert.ToInt16(tr.ReadLine());
                    arrMulFactr[i].SelectedIndex = Convert.ToInt16(tr.ReadLine());
                    arrMake[i].Text = tr.ReadLine();
                    arrLblMake[i].Text = arrMake[i].Text;
                    arrLblUnit[i].Text = arrUnit[i].Text;
                    // The multiplier comes from the text of the selected item, so an item reading
                    // "0.1" gives 0.1m.
                    mulFactor[i] = Convert.ToDecimal(arrMulFactr[i].GetItemText(arrMulFactr[i].SelectedItem));
                    arrLblReading[i].Text = "";
                    // A device id outside the NumericUpDown's range, or above 255 for the byte
                    // conversion, throws and ends the read.
                    arrModId[i].Value = Convert.ToUInt16(tr.ReadLine());
                    ModId[i] = Convert.ToByte(arrModId[i].Value);
                    string enable = tr.ReadLine();

                    // Only the exact text "Checked" enables a slot; any other text, including an
                    // empty line, disables it.
                    if (enable == "Checked")
                    {
                        arrEnble[i].Checked = true;
                        arrLblLoc[i].Visible = true;
                        arrLblTag[i].Visible = true;
                        arrLblUnit[i].Visible = true;
                        arrLblReading[i].Text = "";
                        arrLblReading[i].Visible = true;
                        blnUsarEnble[i] = true;
                    }
                    else
                    {
                        arrLblSts[i].Visible = false;
                        arrEnble[i].Checked = false;
                        arrLblLoc[i].Visible = false;
                        arrLblTag[i].Visible = false;
                        arrLblUnit[i].Visible = false;
                        blnUsarEnble[i] = false;
                    }

                }

                // Lines after the slots, in order: IP text, port, scan time in seconds, alarm
                // interval and EHT interval in minutes, the Conn flag and the retention days.
                txtIp.Text = tr.ReadLine();
                nmrPortNo.Value = Convert.ToDecimal(tr.ReadLine());
                nmrScanTIme.Value = Convert.ToDecimal(tr.ReadLine());
                nmrAlmInterval.Value = Convert.ToDecimal(tr.ReadLine());
                nmrEHTInterval.Value = Convert.ToDecimal(tr.ReadLine());
                // Minutes become milliseconds, so an alarm interval of 5 gives 5 * 60 * 1000 =
                // 300000.
                Alm_Interval = nmrAlmInterval.Value * 60 * 1000;
                Eht_Det_Interval = nmrEHTInterval.Value * 60 * 1000;
                Conn = Convert.ToBoolean(tr.ReadLine());
                // Retention is stored as a negative day count, for example -90 for three months.
                delete_file_in_days = Convert.ToInt32(tr.ReadLine());
            }
            catch
            {
                // A bad line stops the read at that point. Slots and settings read before it keep
                // their new values, and the rest keep what they had.
                MessageBox.Show("Incorrect field detected");
            }

            // Only these six values tick a retention option. Any other number is kept in
            // delete_file_in_days, but no option is ticked for it.
            switch (delete_file_in_days)
            {
                case -1080:
                    delete_file_in_days = -1080;
                    thirty6Month.Checked = true;
                    break;
                case -720:
                    delete_file_in_days = -720;
                    twenty4Month.Checked = true;
                    break;
                case -365:
                    delete_file_in_days = -365;
                    twelveMonth.Checked = true;
                    break;
                case -180:
                    delete_file_in_days = -180;
                    sixMonth.Checked = true;
                    break;
                case -90:
                    delete_file_in_days = -90;
                    threeMonth.Checked = true;
                    break;
                case -30:
                    delete_file_in_days = -30;
                    oneMonth.Checked = true;
                    break;
            }

            tr.Close();

            // When Conn is true the data panels open directly. Otherwise the TCP connection panel
            // is shown and the user confirms the settings with btnConnect_Click.
            if (Conn)
            {
                pnlTCPConn.Visible = false;
                pnlEPT.Visible = true;
                pnlDC.Visible = true;
                pnlEPT.Enabled = true;
                pnlDC.Enabled = true;

            }
            else
            {
                pnlEPT.Visible = false;
                pnlDC.Visible = false;
                pnlEPT.Enabled = false;
                pnlDC.Enabled = false;
                pnlTCPConn.Visible = true;

            }

            string eptIp = txtIp.Text;
            int eptPortNo = Convert.ToInt32(nmrPortNo.Value);
            IpMain = eptIp;
            PortNo = eptPortNo;

            // https://msdn.microsoft.com/en-us/library/42127x7c(v=vs.110).aspx
            if (!IPAddress.TryParse(IpMain, out IP))
            {
                errMain.SetError(txtIp, "Incorrect IP Address");
            }


            // CreateExcel runs only after a successful open of fields.htp, even if parsing stopped
            // partway through.
            CreateExcel();

            // Scan seconds become milliseconds, for example 2 gives 2000. A scan time of zero
            // gives an interval the Windows Forms timer rejects with an exception.
            tmrModbus.Interval = Convert.ToInt32(nmrScanTIme.Value) * 1000;
            tmrModbus.Enabled = true;


        }

        // form load ends

        // Panel 1
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // One handler serves all sixteen settings buttons and opens the panel of the same
            // slot; a sender that matches no button does nothing.
            if (sender == btn1Set1) pnl1Set1.Visible = true;
            if (sender == btn1Set2) pnl1Set2.Visible = true;
            if (sender == btn1Set3) pnl1Set3.Visible = true;
            if (sender == btn1Set4) pnl1Set4.Visible = true;
            if (sender == btn1Set5) pnl1Set5.Visible = true;
            if (sender == btn1Set6) pnl1Set6.Visible = true;
            if (sender == btn1Set7) pnl1Set7.Visible = true;
            if (sender == btn1Set8) pnl1Set8.Visible = true;
            if (sender == btn2Set1) pnl2Set1.Visible = true;
            if (sender == btn2Set2) pnl2Set2.Visible = true;
            if (sender == btn2Set3) pnl2Set3.Visible = true;
            if (sender == btn2Set4) pnl2Set4.Visible = true;
            if (sender == btn2Set5) pnl2Set5.Visible = true;
            if (sender == btn2Set6) pnl2Set6.Visible = true;
            if (sender == btn2Set7) pnl2Set7.Visible = true;
            if (sender == btn2Set8) pnl2Set8.Visible = true;
        }



        private void btnSetPnlClose_Click(object sender, EventArgs e)
        {
            // Set to 1 by any failed check below, which keeps the slot's panel open.
            int flag = 0;
            TextBox[] arrTagName = { txtTag1S1, txtTag1S2, txtTag1S3, txtTag1S4, txtTag1S5, txtTag1S6, txtTag1S7, txtTag1S8, txtTag2S1, txtTag2S2, txtTag2S3, txtTag2S4, txtTag2S5, txtTag2S6, txtTag2S7, txtTag2S8 };
            TextBox[] arrLocation = { txtLoc1S1, txtLoc1S2, txtLoc1S3, txtLoc1S4, txtLoc1S5, txtLoc1S6, txtLoc1S7, txtLoc1S8, txtLoc2S1, txtLoc2S2, txtLoc2S3, txtLoc2S4, txtLoc2S5, txtLoc2S6, txtLoc2S7, txtLoc2S8 };
            ComboBox[] arrUnit = { txtReadUnit1S1, txtReadUnit1S2, txtReadUnit1S3, txtReadUnit1S4, txtReadUnit1S5, txtReadUnit1S6, txtReadUnit1S7, txtReadUnit1S8, txtReadUnit2S1, txtReadUnit2S2, txtReadUnit2S3, txtReadUnit2S4, txtReadUnit2S5, txtReadUnit2S6, txtReadUnit2S7, txtReadUnit2S8 };
            Label[] arrLblTag = { lblTag1S1, lblTag1S2, lblTag1S3, lblTag1S4, lblTag1S5, lblTag1S6, lblTag1S7, lblTag1S8, lblTag2S1, lblTag2S2, lblTag2S3, lblTag2S4, lblTag2S5, lblTag2S6, lblTag2S7, lblTag2S8 };
            Label[] arrLblLoc = { lblLoc1S1, lblLoc1S2, lblLoc1S3, lblLoc1S4, lblLoc1S5, lblLoc1S6, lblLoc1S7, lblLoc1S8, lblLoc2S1, lblLoc2S2, lblLoc2S3, lblLoc2S4, lblLoc2S5, lblLoc2S6, lblLoc2S7, lblLoc2S8 };
            Label[] arrLblReading = { lblReading1S1, lblReading1S2, lblReading1S3, lblReading1S4, lblReading1S5, lblReading1S6, lblReading1S7, lblReading1S8, lblReading2S1, lblReading2S2, lblReading2S3, lblReading2S4, lblReading2S5, lblReading2S6, lblReading2S7, lblReading2S8 };
            Label[] arrLblMake = { lblMake1S1, lblMake1S2, lblMake1S3, lblMake1S4, lblMake1S5, lblMake1S6, lblMake1S7, lblMake1S8, lblMake2S1, lblMake2S2, lblMake2S3, lblMake2S4, lblMake2S5, lblMake2S6, lblMake2S7, lblMake2S8 };
            TextBox[] arrMake = { txtMake1S1, txtMake1S2, txtMake1S3, txtMake1S4, txtMake1S5, txtMake1S6, txtMake1S7, txtMake1S8, txtMake2S1, txtMake2S2, txtMake2S3, txtMake2S4, txtMake2S5, txtMake2S6, txtMake2S7, txtMake2S8 };
            Label[] arrLblUnit = { lblUnit1S1, lblUnit1S2, lblUnit1S3, lblUnit1S4, lblUnit1S5, lblUnit1S6, lblUnit1S7, lblUnit1S8, lblUnit2S1, lblUnit2S2, lblUnit2S3, lblUnit2S4, lblUnit2S5, lblUnit2S6, lblUnit2S7, lblUnit2S8 };
            Label[] arrLblSts = { lblStatus1S1, lblStatus1S2, lblStatus1S3, lblStatus1S4, lblStatus1S5, lblStatus1S6, lblStatus1S7, lblStatus1S8, lblStatus2S1, lblStatus2S2, lblStatus2S3, lblStatus2S4, lblStatus2S5, lblStatus2S6, lblStatus2S7, lblStatus2S8 };
            NumericUpDown[] arrModId = { nmrModDev1S1, nmrModDev1S2, nmrModDev1S3, nmrModDev1S4, nmrModDev1S5, nmrModDev1S6, nmrModDev1S7, nmrModDev1S8, nmrModDev2S1, nmrModDev2S2, nmrModDev2S3, nmrModDev2S4, nmrModDev2S5, nmrModDev2S6, nmrModDev2S7, nmrModDev2S8 };
            CheckBox[] arrEnble = { chkEnable1S1, chkEnable1S2, chkEnable1S3, chkEnable1S4, chkEnable1S5, chkEnable1S6, chkEnable1S7, chkEnable1S8, chkEnable2S1, chkEnable2S2, chkEnable2S3, chkEnable2S4, chkEnable2S5, chkEnable2S6, chkEnable2S7, chkEnable2S8 };
            ComboBox[] arrMulFactr = { cmbMulFactr1S1, cmbMulFactr1S2, cmbMulFactr1S3, cmbMulFactr1S4, cmbMulFactr1S5, cmbMulFactr1S6, cmbMulFactr1S7, cmbMulFactr1S8, cmbMulFactr2S1, cmbMulFactr2S2, cmbMulFactr2S3, cmbMulFactr2S4, cmbMulFactr2S5, cmbMulFactr2S6, cmbMulFactr2S7, cmbMulFactr2S8 };
            Panel[] arrPnl = { pnl1Set1, pnl1Set2, pnl1Set3, pnl1Set4, pnl1Set5, pnl1Set6, pnl1Set7, pnl1Set8, pnl2Set1, pnl2Set2, pnl2Set3, pnl2Set4, pnl2Set5, pnl2Set6, pnl2Set7, pnl2Set8 };
            // Stays 0 if the sender is none of the close buttons, so slot 0 is the fallback.
            int unitIndex = 0;

            // The first group's buttons give indexes 0-7 and the second group's give 8-15, the
            // same order as the arrays above.
            if (sender == btn1Close1) unitIndex = 0;
            else if (sender == btn1Close2) unitIndex = 1;
            else if (sender == btn1Close3) unitIndex = 2;
            else if (sender == btn1Close4) unitIndex = 3;
            else if (sender == btn1Close5) unitIndex = 4;
            else if (sender == btn1Close6) unitIndex = 5;
            else if (sender == btn1Close7) unitIndex = 6;
            else if (sender == btn1Close8) unitIndex = 7;
            else if (sender == btn2Close1) unitIndex = 8;
            else if (sender == btn2Close2) unitIndex = 9;
            else if (sender == btn2Close3) unitIndex = 10;
            else if (sender == btn2Close4) unitIndex = 11;
            else if (sender == btn2Close5) unitIndex = 12;
            else if (sender == btn2Close6) unitIndex = 13;
            else if (sender == btn2Close7) unitIndex = 14;
            else if (sender == btn2Close8) unitIndex = 15;

            // Each failed check marks its control but does not stop the method: the enabled or
            // disabled state below is still applied, and only the panel stays open.
            if (arrTagName[unitIndex].Text == "")
            {
                errMain.SetError(arrTagName[unitIndex], "Please Enter Tag Name"); flag = 1;
            }
            if (arrLocation[unitIndex].Text == "")
            {
                errMain.SetError(arrLocation[unitIndex], "Please Enter Location Name"); flag = 1;
            }
            if (arrUnit[unitIndex].Text == "")
            {
                errMain.SetError(arrUnit[unitIndex], "Please select Unit"); flag = 1;
            }
            // Device id 0 counts as not chosen.
            if (arrModId[unitIndex].Value < 1)
            {

                errMain.SetError(arrModId[unitIndex], "Please Select Proper Device ID"); flag = 1;
            }

            // Only an enabled slot copies its edited text, unit, make, device id and multiplier
            // into the captions and shared arrays. A disabled slot just hides its captions and
            // keeps its old values.
            if (arrEnble[unitIndex].Checked)
            {
                arrLblLoc[unitIndex].Text = arrTagName[unitIndex].Text;
                arrLblLoc[unitIndex].Text = arrLblLoc[unitIndex].Text.Replace(' ', '\n');
                arrLblTag[unitIndex].Text = arrLocation[unitIndex].Text;
                Location[unitIndex] = arrLocation[unitIndex].Text;
                arrLblUnit[unitIndex].Text = arrUnit[unitIndex].Text;
                arrLblMake[unitIndex].Text = arrMake[unitIndex].Text;
                ModId[unitIndex] = Convert.ToByte(arrModId[unitIndex].Value);
                mulFactor[unitIndex] = Convert.ToDecimal(arrMulFactr[unitIndex].GetItemText(arrMulFactr[unitIndex].SelectedItem));
                arrLblSts[unitIndex].Visible = true;
                arrLblTag[unitIndex].Visible = true;
                arrLblLoc[unitIndex].Visible = true;
                arrLblReading[unitIndex].Visible = true;
                arrLblReading[unitIndex].Text = "";
                arrLblUnit[unitIndex].Visible = true;
                blnUsarEnble[unitIndex] = true;
            }
            else
            {
                arrLblSts[unitIndex].Visible = false;
                arrLblTag[unitIndex].Visible = false;
                arrLblLoc[unitIndex].Visible = false;
                arrLblUnit[unitIndex].Visible = false;
                blnUsarEnble[unitIndex] = false;
            }
            // The panel closes only when all four checks passed.
            if (flag == 0) arrPnl[unitIndex].Visible = false;

        }

        /// <summary>
        /// Opens the connection panel and disables the data panels, so settings cannot be changed
        /// while the connection is edited.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pnlEPT.Enabled = false;
            pnlDC.Enabled = false;
            pnlTCPConn.Visible = true;
        }

        /// <summary>
        /// Closes the connection panel without applying anything typed in it.
        /// </summary>
        private void btnTcpPanelCLose_Click(object sender, EventArgs e)
        {
            pnlEPT.Enabled = true;
            pnlDC.Enabled = true;
            pnlTCPConn.Visible = false;
        }

        /// <summary>
        /// Applies the connection panel's address, port and intervals, then restarts polling.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            string strIp = txtIp.Text;
            int portNo = Convert.ToInt32(nmrPortNo.Value);
            bool ipStatus = IPAddress.TryParse(strIp, out IP);
            // A port of 0 only marks the port box; it does not stop the settings from being
            // applied.
            if (portNo == 0)
            {
                errMain.SetError(nmrPortNo, "Incorrect Port no.");
            }
            // Only a parseable IP address decides whether the settings are applied.
            if (ipStatus)
            {
                pnlTCPConn.Visible = false;
                pnlEPT.Visible = true;
                pnlDC.Visible = true;
                pnlEPT.Enabled = true;
                pnlDC.Enabled = true;
                IpMain = strIp;
                PortNo = portNo;
                Alm_Interval = nmrAlmInterval.Value * 60 * 1000; //1000 milliseconds=1 second
                Eht_Det_Interval = nmrEHTInterval.Value * 60 * 1000;
                tmrModbus.Interval = Convert.ToInt32(nmrScanTIme.Value) * 1000;
                tmrModbus.Enabled = true;
                // Clear removes every error marker on the form, including the port marker set
                // above.
                errMain.Clear();
            }
            else
            {
                // On a bad address nothing is applied, and the panel stays open for correction.
                errMain.SetError(txtIp, "Incorrect IP Address");
            }
        }
        // Panel 1 Ends

        public void alignReading(int value, Label label)
        {
            // align the reading
            if (value > 9999)
            {
                // More digits start the label further left, which keeps the right edge roughly in
                // place: 12345 starts at x=54 and 7 at x=130.
                label.Location = new Point(54, 25);
            }
            else if (value > 999)
            {
                // Covers 1000 to 9999, so a reading of 1234 starts at x=66.
                label.Location = new Point(66, 25);
            }
            else if (value > 99)
            {
                label.Location = new Point(96, 25);
            }
            else if (value > 9)
            {
                label.Location = new Point(108, 25);
            }
            else
            {
                // Single digits, zero and any negative value all start at x=130.
                label.Location = new Point(130, 25);
            }
        }
    }
}
