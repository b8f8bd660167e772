/*
 * Drives the monitoring side of the form for 16 channels, each a Modbus unit behind one shared TCP
 * endpoint. The background worker method polls each enabled unit in turn and stores its reading
 * and four status bits in per-channel arrays. The modbus timer turns those arrays into lamps,
 * labels and status text, counts missed polls and sounds the alarm, while the flash timer blinks
 * alarm lamps and beeps on any EHT or detector fail. writeExcel appends one row per call to a
 * daily workbook, which the chart panel reads back for the selected panel and date. Every handler
 * appends to the shared log builder sb, which the modbus timer writes to the day's log file and
 * clears on each tick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using EasyModbus;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using System.Media;
using System.Threading;


namespace ZENVOVIK
{
    public partial class Form1 : Form
    {

        #region Timer
        // Each LED image is loaded from its file once and then shared by every lamp that shows it,
        // and one reading font serves every reading label, so the ticks make no new ones.
        private readonly Dictionary<string, Image> ledImages = new Dictionary<string, Image>();
        /// <summary>
        /// Applied only to labels whose unit index is below 2; readings in other units are placed
        /// by alignReading instead.
        /// </summary>
        private readonly Font readingFont = new Font("DFGothic-EB", 50, FontStyle.Bold);

        /// <summary>
        /// Returns the cached image for a path, loading it with Image.FromFile on the first request
        /// only. Because every lamp that shows the same path gets the same Image instance,
        /// disposing one lamp's image would break the others. If the load throws, nothing is cached
        /// and the next call tries the file again.
        /// </summary>
        private Image LEDImage(string path)
        {
            Image image;
            if (!ledImages.TryGetValue(path, out image))
            {
                image = Image.FromFile(path);
                ledImages.Add(path, image);
            }
            return image;
        }

        /// <summary>
        /// Refreshes the display from the arrays the background worker fills; it reads no Modbus
        /// data itself. Channel i in every control array below is panel i + 1, so all the arrays
        /// must keep the same order.
        /// </summary>
        private void tmrModbus_Tick(object sender, EventArgs e)
        {
            // The log is one file per day under the working directory, named day-month-year with
            // an unpadded month, the same pattern the Excel files use.
            string logFolder = Environment.CurrentDirectory + "\\" + "log";
            if (!Directory.Exists(logFolder))
                Directory.CreateDirectory(logFolder);

            string fname = "\\" + DateTime.Now.ToString("dd-M-yyyy") + ".log";
            string logPath = logFolder + fname;

            toolStripStatusLabel1.Text = "Scanning...";
            // Lines added to sb by the worker and the button handlers since the last tick are
            // written out together with this tick's lines at the end.
            sb.AppendLine("Timer - Enter timer... ");

            // PictureBox
            PictureBox[] PctHT = { pcbEHT11, pcbEHT12, pcbEHT13, pcbEHT14, pcbEHT15, pcbEHT16, pcbEHT17, pcbEHT18,
                                 pcbEHT21, pcbEHT22, pcbEHT23, pcbEHT24, pcbEHT25, pcbEHT26, pcbEHT27, pcbEHT28};
            PictureBox[] PctDet = { pcbDetc11, pcbDetc12, pcbDetc13, pcbDetc14, pcbDetc15, pcbDetc16, pcbDetc17, pcbDetc18,
                                 pcbDetc21, pcbDetc22, pcbDetc23, pcbDetc24, pcbDetc25, pcbDetc26, pcbDetc27, pcbDetc28};
            PictureBox[] PctAlm = { pcbAlarm11, pcbAlarm12, pcbAlarm13, pcbAlarm14, pcbAlarm15, pcbAlarm16, pcbAlarm17, pcbAlarm18,
                                 pcbAlarm21, pcbAlarm22, pcbAlarm23, pcbAlarm24, pcbAlarm25, pcbAlarm26, pcbAlarm27, pcbAlarm28};

            // Status Label
            Label[] lblStatus = { lblStatus1S1, lblStatus1S2, lblStatus1S3, lblStatus1S4, lblStatus1S5, lblStatus1S6, lblStatus1S7, lblStatus1S8,
                                 lblStatus2S1, lblStatus2S2, lblStatus2S3, lblStatus2S4, lblStatus2S5, lblStatus2S6, lblStatus2S7, lblStatus2S8};
            // Reading Label
            Label[] lblReading = { lblReading1S1, lblReading1S2, lblReading1S3, lblReading1S4, lblReading1S5, lblReading1S6, lblReading1S7, lblReading1S8,
                                 lblReading2S1, lblReading2S2, lblReading2S3, lblReading2S4, lblReading2S5, lblReading2S6, lblReading2S7, lblReading2S8};
            // The reading-unit box decides the display: indexes 0 and 1 show the reading scaled by
            // mulFactor, any other index shows the raw register value.
            ComboBox[] cbo = { txtReadUnit1S1, txtReadUnit1S2, txtReadUnit1S3, txtReadUnit1S4, txtReadUnit1S5, txtReadUnit1S6, txtReadUnit1S7, txtReadUnit1S8,
                                 txtReadUnit2S1, txtReadUnit2S2, txtReadUnit2S3, txtReadUnit2S4, txtReadUnit2S5, txtReadUnit2S6, txtReadUnit2S7, txtReadUnit2S8
                                             };

            // Alarm priority flag
            bool AlmPri = false;

            decimal[] upDate = new decimal[16];

            for (byte i = 0; i < 16; i++)
            {
                // Mirrors the selected panel's lamps into the detail panel, so that panel stays
                // current while it is open.
                if ((i + 1) == SelectedPanel)
                {
                    pctEHT_Fail.Image = PctHT[i].Image;
                    pctDET_Fail.Image = PctDet[i].Image;

                    if (blnFlash[i])
                        pcbAlmCond.Image = LEDImage(strRedLEDPath);
                    else
                        pcbAlmCond.Image = LEDImage(strOffLEDPath);

                    if (blnAlarmStat[i])
                        pcbAlarmState.Image = LEDImage(strRedLEDPath);
                    else
                        pcbAlarmState.Image = LEDImage(strOffLEDPath);
                }

                // Show the values read from modbus if the socket is enabled
                if (blnUsarEnble[i])
                {
                    // Show the details if the modbus util is active
                    if (blnEnble[i])
                    {
                        // Consumes the worker's fresh-data flag, so a tick that arrives before the
                        // next successful poll is counted as a miss below.
                        blnEnble[i] = false;

                        inactiveCount[i] = 0;
                        lblReading[i].Enabled = true;
                        lblReading[i].ForeColor = Color.Red;
                        upDate[i] = MainReading[i];

                        // Show the first two reading units scaled by the multiplication factor
                        if (cbo[i].SelectedIndex < 2)
                        {
                            lblReading[i].Location = new Point(56, 25);
                            lblReading[i].Font = readingFont;
                            // Scales and rounds to three places; for example a raw 1234 with a
                            // factor of 0.01 shows as 12.34.
                            lblReading[i].Text = Math.Round(Convert.ToDecimal(MainReading[i]) * mulFactor[i], 3).ToString();
                            upDate[i] = Math.Round(Convert.ToDecimal(MainReading[i]) * mulFactor[i], 3);
                        }
                        // show other raw reading
                        else
                        {
                            // alignReading positions the label for the raw value before its text
                            // is set.
                            alignReading(MainReading[i], lblReading[i]);
                            lblReading[i].Text = MainReading[i].ToString();
                        }
                        lblStatus[i].Text = "Active";
                        // Set whenever any channel delivered fresh data on this tick; nothing in
                        // this method clears it.
                        Conn = true;

                        // update EHT Fail
                        if (blnEHTFail[i])
                        {
                            PctHT[i].Image = LEDImage(strRedLEDPath);
                            sb.AppendLine("EHT Fail - " + i.ToString());
                        }
                        else
                        { PctHT[i].Image = LEDImage(strOffLEDPath); }

                        // update DET Fail
                        if (blnDetectorFail[i])
                        {
                            PctDet[i].Image = LEDImage(strRedLEDPath);
                            sb.AppendLine("Detector Fail - " + i.ToString());
                        }
                        else
                        { PctDet[i].Image = LEDImage(strOffLEDPath); }


                    }
                    else
                    {
                        // One more tick without a successful poll; the worker's catch block also
                        // increments this counter when a read fails.
                        inactiveCount[i]++;
                    }

                    // On the third consecutive miss the counter reaches 3 and the channel is
                    // marked inactive. The counter is clamped at 3 so it cannot keep growing, and
                    // tmrFlash_Tick stops blinking any channel whose count is not below 3. The
                    // reading is zeroed so that writeExcel records 0 while the channel is down.
                    if (inactiveCount[i] > 2)
                    {
                        lblReading[i].Enabled = false;
                        lblStatus[i].Text = "Inactive";
                        inactiveCount[i] = 3;
                        MainReading[i] = 0;
                        toolStripStatusLabel1.Text = "Error: Data Recv Failed - " + i.ToString();
                        sb.AppendLine("Error: UDP Recv Fail " + i.ToString());
                    }

                    // Alarm Indicator  LED
                    if (blnAlarmStat[i])
                    {
                        // Alm_IntCount is shared by all channels. AlmPri lets only the first
                        // alarming channel of a tick advance it, so several alarms do not shorten
                        // the repeat time. The sound plays when the count is 0. Example with
                        // Alm_Interval 5000 and an interval of 1000: the limit is 5, tick 1 plays
                        // and counts to 1, tick 6 counts to 6 and resets to 0, and tick 7 plays
                        // again, so the sound repeats every six ticks.
                        try
                        {
                            // Play the alarm sound once per alarm interval
                            if (Alm_IntCount == 0)
                            {
                                SoundPlayer simpleSound = new SoundPlayer(Environment.CurrentDirectory + "\\" + "warning1.wav");
                                simpleSound.Play();
                            }
                            if (!AlmPri)
                                Alm_IntCount++;
                            if (Alm_IntCount > Alm_Interval / tmrModbus.Interval)
                            {
                                Alm_IntCount = 0;
                            }
                        }
                        catch
                        {
                            // Reached when the wave file cannot be played; the counter update was
                            // skipped, so the count stays 0 and this fallback sounds on every tick
                            // until Play succeeds.
                            System.Media.SystemSounds.Exclamation.Play();
                        }
                        AlmPri = true;

                        // if the flash and set flags differ set the flag
                        if (blnFlash[i] ^ blnSet[i])
                        {
                            blnSet[i] = true;
                        }

                        // if the flags still differ toggle the set flag
                        if (blnFlash[i] ^ blnSet[i])
                        {
                            blnSet[i] = !blnSet[i];
                        }

                        // if only one of the flags is true update to green
                        if (blnFlash[i] ^ blnAlarmStat[i])
                        {

                            PctAlm[i].Image = LEDImage(strGreenLEDPath);
                        }
                    }
                    // if both flag are false update Alarm Indi Led to Off state
                    if (!blnFlash[i] && !blnAlarmStat[i])
                    {
                        PctAlm[i].Image = LEDImage(strOffLEDPath);
                    }

                }
                else
                {
                    // A channel with its socket disabled shows SPARE, moved left to fit the wider
                    // text, and its lamps are not updated.
                    lblReading[i].ForeColor = Color.Green;
                    lblReading[i].Location = new Point(35, 25);
                    lblReading[i].Text = "SPARE";
                }


            }

            // The result is true if any of the 16 channels reports either fail, disabled ones
            // included. Those keep whatever the worker last stored for them. tmrFlash_Tick reads
            // this flag to drive the beep.
            if (!blnEHTFail[0] && !blnDetectorFail[0] && !blnEHTFail[1] && !blnDetectorFail[1] && !blnEHTFail[2] && !blnDetectorFail[2] &&
                !blnEHTFail[3] && !blnDetectorFail[3] && !blnEHTFail[4] && !blnDetectorFail[4] && !blnEHTFail[5] && !blnDetectorFail[5] &&
                !blnEHTFail[6] && !blnDetectorFail[6] && !blnEHTFail[7] && !blnDetectorFail[7] && !blnEHTFail[8] && !blnDetectorFail[8] &&
                !blnEHTFail[9] && !blnDetectorFail[9] && !blnEHTFail[10] && !blnDetectorFail[10] && !blnEHTFail[11] && !blnDetectorFail[11] &&
                !blnEHTFail[12] && !blnDetectorFail[12] && !blnEHTFail[13] && !blnDetectorFail[13] && !blnEHTFail[14] && !blnDetectorFail[14] &&
                !blnEHTFail[15] && !blnDetectorFail[15])
                blnEHT_DET_Fail = false;
            else
                blnEHT_DET_Fail = true;

            // The log line is written before sb is cleared, so a failing write leaves the text in
            // sb and it is carried into the next tick.
            sb.Append("Timer - Exit timer...\n");
            File.AppendAllText(logPath, sb.ToString());

            toolStripStatusLabel1.Text = "Display Refreshed";
            sb.Clear();

        }
        #endregion

        #region writeExcelFiles

        /// <summary>
        /// Makes sure today's workbook exists and leaves its full path in p_strExcelPath for
        /// writeExcel. A new file gets two sheets that share a header row of "Time" plus the 16
        /// location names. RemoveOldFiles runs only on the call that creates a new file.
        /// </summary>
        private void CreateExcel()
        {

            String path;
            string folder = Environment.CurrentDirectory + "\\" + "ExcelData";

            //Checking if the ExcelData folder exists or not and create if not
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            try
            {
                path = "\\" + DateTime.Now.ToString("dd-M-yyyy") + ".xlsx";
            }
            catch (Exception ex)
            {
                sb.Append("DateTime Error: " + ex);
            }

            path = "\\" + DateTime.Now.ToString("dd-M-yyyy") + ".xlsx";
            // Shared with writeExcel, which opens whatever path this sets, so the two must run in
            // this order.
            p_strExcelPath = folder + path;

            if (!File.Exists(p_strExcelPath))
            {
                using (ExcelPackage p = new ExcelPackage())
                {
                    //Set workbook properties title
                    p.Workbook.Properties.Author = "ZENVOVIK";
                    p.Workbook.Properties.Title = "ZENVOVIK Daily Data";
                    p.Workbook.Properties.Subject = "Todays Data";

                    //Date created
                    p.Workbook.Properties.Created = DateTime.Now;

                    //Create new excel Worksheets
                    var ws1 = p.Workbook.Worksheets.Add("Sheet 1");
                    var ws2 = p.Workbook.Worksheets.Add("Sheet 2");

                    //Set sheet tab color
                    ws1.TabColor = ws2.TabColor = Color.Black;

                    //Setting the default row hight
                    ws1.DefaultRowHeight = ws2.DefaultRowHeight = 12;

                    //Set the Excel Row 1 Hight
                    ws1.Row(1).Height = ws2.Row(1).Height = 20;

                    // Set the Header alignment
                    ws1.Row(1).Style.HorizontalAlignment = ws2.Row(1).Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    ws1.Row(1).Style.Font.Bold = ws2.Row(1).Style.Font.Bold = true;

                    // Add Headers to excel worksheet
                    ws1.Cells[1, 1].Value = ws2.Cells[1, 1].Value = "Time";

                    // Column i + 1 gets Location[i - 1]; for example i = 1 writes the first
                    // location into column 2, after the Time column.
                    for (int i = 1; i < 17; i++)
                    {
                        ws1.Cells[1, i + 1].Value = ws2.Cells[1, i + 1].Value = Location[i - 1];
                        ws1.Column(i).AutoFit();
                        ws2.Column(i).AutoFit();
                    }
                    ws1.Column(17).AutoFit();

                    FileInfo excelFile = new FileInfo(p_strExcelPath);
                    // The package is written to disk here; without SaveAs the new workbook would
                    // exist only in memory and writeExcel would fail to open it.
                    p.SaveAs(excelFile);

                    sb.AppendLine("CreateExcel - Excel File Created...");
                }

                // Remove old excel from the folder
                RemoveOldFiles();
            }
        }

        /// <summary>
        /// Appends one row per call to today's workbook: the time plus all 16 readings on Sheet 1,
        /// scaled exactly as the display scales them. Sheet 2 gets a row only for channels whose
        /// alarm state changed since the previous call. CreateExcel runs first, so the first call
        /// of a new day starts a new file.
        /// </summary>
        public void writeExcel()
        {
            ComboBox[] cbo = { txtReadUnit1S1, txtReadUnit1S2, txtReadUnit1S3, txtReadUnit1S4, txtReadUnit1S5, txtReadUnit1S6, txtReadUnit1S7, txtReadUnit1S8,
                                 txtReadUnit2S1, txtReadUnit2S2, txtReadUnit2S3, txtReadUnit2S4, txtReadUnit2S5, txtReadUnit2S6, txtReadUnit2S7, txtReadUnit2S8
                                             };

            CreateExcel();

            // The header row written by CreateExcel means Dimension is set; with only the header
            // present, the next row is 2.
            FileInfo existingFile = new FileInfo(p_strExcelPath);
            using (ExcelPackage package = new ExcelPackage(existingFile))
            {
                //get the first worksheet in the workbook
                ExcelWorksheet worksheet = package.Workbook.Worksheets["Sheet 1"];

                //Pointing to work sheet 2 
                ExcelWorksheet worksheet2 = package.Workbook.Worksheets["Sheet 2"];

                //Determinig the row number to write data in the excel file
                int rowNo = worksheet.Dimension.End.Row + 1;

                //Determinig the row number to write data in the worksheet 2
                int rowNo2 = worksheet2.Dimension.End.Row + 1;

                //Writing Time in excel
                worksheet.Cells[rowNo, 1].Value = DateTime.Now.ToString("HH:mm:s");

                //Writing Readings in excel
                for (int i = 0; i < MainReading.Length; i++)
                {
                    // Uses the same unit rule as the display, so the chart plots what the labels
                    // showed; a channel marked inactive writes 0.
                    if (cbo[i].SelectedIndex < 2)
                        worksheet.Cells[rowNo, i + 2].Value = Math.Round(Convert.ToDecimal(MainReading[i]) * mulFactor[i], 3);
                    else
                        worksheet.Cells[rowNo, i + 2].Value = MainReading[i];

                    //Writing values of each instance where the Alarm status changes
                    if (blnAlarmPrevStat[i] != blnAlarmStat[i])
                    {
                        // Every channel that changes in one call shares rowNo2, so simultaneous
                        // changes land in a single row that has one time cell and an On or Off
                        // entry under each changed location.
                        if (blnAlarmStat[i])
                        {
                            //Writing time of the event occured
                            worksheet2.Cells[rowNo2, 1].Value = DateTime.Now.ToString("HH:mm:s");

                            //Wrriting if the event was that ALarm is ON
                            worksheet2.Cells[rowNo2, i + 2].Value = "On";
                        }
                        else
                        {
                            //Writing time of the event occured
                            worksheet2.Cells[rowNo2, 1].Value = DateTime.Now.ToString("HH:mm:s");

                            //Wrriting if the event was that ALarm is OFF
                            worksheet2.Cells[rowNo2, i + 2].Value = "Off";
                        }

                        // Updated only when a change is logged, so each transition is written
                        // once.
                        blnAlarmPrevStat[i] = blnAlarmStat[i];
                    }

                    // Writing header values for the locations
                    worksheet.Cells[1, i + 2].Value = Location[i];
                }

                // If the save fails, for example while the file is open elsewhere, this call's row
                // is lost and only a log line records it.
                try
                {
                    //Saving the excel file
                    package.Save();
                    sb.AppendLine("writeExcel - Excel File saved ");
                }
                catch
                {
                    sb.AppendLine("Error - Excel File write error ");
                }
            }
        }
        #endregion

        #region Flash
        /// <summary>
        /// Each tick flips blnSet for every channel that is flashing and not marked inactive, and
        /// shows red or off to match, so a lamp completes one blink every two ticks. The
        /// EHT/detector beep below uses the same counting scheme as the alarm sound in
        /// tmrModbus_Tick, counted in tmrFlash ticks.
        /// </summary>
        private void tmrFlash_Tick(object sender, EventArgs e)
        {
            PictureBox[] PctAlm = { pcbAlarm11, pcbAlarm12, pcbAlarm13, pcbAlarm14, pcbAlarm15, pcbAlarm16, pcbAlarm17, pcbAlarm18,
                                 pcbAlarm21, pcbAlarm22, pcbAlarm23, pcbAlarm24, pcbAlarm25, pcbAlarm26, pcbAlarm27, pcbAlarm28};
            for (byte i = 0; i < PctAlm.Length; i++)
            {
                if (inactiveCount[i] < 3)
                {
                    if (blnFlash[i])
                    {
                        blnSet[i] = !blnSet[i];

                        if (blnSet[i])
                        {
                            PctAlm[i].Image = LEDImage(strRedLEDPath);
                            // Logged on every red phase, so a flashing channel adds one line per
                            // two ticks.
                            sb.AppendLine("Alarm - Alarm Generated - " + i);
                        }
                        else
                        {
                            PctAlm[i].Image = LEDImage(strOffLEDPath);
                        }
                    }
                }
            }

            //Checking EHT Fail Detector Fail condition
            if (blnEHT_DET_Fail)
            {
                try
                {
                    // Beeps when the count is 0, then counts up; the count resets after passing
                    // Eht_Det_Interval / tmrFlash.Interval ticks.
                    if (Eht_Det_IntCount == 0)
                    {
                        SoundPlayer SoundEHTDET = new SoundPlayer(Environment.CurrentDirectory + "\\" + "Beep.wav");
                        SoundEHTDET.Play();
                    }
                    Eht_Det_IntCount++;                    
                    if (Eht_Det_IntCount > Eht_Det_Interval / tmrFlash.Interval)
                    {
                        Eht_Det_IntCount = 0;
                    }
                }
                catch
                {
                    // A Play failure skips the increment, so the count stays 0 and the exclamation
                    // sounds on every tick.
                    System.Media.SystemSounds.Exclamation.Play();
                }                
            }
            else
                Eht_Det_IntCount = 0;


        }
        #endregion

        /// <summary>
        /// Clears the tooltips and chart series so a later panel opens empty until Show Chart is
        /// pressed again.
        /// </summary>
        private void btnPnlChartClose_Click(object sender, EventArgs e)
        {
            toolTip1.RemoveAll();
            chart1.Series.Clear();
            pnlChart.Visible = false;
        }

        /// <summary>
        /// Starts tmrRead at 50 ms with its counters zeroed. The button stays disabled and the
        /// cursor busy after this returns; this method does not restore them.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            readInc = 0;
            readTimerFailCount = 0;
            btnRead.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            tmrRead.Enabled = true;
            tmrRead.Interval = 50;
        }

        /// <summary>
        /// Opens a new connection for this one write to the selected panel's unit; SelectedPanel is
        /// 1-based, hence the - 1.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            try
            {
                ModbusClient modbusClient = new ModbusClient(IpMain, PortNo);
                modbusClient.Connect();
                modbusClient.UnitIdentifier = ModId[SelectedPanel - 1];
                // Three holding registers from address 0 receive the alarm value, 0 and the device
                // address, in that order; data[1] is never assigned, so it is written as 0.
                modbusClient.ConnectionTimeout = 1000;

                //Holds data to be written
                int[] data = new int[3];

                // Write data in the textbox to the Modbus server           
                try
                {
                    // to store Alarm Value
                    data[0] = Convert.ToInt16(txtAlamVal.Text);

                    //Writitng device address
                    data[2] = Convert.ToInt16(txtDevAdd.Text);

                    // Write to the modubs server holding register
                    modbusClient.WriteMultipleRegisters(0, data);

                    // Updating Alarm value
                    AlarmValue[SelectedPanel - 1] = Convert.ToInt16(txtAlamVal.Text);
                }
                catch (Exception)
                {
                    sb.AppendLine("Error - Write Error on Write button ");
                    AlarmValue[SelectedPanel - 1] = 0;
                    toolStripStatusLabel1.Text = "Error - Write failed!!";
                }
                // Reached after both success and a caught write error, so the connection is closed
                // either way; if Connect throws, the outer catch runs instead.
                modbusClient.Disconnect();
            }
            catch (Exception)
            {
                sb.AppendLine("Error - Modbus connection error on Write button ");
                toolStripStatusLabel1.Text = "Error - Write failed!!";
            }
        }

        /// <summary>
        /// Writes coil 0 on the selected panel's unit. The button is disabled during the blocking
        /// call, and both catches end normally, so it is re-enabled on every path.
        /// </summary>
        private void btnACK_Click(object sender, EventArgs e)
        {

            btnACK.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                ModbusClient modbusClient = new ModbusClient(IpMain, PortNo);
                modbusClient.Connect();
                modbusClient.UnitIdentifier = ModId[SelectedPanel - 1];
                modbusClient.ConnectionTimeout = 1000;

                //Writting ACK bit
                try
                {
                    // Write to the modubs server coil
                    modbusClient.WriteSingleCoil(0, true);
                }
                catch (Exception)
                {
                    sb.AppendLine("Error - Write Error on ACK button ");
                    MessageBox.Show("Failed to write ACK bit", "Write error!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                modbusClient.Disconnect();
            }
            catch (Exception)
            {
                sb.AppendLine("Error - Modbus connection error on ACK button ");
                MessageBox.Show("Failed to write ACK bit", "Write error!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            btnACK.Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same sequence as the ACK button, but writes coil 1 with a 2000 ms timeout.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            btnReset.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                ModbusClient modbusClient = new ModbusClient(IpMain, PortNo);
                modbusClient.Connect();
                modbusClient.UnitIdentifier = ModId[SelectedPanel - 1];
                modbusClient.ConnectionTimeout = 2000;

                //Writting RESET bit
                try
                {
                    // Write to the modubs server coil
                    modbusClient.WriteSingleCoil(1, true);

                 }
                catch (Exception)
                {
                    sb.AppendLine("Error - Write Error on Reset button ");
                    MessageBox.Show("Failed to write RESET bit", "Write error!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                modbusClient.Disconnect();
            }
            catch (Exception)
            {
                sb.AppendLine("Error - Modbus connection error on Reset button ");
                MessageBox.Show("Failed to write RESET bit", "Write error!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            btnReset.Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Plots one channel's day of readings from Sheet 1 of that day's workbook. Flashing is
        /// paused while loading; the missing-file, read-error and success paths each restart it.
        /// </summary>
        private void btnShowChart_Click(object sender, EventArgs e)
        {
            // stop the flashing while on chart mode
            tmrFlash.Stop();

            #region Chart

            // clear selected date files
            string strdate;
            // Builds the same day-month-year file name that CreateExcel uses, for the picked date
            // or for today.
            if (dateChange)
                strdate = datePicker.Value.ToString("dd-M-yyyy");
            else
                strdate = DateTime.Today.ToString("dd-M-yyyy");

            // Local variables
            exlTime.Clear();
            exlData.Clear();

            //Localvaiable
            Byte[] fileBuffer = null;
            string folder = Environment.CurrentDirectory + "\\" + "ExcelData";
            string path = "\\" + strdate + ".xlsx";

            string excelPath = folder + path;
            int iselPnl;
            Series series1;

            // If selected date does not exits popout the message on selected date
            if (!File.Exists(excelPath))
            {
                MessageBox.Show("File does not exits on selected date:" + strdate);
                tmrFlash.Start();
            }
            else
            {
                // Selected panel encremented becasue panel number stats widh 1 but its location in the spreadsheet starts with 2
                iselPnl = SelectedPanel + 1;

                // Excel read
                try
                {
                    // The whole file is read into memory first, so EPPlus works on a copy and the
                    // file is released straight after this read.
                    fileBuffer = File.ReadAllBytes(excelPath);
                }
                catch
                {
                    MessageBox.Show("The action cant be completed beacuse the file is open in another program", "File read error!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tmrFlash.Start();
                    return;
                }
                using (MemoryStream memoryStream = new MemoryStream(fileBuffer))
                {
                    using (var package = new ExcelPackage(memoryStream))
                    {

                        // Only Sheet 1 holds the readings; Sheet 2 holds the alarm changes.
                        var worksheet = package.Workbook.Worksheets["Sheet 1"];
                        // Row 1 supplies "Time" and the location name, so exlData[0] becomes the
                        // chart title and series name, and the data start at index 1.
                        for (int rw = worksheet.Dimension.Start.Row; rw <= worksheet.Dimension.End.Row; rw++)
                        {
                            try
                            {
                                if (worksheet.Cells[rw, 1].Value != null)
                                    exlTime.Add(worksheet.Cells[rw, 1].Value.ToString());
                                // Example: panel 3 reads column 4, the column writeExcel fills
                                // with MainReading[2].
                                if (worksheet.Cells[rw, iselPnl].Value != null)
                                    exlData.Add(worksheet.Cells[rw, iselPnl].Value.ToString());
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString());
                            }
                        }
                    }
                }

                chart1.Series.Clear();
                chart1.Titles.Clear();

                chart1.Titles.Add(exlData[0]);

                // To draw chart
                series1 = new Series
                {

                    Name = exlData[0],
                    Color = Color.Green,
                    IsVisibleInLegend = false,
                    IsXValueIndexed = true,
                    MarkerStyle = MarkerStyle.Circle,
                    ChartType = SeriesChartType.Line

                };
                (chart1.ChartAreas[0]).RecalculateAxesScale();
                chart1.Series.Add(series1);


                // skipping initial row for header
                for (int j = 1; j < exlTime.Count; j++)
                {

                    // The loop starts at 1, so point j - 1 corresponds to row j + 1 of the sheet.
                    series1.Points.AddXY(exlTime[j], exlData[j]);
                    if (txtAlamVal.Text != "")
                    {
                        try
                        {
                            // Points above the alarm value in the text box turn dark red; text
                            // that is not a number is skipped without marking.
                            if (Convert.ToDecimal(exlData[j]) > Convert.ToDecimal(txtAlamVal.Text))
                                series1.Points[j - 1].Color = Color.DarkRed;
                        }
                        catch { }
                    }
                }

                tmrFlash.Start();
            }
            #endregion
        }
        #region backgroudFunction
        /// <summary>
        /// Runs on the worker thread and writes the same arrays the UI timers read. For each
        /// enabled channel it opens a new connection, reads the input registers, waits 500 ms, and
        /// then reads the status bits. That wait means a pass over all 16 enabled channels takes at
        /// least 8 seconds.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // To indicate background worker is running
            blnBackWork = true;

            int[] readInputRegister;
            bool[] readDiscreteRegister;

            for (byte i = 0; i < 16; i++)
            {
                // Check is usr is enabled
                if (blnUsarEnble[i])
                {
                    // Checking if modbus is active
                    try
                    {
                        modbusClient = new ModbusClient(IpMain, PortNo);
                        modbusClient.Connect();
                        // Unit 1 is only a placeholder for the connect; the real unit id ModId[i]
                        // is set below, before any read.
                        modbusClient.UnitIdentifier = 1;
                        modbusClient.ConnectionTimeout = 10000;
                        blnETH_CONN = true;

                    }
                    catch
                    {
                        blnBackWork = false;
                        blnETH_CONN = false;
                        sb.AppendLine("Error - Modbus connection error in background task ");
                    }

                    // Check the Eth connection is active
                    if (blnETH_CONN)
                    {
                        modbusClient.UnitIdentifier = ModId[i];
                        try
                        {
                            //Read from the input register          
                            try
                            {
                                // Two registers are read from address 0, but only the first is
                                // used as the reading.
                                readInputRegister = modbusClient.ReadInputRegisters(0, 2);

                                // Update main reading
                                MainReading[i] = readInputRegister[0];


                                readInputRegister[0] = 0;

                                // Addes 500ms daly on the backgroud worker thread to get the latest discrete values 
                                Thread.Sleep(500);

                                //Read from the discrete input which contains the flash status and detector, EHT fails
                                readDiscreteRegister = modbusClient.ReadDiscreteInputs(0, 4);

                                //Updating Alarm lamp status and the flash stat
                                blnAlarmStat[i] = readDiscreteRegister[0];
                                blnFlash[i] = readDiscreteRegister[1];
                                blnDetectorFail[i] = readDiscreteRegister[2];
                                blnEHTFail[i] = readDiscreteRegister[3];
                                // Raises the fresh-data flag that tmrModbus_Tick consumes and
                                // clears, and resets the miss count.
                                blnEnble[i] = true;
                                inactiveCount[i] = 0;
                            }
                            catch (Exception)
                            {
                                // Zeroes the reading and counts a miss, clamped at 3 as the
                                // display timer clamps it.
                                MainReading[i] = 0;
                                blnEnble[i] = false;
                                inactiveCount[i]++;
                                if (inactiveCount[i] > 2)
                                    inactiveCount[i] = 3;

                                sb.AppendLine(DateTime.Now.ToString("HH:mm:s") + "- Error - Read failed in background task: " + i.ToString());
                            }

                        }
                        finally
                        {

                        }
                    }
                    else
                        blnEnble[i] = false;

                    modbusClient.Disconnect();
                }
            }

            // to indicate back ground worker is done
            blnBackWork = false;
        }
        #endregion

        

        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            // Check selected chart element
            HitTestResult result = chart1.HitTest(e.X, e.Y);
        }

        /// <summary>
        /// Shows the point's time label and value 15 px above the cursor. Existing tooltips are
        /// removed first, so only one shows at a time.
        /// </summary>
        private void chart1_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            HitTestResult result = chart1.HitTest(e.X, e.Y);

            toolTip1.RemoveAll();

            if (result.PointIndex >= 0)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    toolTip1.RemoveAll();

                    // Find the mouse location
                    HitTestResult[] results = chart1.HitTest(e.X, e.Y, false, ChartElementType.DataPoint);

                    foreach (HitTestResult result1 in results)
                    {
                        if (result1.ChartElementType == ChartElementType.DataPoint)
                        {
                            // Get selected data point
                            DataPoint point = result1.Object as DataPoint;

                            if (point != null)
                            {
                                //callout pop on mouse move  
                                toolTip1.Show(point.AxisLabel + " , " + point.YValues[0], chart1, e.X, e.Y - 15);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Show chart Panel    
        /// </summary>
        /// <param name="SelectedPanel"></param>
        private void ShowChartPnl(int SelectedPanel)
        {
            //Numeric update
            NumericUpDown[] nmrMod = { nmrModDev1S1, nmrModDev1S2, nmrModDev1S3, nmrModDev1S4, nmrModDev1S5, nmrModDev1S6, nmrModDev1S7, nmrModDev1S8,
                                       nmrModDev2S1, nmrModDev2S2, nmrModDev2S3, nmrModDev2S4, nmrModDev2S5, nmrModDev2S6, nmrModDev2S7, nmrModDev2S8,
                                     };
            ComboBox[] cbo = { txtReadUnit1S1, txtReadUnit1S2, txtReadUnit1S3, txtReadUnit1S4, txtReadUnit1S5, txtReadUnit1S6, txtReadUnit1S7, txtReadUnit1S8,
                                 txtReadUnit2S1, txtReadUnit2S2, txtReadUnit2S3, txtReadUnit2S4, txtReadUnit2S5, txtReadUnit2S6, txtReadUnit2S7, txtReadUnit2S8
                             };

            // PictureBox
            PictureBox[] PctHT = { pcbEHT11, pcbEHT12, pcbEHT13, pcbEHT14, pcbEHT15, pcbEHT16, pcbEHT17, pcbEHT18,
                                 pcbEHT21, pcbEHT22, pcbEHT23, pcbEHT24, pcbEHT25, pcbEHT26, pcbEHT27, pcbEHT28};
            PictureBox[] PctDet = { pcbDetc11, pcbDetc12, pcbDetc13, pcbDetc14, pcbDetc15, pcbDetc16, pcbDetc17, pcbDetc18,
                                 pcbDetc21, pcbDetc22, pcbDetc23, pcbDetc24, pcbDetc25, pcbDetc26, pcbDetc27, pcbDetc28};


            // selcted panel decremented becasue panel number starts from 1 but its index starts frm zero
            int pnl = SelectedPanel - 1;
            // Copies the panel's current EHT and detector lamps from the main grid; tmrModbus_Tick
            // keeps them current while this panel is selected.
            pctEHT_Fail.Image = PctHT[pnl].Image;
            pctDET_Fail.Image = PctDet[pnl].Image;

            if (blnFlash[pnl])
                pcbAlmCond.Image = LEDImage(strRedLEDPath);
            else
                pcbAlmCond.Image = LEDImage(strOffLEDPath);

            if (blnAlarmStat[pnl])
                pcbAlarmState.Image = LEDImage(strRedLEDPath);
            else
                pcbAlarmState.Image = LEDImage(strOffLEDPath);


            // The detail fields come from the panel's settings: the device address from its
            // numeric box, plus the stored alarm value, EthVol, Range and the unit text.
            txtDevAdd.Text = Convert.ToString(nmrMod[pnl].Value);
            txtAlamVal.Text = Convert.ToString(AlarmValue[pnl]);
            txtEhtVolt.Text = Convert.ToString(EthVol[pnl]);
            txtRange.Text = Convert.ToString(Range[pnl]);
            lblUnit.Text = cbo[pnl].Text;

            // Any chart from another panel is removed, so an old plot is never shown under this
            // panel's details.
            chart1.Series.Clear();
            chart1.Titles.Clear();

            pnlChart.Visible = true;
        }

        /// <summary>
        /// SelectedPanel is set before the panel opens, because the modbus timer mirrors the panel
        /// and the Write, ACK, Reset and chart actions target the unit it names.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            SelectedPanel = 1;
            ShowChartPnl(1);
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            SelectedPanel = 2;
            ShowChartPnl(2);
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            SelectedPanel = 3;
            ShowChartPnl(3);
        }

        private void btn4_Click(object sender, EventArgs e)
        {
            SelectedPanel = 4;
            ShowChartPnl(4);
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            SelectedPanel = 5;
            ShowChartPnl(5);
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            SelectedPanel = 6;
            ShowChartPnl(6);
        }

        private void btn7_Click(object sender, EventArgs e)
        {
            SelectedPanel = 7;
            ShowChartPnl(7);
        }

        private void btn8_Click(object sender, EventArgs e)
        {
            SelectedPanel = 8;
            ShowChartPnl(8);
        }

        private void btn9_Click(object sender, EventArgs e)
        {
            SelectedPanel = 9;
            ShowChartPnl(9);
        }

        private void btn10_Click(object sender, EventArgs e)
        {
            SelectedPanel = 10;
            ShowChartPnl(10);
        }
    }
}
