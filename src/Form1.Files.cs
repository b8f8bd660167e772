/*
 * Handles this form's button, menu and timer events. The panel buttons record which unit is active
 * and show its chart. Export copies one day's Excel workbook to a folder the user picks. Modbus
 * reads fetch settings and a voltage value for the selected unit. SelectedPanel is shared state:
 * the read handlers index ModId, AlarmValue, Range and EthVol with SelectedPanel - 1. The
 * retention menu items set delete_file_in_days, which RemoveOldFiles adds to today's date to
 * choose the Excel file to delete. The read timer steps through readInc, and read errors are
 * appended to sb and shown in the status label instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EasyModbus;
using OfficeOpenXml;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using Newtonsoft.Json.Linq;

namespace ZENVOVIK
{
    public partial class Form1 : Form
    {
        #region ZENVOVIK
        /// <summary>
        /// Each panel button stores its number before calling ShowChartPnl, so later Modbus reads
        /// use ModId[SelectedPanel - 1]; button 11 therefore addresses index 10.
        /// </summary>
        private void btn11_Click(object sender, EventArgs e)
        {
            SelectedPanel = 11;
            ShowChartPnl(11);
        }

        private void btn12_Click(object sender, EventArgs e)
        {
            SelectedPanel = 12;
            ShowChartPnl(12);
        }

        private void btn13_Click(object sender, EventArgs e)
        {
            SelectedPanel = 13;
            ShowChartPnl(13);
        }

        private void btn14_Click(object sender, EventArgs e)
        {
            SelectedPanel = 14;
            ShowChartPnl(14);
        }
        private void btn15_Click(object sender, EventArgs e)
        {
            SelectedPanel = 15;
            ShowChartPnl(15);
        }

        private void btn16_Click(object sender, EventArgs e)
        {
            SelectedPanel = 16;
            ShowChartPnl(16);
        }

        #endregion
        private void datePicker_ValueChanged(object sender, EventArgs e)
        {
            // Only raises the dateChange flag; the picked date itself is not read here.
            dateChange = true;
        }

        #region Export
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Toggles the export panel, so the same menu item both opens and closes it.
            if (pnlExport.Visible)
                pnlExport.Visible = false;
            else
                pnlExport.Visible = true;
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btnExpFileOk_Click(object sender, EventArgs e)
        {
            // Workbooks are looked up under the working directory's ExcelData folder as
            // day-month-year.xlsx with an unpadded month, so the 5th of March gives 05-3- followed
            // by the four-digit year; only files named with exactly this pattern are found.
            string path = Environment.CurrentDirectory + "\\ExcelData";
            string pickedDate = dateTimePicker1.Value.ToString("dd-M-yyyy");
            string filename = "\\" + pickedDate + ".xlsx";
            string sourcefullPath = path + filename;
            // Stops before the folder dialog opens when no workbook exists for the picked day.
            if (!File.Exists(sourcefullPath))
            {
                MessageBox.Show("No Data files available on selected date: " + pickedDate);
                return;
            }
            else
            {
                // The dialog starts at the user's desktop; cancelling shows a warning and returns
                // without copying anything.
                string newFolderPathAndName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                folderBrowserDialog1.SelectedPath = newFolderPathAndName;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    newFolderPathAndName = folderBrowserDialog1.SelectedPath;
                    string[] exeFiles = Directory.GetFiles(newFolderPathAndName);
                    MessageBox.Show(newFolderPathAndName, "Selected Path",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("File not Save by user!!", "Alert",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Warning);
                    return;
                }
                // The copy keeps the source file name, and copying happens only when the target is
                // absent, so an existing export is never overwritten; the export panel closes only
                // after a copy.
                string targetPath = newFolderPathAndName + filename;
                if (!File.Exists(targetPath))
                {
                    System.IO.File.Copy(sourcefullPath, targetPath);
                    pnlExport.Visible = false;
                }
                else
                {
                    MessageBox.Show(pickedDate + ".xlsx File already exist ", "Error",
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }

        }
        #endregion
        /// <summary>
        /// Joins two bytes most significant first: 0x12 and 0x34 give 18 * 256 + 52 = 4660
        /// (0x1234); the largest result, 255 * 256 + 255 = 65535, still fits a UInt16.
        /// </summary>
        public UInt16 Sub_BytesToUInt16(byte lbMSB, byte lbLSB)
        {
            return (UInt16)(lbMSB * 256 + lbLSB);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pnlAbt.Visible = true;
        }

        private void btnAboutClose_Click(object sender, EventArgs e)
        {
            pnlAbt.Visible = false;
        }

        /// <summary>
        /// Opens a fresh connection for each click and reads one input register at address 1 for
        /// the selected unit. A failed read is logged, but the client is still disconnected; a
        /// connection failure is caught by the outer handler, which also updates the status label.
        /// </summary>
        private void btnEHTRead_Click(object sender, EventArgs e)
        {
            try
            {
                ModbusClient modbusClient = new ModbusClient(IpMain, PortNo);
                modbusClient.Connect();
                modbusClient.UnitIdentifier = ModId[SelectedPanel - 1];
                modbusClient.ConnectionTimeout = 5000;
                try
                {
                    ModbusReadInputValue = modbusClient.ReadInputRegisters(1, 1);
                    txtEhtVolt.Text = ModbusReadInputValue[0].ToString();
                }
                catch (Exception ex)
                {
                    sb.AppendLine("Error - Read Error on Read button:" + ex);
                }
                modbusClient.Disconnect();
            }
            catch (Exception ex)
            {
                sb.AppendLine("Error - Modbus connection error on Read button:" + ex);
                toolStripStatusLabel1.Text = "Error - Read failed!!";
            }
        }

        /// <summary>
        /// Deletes two files by date: the log from exactly seven days ago, then the workbook dated
        /// delete_file_in_days from today. Only the one file for each computed day is targeted.
        /// </summary>
        private void RemoveOldFiles()
        {
            string path = Environment.CurrentDirectory + "\\log";
            string TodayDate = DateTime.Now.ToString("dd-M-yyyy");
            // Formatting and parsing today's date drops the time of day, so both cut-off dates
            // fall at midnight.
            DateTime compareDate = DateTime.ParseExact(TodayDate, "dd-M-yyyy", CultureInfo.InvariantCulture);
            DateTime day7date = compareDate.AddDays(-7);
            string filename = "\\" + day7date.ToString("dd-M-yyyy") + ".log";
            string fullPath = path + filename;
            if (DateTime.Now > day7date)
            {
                try
                {
                    // File.Delete raises no error for a missing file, so the status message
                    // appears whether or not a file was there.
                    File.Delete(fullPath);
                    toolStripStatusLabel1.Text = "Delete: 7 Days old Log File Deleted";
                    sb.AppendLine("Delete: 7 Days old Log File Deleted");
                }
                catch (Exception ex)
                {
                    toolStripStatusLabel1.Text = "Error: Log Delete error";
                    sb.AppendLine("Error: Log Delete error," + ex);
                }
            }
            path = Environment.CurrentDirectory + "\\ExcelData";
            // delete_file_in_days holds a negative count set by the retention menu, so AddDays
            // moves backwards; with -90 the workbook from 90 days before today is removed.
            day7date = compareDate.AddDays(delete_file_in_days);
            filename = "\\" + day7date.ToString("dd-M-yyyy") + ".xlsx";
            string excelPath = path + filename;
            if (DateTime.Now > day7date)
            {
                try
                {
                    File.Delete(excelPath);
                    toolStripStatusLabel1.Text = "Delete: 30 Days old Excel File Deleted";
                    sb.AppendLine("Delete: 30 Days old Excel File Deleted");
                }
                catch (Exception ex)
                {
                    toolStripStatusLabel1.Text = "Error: Excel Delete error";
                    sb.AppendLine("Error: Excel Delete error," + ex);
                }
            }
        }

        /// <summary>
        /// Each retention handler sets its day count only when its own item is checked after the
        /// click, then unchecks the others so at most one stays checked. Unchecking an item leaves
        /// delete_file_in_days at its previous value. The items map to 30, 90, 180, 365, 720 and
        /// 1080 days.
        /// </summary>
        private void oneMonth_Click(object sender, EventArgs e)
        {
            if (oneMonth.Checked == true)
            {
                delete_file_in_days = -30;
            }
            threeMonth.Checked = false;
            sixMonth.Checked = false;
            twelveMonth.Checked = false;
            twenty4Month.Checked = false;
            thirty6Month.Checked = false;
        }

        private void threeMonth_Click(object sender, EventArgs e)
        {
            if (threeMonth.Checked == true)
            {
                delete_file_in_days = -90;
            }
            oneMonth.Checked = false;
            sixMonth.Checked = false;
            twelveMonth.Checked = false;
            twenty4Month.Checked = false;
            thirty6Month.Checked = false;
        }

        private void sixMonth_Click(object sender, EventArgs e)
        {
            if (sixMonth.Checked == true)
            {
                delete_file_in_days = -180;
            }
            thirty6Month.Checked = false;
            oneMonth.Checked = false;
            threeMonth.Checked = false;
            twelveMonth.Checked = false;
            twenty4Month.Checked = false;
            thirty6Month.Checked = false;
        }

        private void twelveMonth_Click(object sender, EventArgs e)
        {
            if (twelveMonth.Checked)
            {
                delete_file_in_days = -365;
            }
            oneMonth.Checked = false;
            threeMonth.Checked = false;
            sixMonth.Checked = false;
            twenty4Month.Checked = false;
            thirty6Month.Checked = false;
        }

        private void twenty4Month_Click(object sender, EventArgs e)
        {
            if (twenty4Month.Checked)
            {
                delete_file_in_days = -720;
            }
            oneMonth.Checked = false;
            threeMonth.Checked = false;
            sixMonth.Checked = false;
            twelveMonth.Checked = false;
            thirty6Month.Checked = false;
        }

        private void thirty6Month_Click(object sender, EventArgs e)
        {
            if (thirty6Month.Checked == true)
            {
                delete_file_in_days = -1080;
            }
            oneMonth.Checked = false;
            threeMonth.Checked = false;
            sixMonth.Checked = false;
            twelveMonth.Checked = false;
            twenty4Month.Checked = false;
        }


        /// <summary>
        /// Opens the link through the system's default handler.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
                Process.Start("https://www.evsania.example");
               
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick writes the current data through writeExcel.
            writeExcel();
        }

        /// <summary>
        /// Reads a unit's settings in two ticks chosen by readInc. Step 0 reads holding registers 0
        /// to 2 (alarm value, range, device address) and keeps alarm and range for the selected
        /// panel. Step 1 reads input register 1 into EthVol and ends the sequence. readInc only
        /// advances after a successful step, so a failed step is retried on the next tick.
        /// </summary>
        private void tmrRead_Tick(object sender, EventArgs e)
        {
            // Counted before the attempt, so every tick counts, whether it succeeds or not.
            readTimerFailCount++;
            try
            {
                ModbusClient modbusClient = new ModbusClient(IpMain, PortNo);
                modbusClient.Connect();
                modbusClient.UnitIdentifier = ModId[SelectedPanel - 1];
                modbusClient.ConnectionTimeout = 5000;
                try
                {
                    switch (readInc)
                    {
                        case 0:
                            ModbusReadHoldValue = modbusClient.ReadHoldingRegisters(0, 3);
                            txtAlamVal.Text = ModbusReadHoldValue[0].ToString();
                            txtRange.Text = ModbusReadHoldValue[1].ToString();
                            txtDevAdd.Text = ModbusReadHoldValue[2].ToString();
                            // The text boxes are parsed back as Int16. A register value above
                            // 32767 makes Convert.ToInt16 throw OverflowException, which the catch
                            // below logs as a read error.
                            AlarmValue[SelectedPanel - 1] = Convert.ToInt16(txtAlamVal.Text);
                            Range[SelectedPanel - 1] = Convert.ToInt16(txtRange.Text);
                            readInc++;
                            break;
                        case 1:
                            ModbusReadInputValue = modbusClient.ReadInputRegisters(1, 1);
                            txtEhtVolt.Text = ModbusReadInputValue[0].ToString();
                            EthVol[SelectedPanel - 1] = Convert.ToInt16(txtEhtVolt.Text);
                            readInc++;
                            // Finishing step 1 stops the timer and restores the Read button and
                            // cursor, just as the give-up branch below does.
                            tmrRead.Enabled = false;
                            btnRead.Enabled = true;
                            this.Cursor = Cursors.Default;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    sb.AppendLine("Error - Read Error on Read button:" + ex);
                    toolStripStatusLabel1.Text = "Error - Read failed!!";
                }
                modbusClient.Disconnect();
            }
            catch (Exception ex)
            {
                sb.AppendLine("Error - Modbus connection error on Read button:" + ex);
                toolStripStatusLabel1.Text = "Error - Read failed!!";
            }
            // Once readTimerFailCount passes 4, on the fifth tick it has counted, the timer stops
            // even if the sequence has not finished, so the button is not left disabled.
            if (readTimerFailCount > 4)
            {
                tmrRead.Enabled = false;
                btnRead.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            // After the first tick, every later tick comes 8000 ms (8 seconds) after the one
            // before, which gives the device time between reads.
            tmrRead.Interval = 8000;
        }

        /// <summary>
        /// Disposes the designer's component container, when it exists, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        }
    }
