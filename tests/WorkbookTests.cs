using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using Xunit;

namespace ZENVOVIK.Tests
{
    /// <summary>
    /// The day's workbook: logging and charting.
    /// </summary>
    public class WorkbookTests : FormTest
    {
        private static string Today
        {
            get { return DateTime.Now.ToString("dd-M-yyyy"); }
        }

        /// <summary>
        /// One row of the workbook, as tmrExcelWrite writes it, with unit 1 reading and alarming
        /// as given.
        /// </summary>
        private void LogRow(int reading, bool alarm)
        {
            Form.Get<int[]>("MainReading")[0] = reading;
            Form.Get<bool[]>("blnAlarmStat")[0] = alarm;
            Form.Call("timer1_Tick", null, EventArgs.Empty);
        }

        private ExcelWorksheet Sheet(ExcelPackage package, string name)
        {
            return package.Workbook.Worksheets[name];
        }

        [Fact]
        public void AlarmChangesLandOnConsecutiveRowsOfSheet2()
        {
            SetUpUnit1();
            LogRow(100, true);
            LogRow(100, true);
            LogRow(50, false);
            using (ExcelPackage package = new ExcelPackage(new FileInfo(Path.Combine(Folder, "ExcelData", Today + ".xlsx"))))
            {
                ExcelWorksheet alarms = Sheet(package, "Sheet 2");
                Assert.Equal("On", alarms.Cells[2, 2].Value);
                Assert.Equal("Off", alarms.Cells[3, 2].Value);
                Assert.Equal(3, alarms.Dimension.End.Row);
            }
        }

        [Fact]
        public void TheChartShowsOnePointPerReadingRowWithThoseAboveTheAlarmValueInDarkRed()
        {
            SetUpUnit1();
            LogRow(100, true);
            LogRow(300, false);
            LogRow(200, true);
            Form.Click("btn1");
            Form.Get<TextBox>("txtAlamVal").Text = "250";
            Form.Click("btnShowChart");

            Chart chart = Form.Get<Chart>("chart1");
            Assert.Equal("Location", chart.Titles[0].Text);
            DataPointCollection points = chart.Series[0].Points;
            Assert.Equal(new[] { 100.0, 300.0, 200.0 }, points.Select(p => p.YValues[0]));
            Assert.Equal(new[] { false, true, false }, points.Select(p => p.Color == System.Drawing.Color.DarkRed));
            Assert.Empty(Dialogs);
        }

        [Fact]
        public void ADateWithoutWorkbookIsReportedAndLeavesFlashingOn()
        {
            SetUpUnit1();
            Form.Get<Timer>("tmrFlash").Enabled = true;
            Form.Click("btn1");
            Form.Get<DateTimePicker>("datePicker").Value = DateTime.Today.AddDays(-400);
            Form.Click("btnShowChart");
            Assert.Single(Dialogs);
            Assert.True(Form.Get<Timer>("tmrFlash").Enabled);
        }

        /// <summary>
        /// Channels shown, scanning left to the test, and unit 1 set up as µR/Hr at factor 1.
        /// </summary>
        private void SetUpUnit1()
        {
            Connect();
            Form.Get<Timer>("tmrModbus").Enabled = false;
            SetUpSlot(1);
        }
    }
}
