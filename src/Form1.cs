/*
 * Declares the fields of the application's main WinForms window; no methods are shown. It holds
 * public static settings that other classes can read through Form1 without an instance, along with
 * counters, interval values and flags. It also holds a ModbusClient with two register buffers and
 * the controls for two groups of eight slots. Slot controls are named with a group digit (1 or 2),
 * then S, then a slot digit (1 to 8), so txtTag2S3 is the tag box of group 2, slot 3. Fields with
 * inline values start with those values. Every other field starts at its type default (null, 0 or
 * false) until it is assigned.
 */
using ZENVOVIK.App_Code;
using EasyModbus;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZENVOVIK
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// IpMain and PortNo are static, so one value is shared by every Form1 instance and is
        /// reachable as Form1.IpMain from other classes; they start as null and 0 until something
        /// assigns them.
        /// </summary>
        public static string IpMain;
        public static int PortNo;

        #region variables
        /// <summary>
        /// An unsigned counter starting at 0; in C#'s default unchecked context, incrementing it
        /// past uint.MaxValue (4,294,967,295) wraps it back to 0 rather than throwing.
        /// </summary>
        private uint UDP_recvCount = 0;

        /// <summary>
        /// The M suffix is required because 15.0 alone is a double literal, which C# will not
        /// convert implicitly to decimal; decimal is also the type of NumericUpDown.Value, so
        /// nmrAlmInterval.Value can be assigned here without a cast.
        /// </summary>
        private decimal Alm_Interval = 15.0M;    //alarm interval
        /// <summary>
        /// Same decimal typing as Alm_Interval, which keeps it directly assignable to and from
        /// nmrEHTInterval.Value.
        /// </summary>
        private decimal Eht_Det_Interval = 10.0M;   //eht and det interval
        /// <summary>
        /// The counts are uint while the intervals are decimal; uint converts implicitly to
        /// decimal, so a comparison such as Alm_IntCount &gt;= Alm_Interval compiles, and with a
        /// count of 15 it is true against 15.0M.
        /// </summary>
        private uint Alm_IntCount = 0;      //alarm count
        private uint Eht_Det_IntCount = 0;  //eht and det count
        /// <summary>
        /// As a const, 10005 is inlined wherever it is used and cannot change at run time, unlike
        /// the static PortNo field and the nmrPortNo control, which hold a separate value.
        /// </summary>
        private const int PORT_NUMBER = 10005;

        private bool blnBackWork = false;   //Repeat recording in Excel file every minute
        private bool blnETH_CONN = false;                  //UDP communication

        /// <summary>
        /// Public static paths that stay null until assigned; concatenating a null string yields
        /// just the other operand, but System.IO.Path.Combine throws ArgumentNullException on a
        /// null argument.
        /// </summary>
        public static string p_strExcelPath;
        public static string p_strAlarmPath;

        private bool blnEHT_DET_Fail = false;              //EHT and DET fail

        /// <summary>
        /// Three static image paths, named for red, green and off; they are null until assigned,
        /// and a PictureBox given a null ImageLocation shows no image.
        /// </summary>
        public static string strRedLEDPath;
        public static string strGreenLEDPath;
        public static string strOffLEDPath;

        /// <summary>
        /// Both flags start false and are private, so only Form1 itself can change them.
        /// </summary>
        private bool closeForcefully = false;
        private bool dateChange = false;
        private IPAddress IP;
        /// <summary>
        /// Created with the form, so the licence check can log to it. Form1_Load starts a new one
        /// once the check has passed.
        /// </summary>
        private StringBuilder sb = new StringBuilder();
        #endregion
        /// <summary>
        /// Static and 0 until set; the deleteFIlemenu items further down are the only controls
        /// whose names refer to month spans.
        /// </summary>
        public static int delete_file_in_days;
        /// <summary>
        /// Null until an instance is created, so any member access before then throws
        /// NullReferenceException.
        /// </summary>
        private UDP_Reading __UDP_Reading;

        // Modbus Memory Mapping
        private ModbusClient modbusClient;
        /// <summary>
        /// EasyModbus's ModbusClient returns register reads as int[], the type of both buffers;
        /// each buffer is null until the first read result is stored in it, and its length is
        /// whatever that read returned.
        /// </summary>
        int[] ModbusReadHoldValue;
        int[] ModbusReadInputValue;

        /// <summary>
        /// Group 1 controls are declared after pnlEPT and group 2 controls after pnlDC.
        /// </summary>
        private Panel pnlEPT;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Each pnlXSetN settings panel is declared with a tag TextBox, a location TextBox, an
        /// enable CheckBox and a close Button, and in most slots a read-unit ComboBox; the slot's
        /// make, multiplication-factor and Modbus-device controls are declared separately further
        /// down.
        /// </summary>
        private Panel pnl1Set1;
        private Label label122;
        private Label label121;
        private TextBox txtLoc1S1;
        private Label label120;
        private TextBox txtTag1S1;
        private Label label119;
        private Label label123;
        private CheckBox chkEnable1S1;
        private Button btn1Close1;
        private Panel pnl1Set4;
        private Label label10;
        private CheckBox chkEnable1S4;
        private Button btn1Close4;
        private Label label11;
        /// <summary>
        /// Despite the txt prefix, every txtReadUnit field is a ComboBox; its Text property also
        /// returns typed-in values, while SelectedItem stays null when nothing from the list is
        /// chosen.
        /// </summary>
        private ComboBox txtReadUnit1S4;
        private Label label12;
        private TextBox txtLoc1S4;
        private Label label13;
        private TextBox txtTag1S4;
        private Label label14;
        private Panel pnl1Set8;
        private Label label17;
        private CheckBox chkEnable1S8;
        private Button btn1Close8;
        private Label label18;
        private ComboBox txtReadUnit1S8;
        private Label label19;
        private TextBox txtLoc1S8;
        private Label label20;
        private TextBox txtTag1S8;
        private Label label21;
        private Panel pnl1Set6;
        private Label label31;
        private CheckBox chkEnable1S6;
        private Button btn1Close6;
        private Label label32;
        private ComboBox txtReadUnit1S6;
        private Label label33;
        private TextBox txtLoc1S6;
        private Label label34;
        private TextBox txtTag1S6;
        private Label label35;
        private Panel pnl1Set7;
        private Label label51;
        private CheckBox chkEnable1S7;
        private Button btn1Close7;
        private Label label154;
        private ComboBox txtReadUnit1S7;
        private Label label155;
        private TextBox txtLoc1S7;
        private Label label156;
        private TextBox txtTag1S7;
        private Label label157;
        private Panel pnl1Set5;
        private Label label44;
        private CheckBox chkEnable1S5;
        private Button btn1Close5;
        private Label label73;
        private ComboBox txtReadUnit1S5;
        private Label label75;
        private TextBox txtLoc1S5;
        private Label label144;
        private TextBox txtTag1S5;
        private Label label145;
        private Panel pnl1Set2;
        private Label label131;
        private CheckBox chkEnable1S2;
        private Button btn1Close2;
        private Label label132;
        private ComboBox txtReadUnit1S2;
        private Label label133;
        private TextBox txtLoc1S2;
        private Label label134;
        private TextBox txtTag1S2;
        private Label label135;
        /// <summary>
        /// From here the group 2 controls repeat the group 1 layout, with 2 in place of 1 in each
        /// name.
        /// </summary>
        private Panel pnlDC;
        private Panel pnl2Set1;
        private Label label3;
        private CheckBox chkEnable2S1;
        private Button btn2Close1;
        private Label label4;
        private ComboBox txtReadUnit2S1;
        private Label label6;
        private TextBox txtLoc2S1;
        private Label label7;
        private TextBox txtTag2S1;
        private Label label9;
        /// <summary>
        /// Each pnlXmainN display panel is declared with labels for unit, reading, location, tag
        /// and status plus a set Button; for group 2 the three status PictureBoxes per slot are
        /// declared later.
        /// </summary>
        private Panel pnl2main4;
        private Panel pnl2Set4;
        private Label label15;
        private CheckBox chkEnable2S4;
        private Button btn2Close4;
        private Label label16;
        private ComboBox txtReadUnit2S4;
        private Label label22;
        private TextBox txtLoc2S4;
        private Label label23;
        private TextBox txtTag2S4;
        private Label label24;
        private Label lblUnit2S4;
        private Label lblReading2S4;
        private Label lblLoc2S4;
        private Label lblTag2S4;
        private Button btn2Set4;
        private Label lblStatus2S4;
        private Panel pnl2main8;
        private Panel pnl2Set8;
        private Label label46;
        private CheckBox chkEnable2S8;
        private Button btn2Close8;
        private Label label47;
        private ComboBox txtReadUnit2S8;
        private Label label56;
        private TextBox txtLoc2S8;
        private Label label57;
        private TextBox txtTag2S8;
        private Label label58;
        private Label lblUnit2S8;
        private Label lblReading2S8;
        private Label lblLoc2S8;
        private Label lblTag2S8;
        private Button btn2Set8;
        private Label lblStatus2S8;
        private Panel pnl2main3;
        private Panel pnl2Set3;
        private Label label67;
        private CheckBox chkEnable2S3;
        private Button btn2Close3;
        private Label label68;
        private ComboBox txtReadUnit2S3;
        private Label label69;
        private TextBox txtLoc2S3;
        private Label label70;
        private TextBox txtTag2S3;
        private Label label71;
        private Label lblUnit2S3;
        private Label lblReading2S3;
        private Label lblLoc2S3;
        private Label lblTag2S3;
        private Button btn2Set3;
        private Label lblStatus2S3;
        private Panel pnl2main6;
        private Panel pnl2Set6;
        private Label label82;
        private CheckBox chkEnable2S6;
        private Button btn2Close6;
        private Label label83;
        private ComboBox txtReadUnit2S6;
        private Label label84;
        private TextBox txtLoc2S6;
        private Label label85;
        private TextBox txtTag2S6;
        private Label label86;
        private Label lblUnit2S6;
        private Label lblReading2S6;
        private Label lblLoc2S6;
        private Label lblTag2S6;
        private Button btn2Set6;
        private Label lblStatus2S6;
        private Panel pnl2main7;
        private Panel pnl2Set7;
        private Label label95;
        private CheckBox chkEnable2S7;
        private Button btn2Close7;
        private Label label96;
        private ComboBox txtReadUnit2S7;
        private Label label97;
        private TextBox txtLoc2S7;
        private Label label98;
        private TextBox txtTag2S7;
        private Label label99;
        private Label lblUnit2S7;
        private Label lblReading2S7;
        private Label lblLoc2S7;
        private Label lblTag2S7;
        private Button btn2Set7;
        private Label lblStatus2S7;
        private Panel pnl2main5;
        private Panel pnl2Set5;
        private Label label108;
        private CheckBox chkEnable2S5;
        private Button btn2Close5;
        private Label label109;
        private ComboBox txtReadUnit2S5;
        private Label label110;
        private TextBox txtLoc2S5;
        private Label label111;
        private TextBox txtTag2S5;
        private Label label112;
        private Label lblUnit2S5;
        private Label lblReading2S5;
        private Label lblLoc2S5;
        private Label lblTag2S5;
        private Button btn2Set5;
        private Label lblStatus2S5;
        private Panel pnl2main2;
        private Panel pnl2Set2;
        private Label label130;
        private CheckBox chkEnable2S2;
        private Button btn2Close2;
        private Label label136;
        private ComboBox txtReadUnit2S2;
        private Label label137;
        private TextBox txtLoc2S2;
        private Label label138;
        private TextBox txtTag2S2;
        private Label label139;
        private Label lblUnit2S2;
        private Label lblReading2S2;
        private Label lblLoc2S2;
        private Label lblTag2S2;
        private Button btn2Set2;
        private Label lblStatus2S2;
        private Panel pnl2main1;
        private Label lblUnit2S1;
        private Label lblReading2S1;
        private Label lblLoc2S1;
        private Label lblTag2S1;
        private Button btn2Set1;
        private Label lblStatus2S1;
        /// <summary>
        /// A single ErrorProvider can flag any number of controls, each with its own message set
        /// through SetError.
        /// </summary>
        private ErrorProvider errMain;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// The TCP connection panel is declared together with txtIp, nmrPortNo, nmrScanTIme and
        /// btnConnect; the NumericUpDown values are decimal and need an explicit cast before use as
        /// an int port or interval.
        /// </summary>
        private Panel pnlTCPConn;
        private Button btnTcpPanelCLose;
        private Button btnConnect;
        private TextBox txtIp;
        private Label label26;
        private Label label25;
        /// <summary>
        /// The Timer fields are fully qualified because both System.Timers and System.Windows.Forms
        /// are imported and both define a Timer type; a WinForms Timer raises Tick on the UI
        /// thread, so its handlers can update controls directly.
        /// </summary>
        private System.Windows.Forms.Timer tmrModbus;
        private System.Windows.Forms.Timer tmrFlash;
        private NumericUpDown nmrScanTIme;
        private Label label36;
        private Label label37;
        private NumericUpDown nmrPortNo;
        /// <summary>
        /// Group 1 main panels are declared with their three status PictureBoxes; the digits in
        /// those names are group then slot, so pcbAlarm18 belongs to group 1, slot 8.
        /// </summary>
        private Panel pnl1main8;
        private PictureBox pcbAlarm18;
        private PictureBox pcbEHT18;
        private PictureBox pcbDetc18;
        private Label lblUnit1S8;
        private Label lblReading1S8;
        private Label lblLoc1S8;
        private Label lblTag1S8;
        private Button btn1Set8;
        private Label lblStatus1S8;
        private Label label185;
        private Panel pnl1main7;
        private PictureBox pcbAlarm17;
        private PictureBox pcbEHT17;
        private PictureBox pcbDetc17;
        private Label lblUnit1S7;
        private Label lblReading1S7;
        private Label lblLoc1S7;
        private Label lblTag1S7;
        private Button btn1Set7;
        private Label lblStatus1S7;
        private Label label178;
        private Panel pnl1main4;
        private PictureBox pcbAlarm14;
        private PictureBox pcbEHT14;
        private PictureBox pcbDetc14;
        private Label lblUnit1S4;
        private Label lblReading1S4;
        private Label lblLoc1S4;
        private Label lblTag1S4;
        private Button btn1Set4;
        private Label lblStatus1S4;
        private Label label171;
        private Panel pnl1main3;
        private Panel pnl1Set3;
        private Label label30;
        private CheckBox chkEnable1S3;
        private Button btn1Close3;
        private Label label52;
        private ComboBox txtReadUnit1S3;
        private Label label53;
        private TextBox txtLoc1S3;
        private Label label54;
        private TextBox txtTag1S3;
        private Label label55;
        private PictureBox pcbAlarm13;
        private PictureBox pcbEHT13;
        private PictureBox pcbDetc13;
        private Label lblUnit1S3;
        private Label lblReading1S3;
        private Label lblLoc1S3;
        private Label lblTag1S3;
        private Button btn1Set3;
        private Label lblStatus1S3;
        private Label label88;
        private Panel pnl1main6;
        private PictureBox pcbAlarm16;
        private PictureBox pcbEHT16;
        private PictureBox pcbDetc16;
        private Label lblUnit1S6;
        private Label lblReading1S6;
        private Label lblLoc1S6;
        private Label lblTag1S6;
        private Button btn1Set6;
        private Label lblStatus1S6;
        private Label label161;
        private Panel pnl1main2;
        private PictureBox pcbAlarm12;
        private PictureBox pcbEHT12;
        private PictureBox pcbDetc12;
        private Label lblUnit1S2;
        private Label lblReading1S2;
        private Label lblLoc1S2;
        private Label lblTag1S2;
        private Button btn1Set2;
        private Label lblStatus1S2;
        private Label label147;
        private Panel pnl1main5;
        private PictureBox pcbAlarm15;
        private PictureBox pcbEHT15;
        private PictureBox pcbDetc15;
        private Label lblUnit1S5;
        private Label lblReading1S5;
        private Label lblLoc1S5;
        private Label lblTag1S5;
        private Button btn1Set5;
        private Label lblStatus1S5;
        private Label label114;
        /// <summary>
        /// Declared together here are the chart panel, the acknowledge and reset buttons, four
        /// status pictures and a read/write area with range, device address, EHT voltage and alarm
        /// value boxes.
        /// </summary>
        private Panel pnlChart;
        private Panel panel10;
        private Button btnReset;
        private Button btnACK;
        private PictureBox pctDET_Fail;
        private PictureBox pctEHT_Fail;
        private PictureBox pcbAlmCond;
        private PictureBox pcbAlarmState;
        private Label label187;
        private Label label188;
        private Label label189;
        private Label label190;
        private Panel panel11;
        private Button btnRead;
        private Label label186;
        private Label lblUnit;
        private TextBox txtAlamVal;
        private TextBox txtEhtVolt;
        private TextBox txtDevAdd;
        private TextBox txtRange;
        private Label label191;
        private Label label192;
        private Label label193;
        private Label label194;
        private Button btnWrite;
        private Label lblLocation;
        private Button btnPnlChartClose;
        /// <summary>
        /// Group 2 status pictures follow the same numbering, from pcbAlarm21 for slot 1 to
        /// pcbAlarm28 for slot 8.
        /// </summary>
        private PictureBox pcbAlarm24;
        private PictureBox pcbEHT24;
        private PictureBox pcbDetc24;
        private Label label77;
        private PictureBox pcbAlarm28;
        private PictureBox pcbEHT28;
        private PictureBox pcbDetc28;
        private Label label93;
        private PictureBox pcbAlarm23;
        private PictureBox pcbEHT23;
        private PictureBox pcbDetc23;
        private Label label66;
        private PictureBox pcbAlarm26;
        private PictureBox pcbEHT26;
        private PictureBox pcbDetc26;
        private Label label107;
        private PictureBox pcbAlarm27;
        private PictureBox pcbEHT27;
        private PictureBox pcbDetc27;
        private Label label102;
        private PictureBox pcbAlarm25;
        private PictureBox pcbEHT25;
        private PictureBox pcbDetc25;
        private Label label127;
        private PictureBox pcbAlarm22;
        private PictureBox pcbEHT22;
        private PictureBox pcbDetc22;
        private Label label149;
        private PictureBox pcbAlarm21;
        private PictureBox pcbEHT21;
        private PictureBox pcbDetc21;
        private Label label141;
        /// <summary>
        /// Sixteen NumericUpDown fields, one per slot across both groups (2 × 8); each Value is
        /// decimal and needs conversion before use as an integer device number.
        /// </summary>
        private NumericUpDown nmrModDev1S8;
        private NumericUpDown nmrModDev1S7;
        private NumericUpDown nmrModDev1S4;
        private NumericUpDown nmrModDev1S3;
        private NumericUpDown nmrModDev1S2;
        private NumericUpDown nmrModDev1S5;
        private NumericUpDown nmrModDev1S1;
        private NumericUpDown nmrModDev2S4;
        private NumericUpDown nmrModDev2S8;
        private NumericUpDown nmrModDev2S3;
        private NumericUpDown nmrModDev2S6;
        private NumericUpDown nmrModDev2S7;
        private NumericUpDown nmrModDev2S5;
        private NumericUpDown nmrModDev2S2;
        private NumericUpDown nmrModDev2S1;
        private NumericUpDown nmrModDev1S6;
        /// <summary>
        /// One ToolTip component can carry separate text for any number of controls.
        /// </summary>
        private ToolTip toolTip1;
        private Label label63;
        private Label label115;
        private Label label116;
        /// <summary>
        /// The buttons btn1 to btn16 are numbered straight through rather than by group and slot,
        /// so their names alone do not show which slot each one belongs to.
        /// </summary>
        private Button btn4;
        private Label label29;
        private Label label61;
        private Label label62;
        private Button btn3;
        private Label label5;
        private Button btn2;
        private Label label27;
        private Label label28;
        private Button btn8;
        private Button btn7;
        private Button btn6;
        private Label label41;
        private Label label42;
        private Label label43;
        private Button btn5;
        private Label label91;
        private Label label113;
        private Label label117;
        private Label label87;
        private Label label89;
        private Label label90;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label129;
        private Label label140;
        private Label label142;
        private Button btn12;
        private Label label76;
        private Label label79;
        private Label label128;
        private Button btn11;
        private Label label65;
        private Label label72;
        private Label label74;
        private Button btn10;
        private Label label39;
        private Label label40;
        private Label label45;
        private Button btn9;
        private Label label104;
        private Label label105;
        private Label label106;
        private Button btn16;
        private Label label81;
        private Label label92;
        private Label label94;
        private Button btn14;
        private Label label100;
        private Label label101;
        private Label label103;
        private Button btn15;
        private Label label64;
        private Label label78;
        private Label label80;
        private Button btn13;
        /// <summary>
        /// The Chart type comes from System.Windows.Forms.DataVisualization.Charting, imported
        /// above.
        /// </summary>
        private Chart chart1;
        private Button btnShowChart;
        private DateTimePicker datePicker;
        /// <summary>
        /// The export panel is declared with its own dateTimePicker1 and OK button, separate from
        /// the datePicker used beside the chart.
        /// </summary>
        private Panel pnlExport;
        private Label label118;
        private DateTimePicker dateTimePicker1;
        private Button btnExpFileOk;
        private Panel pnl1main1;
        private PictureBox pcbAlarm11;
        private Button btn1;
        private PictureBox pcbEHT11;
        private PictureBox pcbDetc11;
        private Label label38;
        private Label label59;
        private Label label60;
        private Label lblUnit1S1;
        private Label lblReading1S1;
        private Label lblLoc1S1;
        private Label lblTag1S1;
        private Button btn1Set1;
        private Label lblStatus1S1;
        private Label label8;
        /// <summary>
        /// A FolderBrowserDialog returns the chosen folder in SelectedPath only when ShowDialog
        /// returns DialogResult.OK.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// The status strip holds toolStripStatusLabel1; tssUDPCount, declared near the end, is a
        /// second status label.
        /// </summary>
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem versionToolStripMenuItem;
        private ToolStripMenuItem dateToolStripMenuItem;
        private ToolStripMenuItem v10ToolStripMenuItem;
        private ToolStripMenuItem lickey;
        private Panel pnlAbt;
        private Label label126;
        private Label label125;
        private Label label124;
        private Label label143;
        private Button btnAboutClose;
        /// <summary>
        /// The fourth WinForms timer; Interval is an int in milliseconds, and Tick events fire only
        /// while Enabled is true.
        /// </summary>
        private System.Windows.Forms.Timer tmrRead;
        private Label label151;
        /// <summary>
        /// The NumericUpDown controls whose names match the Eht_Det_Interval and Alm_Interval
        /// fields; all four values are decimal.
        /// </summary>
        private NumericUpDown nmrEHTInterval;
        private Label label152;
        private Label label148;
        private NumericUpDown nmrAlmInterval;
        private Label label150;
        /// <summary>
        /// Six menu items whose names give spans of one, three, six, twelve, twenty-four and
        /// thirty-six months.
        /// </summary>
        private ToolStripMenuItem deleteFIlemenu;
        private ToolStripMenuItem oneMonth;
        private ToolStripMenuItem threeMonth;
        private ToolStripMenuItem sixMonth;
        private ToolStripMenuItem twelveMonth;
        private ToolStripMenuItem twenty4Month;
        private ToolStripMenuItem thirty6Month;
        /// <summary>
        /// Sixteen make TextBoxes, one per slot in group-slot order.
        /// </summary>
        private TextBox txtMake1S1;
        private TextBox txtMake1S2;
        private TextBox txtMake1S3;
        private TextBox txtMake1S4;
        private TextBox txtMake1S5;
        private TextBox txtMake1S6;
        private TextBox txtMake1S7;
        private TextBox txtMake1S8;
        private TextBox txtMake2S1;
        private TextBox txtMake2S2;
        private TextBox txtMake2S3;
        private TextBox txtMake2S4;
        private TextBox txtMake2S5;
        private TextBox txtMake2S6;
        private TextBox txtMake2S7;
        private TextBox txtMake2S8;
        private Label label253;
        private Label label254;
        private Label label255;
        private Label label256;
        private Label label257;
        private Label label258;
        private Label label259;
        private Label label260;
        private Label label261;
        private Label label262;
        private Label label263;
        private Label label264;
        private Label label265;
        private Label label266;
        private Label label267;
        private Label label268;
        /// <summary>
        /// Sixteen make display labels that mirror the txtMake fields one for one.
        /// </summary>
        private Label lblMake1S1;
        private Label lblMake1S2;
        private Label lblMake1S3;
        private Label lblMake1S4;
        private Label lblMake1S5;
        private Label lblMake1S6;
        private Label lblMake1S7;
        private Label lblMake1S8;
        private Label lblMake2S1;
        private Label lblMake2S2;
        private Label lblMake2S3;
        private Label lblMake2S4;
        private Label lblMake2S5;
        private Label lblMake2S6;
        private Label lblMake2S7;
        private Label lblMake2S8;
        /// <summary>
        /// The read-unit ComboBox for group 1, slot 1 is declared here, apart from the rest of its
        /// settings panel.
        /// </summary>
        private ComboBox txtReadUnit1S1;
        /// <summary>
        /// Sixteen multiplication-factor ComboBoxes named by group and slot.
        /// </summary>
        private ComboBox cmbMulFactr1S1;
        private ComboBox cmbMulFactr1S2;
        private ComboBox cmbMulFactr1S3;
        private ComboBox cmbMulFactr1S4;
        private ComboBox cmbMulFactr1S5;
        private ComboBox cmbMulFactr1S6;
        private ComboBox cmbMulFactr1S7;
        private ComboBox cmbMulFactr1S8;
        private ComboBox cmbMulFactr2S1;
        private ComboBox cmbMulFactr2S2;
        private ComboBox cmbMulFactr2S3;
        private ComboBox cmbMulFactr2S4;
        private ComboBox cmbMulFactr2S5;
        private ComboBox cmbMulFactr2S6;
        private ComboBox cmbMulFactr2S7;
        private ComboBox cmbMulFactr2S8;
        /// <summary>
        /// These sixteen labels are numbered 1 to 16, not by group and slot.
        /// </summary>
        private Label lblMulFactr1;
        private Label lblMulFactr2;
        private Label lblMulFactr3;
        private Label lblMulFactr4;
        private Label lblMulFactr5;
        private Label lblMulFactr6;
        private Label lblMulFactr7;
        private Label lblMulFactr8;
        private Label lblMulFactr9;
        private Label lblMulFactr10;
        private Label lblMulFactr11;
        private Label lblMulFactr12;
        private Label lblMulFactr13;
        private Label lblMulFactr14;
        private Label lblMulFactr15;
        private Label lblMulFactr16;
        /// <summary>
        /// A second status-strip label, named for the UDP count.
        /// </summary>
        private ToolStripStatusLabel tssUDPCount;
        /// <summary>
        /// The last WinForms timer; its Tick handler runs on the UI thread like those of the other
        /// three.
        /// </summary>
        private System.Windows.Forms.Timer tmrExcelWrite;
        private LinkLabel linkLabel1;
    }
}
