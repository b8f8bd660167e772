namespace ZENVOVIK
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pnlEPT = new System.Windows.Forms.Panel();
            this.pnl1main4 = new System.Windows.Forms.Panel();
            this.pnl1Set4 = new System.Windows.Forms.Panel();
            this.txtMake1S4 = new System.Windows.Forms.TextBox();
            this.lblMulFactr4 = new System.Windows.Forms.Label();
            this.label256 = new System.Windows.Forms.Label();
            this.nmrModDev1S4 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.chkEnable1S4 = new System.Windows.Forms.CheckBox();
            this.btn1Close4 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtReadUnit1S4 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLoc1S4 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTag1S4 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbMulFactr1S4 = new System.Windows.Forms.ComboBox();
            this.lblUnit1S4 = new System.Windows.Forms.Label();
            this.lblLoc1S4 = new System.Windows.Forms.Label();
            this.lblMake1S4 = new System.Windows.Forms.Label();
            this.pcbEHT14 = new System.Windows.Forms.PictureBox();
            this.pcbDetc14 = new System.Windows.Forms.PictureBox();
            this.pcbAlarm14 = new System.Windows.Forms.PictureBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.btn4 = new System.Windows.Forms.Button();
            this.lblReading1S4 = new System.Windows.Forms.Label();
            this.lblTag1S4 = new System.Windows.Forms.Label();
            this.btn1Set4 = new System.Windows.Forms.Button();
            this.lblStatus1S4 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.pnl1main3 = new System.Windows.Forms.Panel();
            this.pnl1Set3 = new System.Windows.Forms.Panel();
            this.txtMake1S3 = new System.Windows.Forms.TextBox();
            this.lblMulFactr3 = new System.Windows.Forms.Label();
            this.label255 = new System.Windows.Forms.Label();
            this.nmrModDev1S3 = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.chkEnable1S3 = new System.Windows.Forms.CheckBox();
            this.btn1Close3 = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.txtReadUnit1S3 = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtLoc1S3 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtTag1S3 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.cmbMulFactr1S3 = new System.Windows.Forms.ComboBox();
            this.lblUnit1S3 = new System.Windows.Forms.Label();
            this.lblLoc1S3 = new System.Windows.Forms.Label();
            this.lblMake1S3 = new System.Windows.Forms.Label();
            this.pcbEHT13 = new System.Windows.Forms.PictureBox();
            this.pcbDetc13 = new System.Windows.Forms.PictureBox();
            this.pcbAlarm13 = new System.Windows.Forms.PictureBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.btn3 = new System.Windows.Forms.Button();
            this.lblReading1S3 = new System.Windows.Forms.Label();
            this.lblTag1S3 = new System.Windows.Forms.Label();
            this.btn1Set3 = new System.Windows.Forms.Button();
            this.lblStatus1S3 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.pnl1main2 = new System.Windows.Forms.Panel();
            this.pnl1Set2 = new System.Windows.Forms.Panel();
            this.txtMake1S2 = new System.Windows.Forms.TextBox();
            this.lblMulFactr2 = new System.Windows.Forms.Label();
            this.label254 = new System.Windows.Forms.Label();
            this.nmrModDev1S2 = new System.Windows.Forms.NumericUpDown();
            this.label131 = new System.Windows.Forms.Label();
            this.chkEnable1S2 = new System.Windows.Forms.CheckBox();
            this.btn1Close2 = new System.Windows.Forms.Button();
            this.label132 = new System.Windows.Forms.Label();
            this.txtReadUnit1S2 = new System.Windows.Forms.ComboBox();
            this.label133 = new System.Windows.Forms.Label();
            this.txtLoc1S2 = new System.Windows.Forms.TextBox();
            this.label134 = new System.Windows.Forms.Label();
            this.txtTag1S2 = new System.Windows.Forms.TextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.cmbMulFactr1S2 = new System.Windows.Forms.ComboBox();
            this.lblUnit1S2 = new System.Windows.Forms.Label();
            this.lblLoc1S2 = new System.Windows.Forms.Label();
            this.lblMake1S2 = new System.Windows.Forms.Label();
            this.pcbEHT12 = new System.Windows.Forms.PictureBox();
            this.pcbDetc12 = new System.Windows.Forms.PictureBox();
            this.pcbAlarm12 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn2 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblReading1S2 = new System.Windows.Forms.Label();
            this.lblTag1S2 = new System.Windows.Forms.Label();
            this.btn1Set2 = new System.Windows.Forms.Button();
            this.lblStatus1S2 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.pnl1main1 = new System.Windows.Forms.Panel();
            this.pnl1Set1 = new System.Windows.Forms.Panel();
            this.txtReadUnit1S1 = new System.Windows.Forms.ComboBox();
            this.lblMulFactr1 = new System.Windows.Forms.Label();
            this.txtMake1S1 = new System.Windows.Forms.TextBox();
            this.label253 = new System.Windows.Forms.Label();
            this.nmrModDev1S1 = new System.Windows.Forms.NumericUpDown();
            this.label123 = new System.Windows.Forms.Label();
            this.chkEnable1S1 = new System.Windows.Forms.CheckBox();
            this.btn1Close1 = new System.Windows.Forms.Button();
            this.label122 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.txtLoc1S1 = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.txtTag1S1 = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.cmbMulFactr1S1 = new System.Windows.Forms.ComboBox();
            this.lblUnit1S1 = new System.Windows.Forms.Label();
            this.lblLoc1S1 = new System.Windows.Forms.Label();
            this.lblMake1S1 = new System.Windows.Forms.Label();
            this.pcbDetc11 = new System.Windows.Forms.PictureBox();
            this.pcbAlarm11 = new System.Windows.Forms.PictureBox();
            this.btn1 = new System.Windows.Forms.Button();
            this.pcbEHT11 = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.lblReading1S1 = new System.Windows.Forms.Label();
            this.lblTag1S1 = new System.Windows.Forms.Label();
            this.btn1Set1 = new System.Windows.Forms.Button();
            this.lblStatus1S1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnl1main8 = new System.Windows.Forms.Panel();
            this.pnl1Set8 = new System.Windows.Forms.Panel();
            this.txtMake1S8 = new System.Windows.Forms.TextBox();
            this.lblMulFactr8 = new System.Windows.Forms.Label();
            this.label260 = new System.Windows.Forms.Label();
            this.nmrModDev1S8 = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.chkEnable1S8 = new System.Windows.Forms.CheckBox();
            this.btn1Close8 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtReadUnit1S8 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtLoc1S8 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTag1S8 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbMulFactr1S8 = new System.Windows.Forms.ComboBox();
            this.lblUnit1S8 = new System.Windows.Forms.Label();
            this.lblLoc1S8 = new System.Windows.Forms.Label();
            this.lblMake1S8 = new System.Windows.Forms.Label();
            this.pcbAlarm18 = new System.Windows.Forms.PictureBox();
            this.pcbEHT18 = new System.Windows.Forms.PictureBox();
            this.pcbDetc18 = new System.Windows.Forms.PictureBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.btn8 = new System.Windows.Forms.Button();
            this.lblReading1S8 = new System.Windows.Forms.Label();
            this.lblTag1S8 = new System.Windows.Forms.Label();
            this.btn1Set8 = new System.Windows.Forms.Button();
            this.lblStatus1S8 = new System.Windows.Forms.Label();
            this.label185 = new System.Windows.Forms.Label();
            this.pnl1main7 = new System.Windows.Forms.Panel();
            this.pnl1Set7 = new System.Windows.Forms.Panel();
            this.txtMake1S7 = new System.Windows.Forms.TextBox();
            this.label259 = new System.Windows.Forms.Label();
            this.lblMulFactr7 = new System.Windows.Forms.Label();
            this.nmrModDev1S7 = new System.Windows.Forms.NumericUpDown();
            this.label51 = new System.Windows.Forms.Label();
            this.chkEnable1S7 = new System.Windows.Forms.CheckBox();
            this.btn1Close7 = new System.Windows.Forms.Button();
            this.label154 = new System.Windows.Forms.Label();
            this.txtReadUnit1S7 = new System.Windows.Forms.ComboBox();
            this.label155 = new System.Windows.Forms.Label();
            this.txtLoc1S7 = new System.Windows.Forms.TextBox();
            this.label156 = new System.Windows.Forms.Label();
            this.txtTag1S7 = new System.Windows.Forms.TextBox();
            this.label157 = new System.Windows.Forms.Label();
            this.cmbMulFactr1S7 = new System.Windows.Forms.ComboBox();
            this.lblUnit1S7 = new System.Windows.Forms.Label();
            this.lblLoc1S7 = new System.Windows.Forms.Label();
            this.lblMake1S7 = new System.Windows.Forms.Label();
            this.pcbAlarm17 = new System.Windows.Forms.PictureBox();
            this.pcbEHT17 = new System.Windows.Forms.PictureBox();
            this.pcbDetc17 = new System.Windows.Forms.PictureBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.btn7 = new System.Windows.Forms.Button();
            this.lblReading1S7 = new System.Windows.Forms.Label();
            this.lblTag1S7 = new System.Windows.Forms.Label();
            this.btn1Set7 = new System.Windows.Forms.Button();
            this.lblStatus1S7 = new System.Windows.Forms.Label();
            this.label178 = new System.Windows.Forms.Label();
            this.pnl1main6 = new System.Windows.Forms.Panel();
            this.pnl1Set6 = new System.Windows.Forms.Panel();
            this.txtMake1S6 = new System.Windows.Forms.TextBox();
            this.label258 = new System.Windows.Forms.Label();
            this.nmrModDev1S6 = new System.Windows.Forms.NumericUpDown();
            this.lblMulFactr6 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.chkEnable1S6 = new System.Windows.Forms.CheckBox();
            this.btn1Close6 = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.txtReadUnit1S6 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtLoc1S6 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtTag1S6 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbMulFactr1S6 = new System.Windows.Forms.ComboBox();
            this.lblUnit1S6 = new System.Windows.Forms.Label();
            this.lblLoc1S6 = new System.Windows.Forms.Label();
            this.lblMake1S6 = new System.Windows.Forms.Label();
            this.pcbAlarm16 = new System.Windows.Forms.PictureBox();
            this.pcbEHT16 = new System.Windows.Forms.PictureBox();
            this.pcbDetc16 = new System.Windows.Forms.PictureBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.btn6 = new System.Windows.Forms.Button();
            this.lblReading1S6 = new System.Windows.Forms.Label();
            this.lblTag1S6 = new System.Windows.Forms.Label();
            this.btn1Set6 = new System.Windows.Forms.Button();
            this.lblStatus1S6 = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.pnl1main5 = new System.Windows.Forms.Panel();
            this.pnl1Set5 = new System.Windows.Forms.Panel();
            this.txtMake1S5 = new System.Windows.Forms.TextBox();
            this.label257 = new System.Windows.Forms.Label();
            this.lblMulFactr5 = new System.Windows.Forms.Label();
            this.nmrModDev1S5 = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.chkEnable1S5 = new System.Windows.Forms.CheckBox();
            this.btn1Close5 = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.txtReadUnit1S5 = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtLoc1S5 = new System.Windows.Forms.TextBox();
            this.label144 = new System.Windows.Forms.Label();
            this.txtTag1S5 = new System.Windows.Forms.TextBox();
            this.label145 = new System.Windows.Forms.Label();
            this.cmbMulFactr1S5 = new System.Windows.Forms.ComboBox();
            this.lblUnit1S5 = new System.Windows.Forms.Label();
            this.lblLoc1S5 = new System.Windows.Forms.Label();
            this.lblMake1S5 = new System.Windows.Forms.Label();
            this.pcbAlarm15 = new System.Windows.Forms.PictureBox();
            this.pcbEHT15 = new System.Windows.Forms.PictureBox();
            this.pcbDetc15 = new System.Windows.Forms.PictureBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.btn5 = new System.Windows.Forms.Button();
            this.lblReading1S5 = new System.Windows.Forms.Label();
            this.lblTag1S5 = new System.Windows.Forms.Label();
            this.btn1Set5 = new System.Windows.Forms.Button();
            this.lblStatus1S5 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.pnlTCPConn = new System.Windows.Forms.Panel();
            this.label151 = new System.Windows.Forms.Label();
            this.nmrEHTInterval = new System.Windows.Forms.NumericUpDown();
            this.label152 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.nmrAlmInterval = new System.Windows.Forms.NumericUpDown();
            this.label150 = new System.Windows.Forms.Label();
            this.nmrPortNo = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.nmrScanTIme = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.btnTcpPanelCLose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlDC = new System.Windows.Forms.Panel();
            this.pnl2main4 = new System.Windows.Forms.Panel();
            this.pnl2Set4 = new System.Windows.Forms.Panel();
            this.txtMake2S4 = new System.Windows.Forms.TextBox();
            this.lblMulFactr12 = new System.Windows.Forms.Label();
            this.label264 = new System.Windows.Forms.Label();
            this.nmrModDev2S4 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.chkEnable2S4 = new System.Windows.Forms.CheckBox();
            this.btn2Close4 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.txtReadUnit2S4 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtLoc2S4 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTag2S4 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbMulFactr2S4 = new System.Windows.Forms.ComboBox();
            this.lblUnit2S4 = new System.Windows.Forms.Label();
            this.lblLoc2S4 = new System.Windows.Forms.Label();
            this.lblMake2S4 = new System.Windows.Forms.Label();
            this.pcbAlarm24 = new System.Windows.Forms.PictureBox();
            this.pcbEHT24 = new System.Windows.Forms.PictureBox();
            this.pcbDetc24 = new System.Windows.Forms.PictureBox();
            this.label129 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.btn12 = new System.Windows.Forms.Button();
            this.lblReading2S4 = new System.Windows.Forms.Label();
            this.lblTag2S4 = new System.Windows.Forms.Label();
            this.btn2Set4 = new System.Windows.Forms.Button();
            this.lblStatus2S4 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.pnl2main8 = new System.Windows.Forms.Panel();
            this.pnl2Set8 = new System.Windows.Forms.Panel();
            this.txtMake2S8 = new System.Windows.Forms.TextBox();
            this.lblMulFactr16 = new System.Windows.Forms.Label();
            this.label268 = new System.Windows.Forms.Label();
            this.nmrModDev2S8 = new System.Windows.Forms.NumericUpDown();
            this.label46 = new System.Windows.Forms.Label();
            this.chkEnable2S8 = new System.Windows.Forms.CheckBox();
            this.btn2Close8 = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.txtReadUnit2S8 = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtLoc2S8 = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtTag2S8 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.cmbMulFactr2S8 = new System.Windows.Forms.ComboBox();
            this.lblUnit2S8 = new System.Windows.Forms.Label();
            this.lblLoc2S8 = new System.Windows.Forms.Label();
            this.lblMake2S8 = new System.Windows.Forms.Label();
            this.pcbAlarm28 = new System.Windows.Forms.PictureBox();
            this.pcbEHT28 = new System.Windows.Forms.PictureBox();
            this.pcbDetc28 = new System.Windows.Forms.PictureBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.btn16 = new System.Windows.Forms.Button();
            this.lblReading2S8 = new System.Windows.Forms.Label();
            this.lblTag2S8 = new System.Windows.Forms.Label();
            this.btn2Set8 = new System.Windows.Forms.Button();
            this.lblStatus2S8 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.pnl2main3 = new System.Windows.Forms.Panel();
            this.pnl2Set3 = new System.Windows.Forms.Panel();
            this.txtMake2S3 = new System.Windows.Forms.TextBox();
            this.label263 = new System.Windows.Forms.Label();
            this.lblMulFactr11 = new System.Windows.Forms.Label();
            this.nmrModDev2S3 = new System.Windows.Forms.NumericUpDown();
            this.label67 = new System.Windows.Forms.Label();
            this.chkEnable2S3 = new System.Windows.Forms.CheckBox();
            this.btn2Close3 = new System.Windows.Forms.Button();
            this.label68 = new System.Windows.Forms.Label();
            this.txtReadUnit2S3 = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtLoc2S3 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtTag2S3 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.cmbMulFactr2S3 = new System.Windows.Forms.ComboBox();
            this.lblUnit2S3 = new System.Windows.Forms.Label();
            this.lblLoc2S3 = new System.Windows.Forms.Label();
            this.lblMake2S3 = new System.Windows.Forms.Label();
            this.pcbAlarm23 = new System.Windows.Forms.PictureBox();
            this.pcbEHT23 = new System.Windows.Forms.PictureBox();
            this.pcbDetc23 = new System.Windows.Forms.PictureBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.btn11 = new System.Windows.Forms.Button();
            this.lblReading2S3 = new System.Windows.Forms.Label();
            this.lblTag2S3 = new System.Windows.Forms.Label();
            this.btn2Set3 = new System.Windows.Forms.Button();
            this.lblStatus2S3 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.pnl2main6 = new System.Windows.Forms.Panel();
            this.pnl2Set6 = new System.Windows.Forms.Panel();
            this.txtMake2S6 = new System.Windows.Forms.TextBox();
            this.lblMulFactr14 = new System.Windows.Forms.Label();
            this.label266 = new System.Windows.Forms.Label();
            this.nmrModDev2S6 = new System.Windows.Forms.NumericUpDown();
            this.label82 = new System.Windows.Forms.Label();
            this.chkEnable2S6 = new System.Windows.Forms.CheckBox();
            this.btn2Close6 = new System.Windows.Forms.Button();
            this.label83 = new System.Windows.Forms.Label();
            this.txtReadUnit2S6 = new System.Windows.Forms.ComboBox();
            this.label84 = new System.Windows.Forms.Label();
            this.txtLoc2S6 = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.txtTag2S6 = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.cmbMulFactr2S6 = new System.Windows.Forms.ComboBox();
            this.lblUnit2S6 = new System.Windows.Forms.Label();
            this.lblLoc2S6 = new System.Windows.Forms.Label();
            this.lblMake2S6 = new System.Windows.Forms.Label();
            this.pcbAlarm26 = new System.Windows.Forms.PictureBox();
            this.pcbEHT26 = new System.Windows.Forms.PictureBox();
            this.pcbDetc26 = new System.Windows.Forms.PictureBox();
            this.label81 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.btn14 = new System.Windows.Forms.Button();
            this.lblReading2S6 = new System.Windows.Forms.Label();
            this.lblTag2S6 = new System.Windows.Forms.Label();
            this.btn2Set6 = new System.Windows.Forms.Button();
            this.lblStatus2S6 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.pnl2main7 = new System.Windows.Forms.Panel();
            this.pnl2Set7 = new System.Windows.Forms.Panel();
            this.txtMake2S7 = new System.Windows.Forms.TextBox();
            this.lblMulFactr15 = new System.Windows.Forms.Label();
            this.label267 = new System.Windows.Forms.Label();
            this.nmrModDev2S7 = new System.Windows.Forms.NumericUpDown();
            this.label95 = new System.Windows.Forms.Label();
            this.chkEnable2S7 = new System.Windows.Forms.CheckBox();
            this.btn2Close7 = new System.Windows.Forms.Button();
            this.label96 = new System.Windows.Forms.Label();
            this.txtReadUnit2S7 = new System.Windows.Forms.ComboBox();
            this.label97 = new System.Windows.Forms.Label();
            this.txtLoc2S7 = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.txtTag2S7 = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.cmbMulFactr2S7 = new System.Windows.Forms.ComboBox();
            this.lblUnit2S7 = new System.Windows.Forms.Label();
            this.lblLoc2S7 = new System.Windows.Forms.Label();
            this.lblMake2S7 = new System.Windows.Forms.Label();
            this.pcbAlarm27 = new System.Windows.Forms.PictureBox();
            this.pcbEHT27 = new System.Windows.Forms.PictureBox();
            this.pcbDetc27 = new System.Windows.Forms.PictureBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.btn15 = new System.Windows.Forms.Button();
            this.lblReading2S7 = new System.Windows.Forms.Label();
            this.lblTag2S7 = new System.Windows.Forms.Label();
            this.btn2Set7 = new System.Windows.Forms.Button();
            this.lblStatus2S7 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.pnl2main5 = new System.Windows.Forms.Panel();
            this.pnl2Set5 = new System.Windows.Forms.Panel();
            this.lblMulFactr13 = new System.Windows.Forms.Label();
            this.txtMake2S5 = new System.Windows.Forms.TextBox();
            this.label265 = new System.Windows.Forms.Label();
            this.nmrModDev2S5 = new System.Windows.Forms.NumericUpDown();
            this.label108 = new System.Windows.Forms.Label();
            this.chkEnable2S5 = new System.Windows.Forms.CheckBox();
            this.btn2Close5 = new System.Windows.Forms.Button();
            this.label109 = new System.Windows.Forms.Label();
            this.txtReadUnit2S5 = new System.Windows.Forms.ComboBox();
            this.label110 = new System.Windows.Forms.Label();
            this.txtLoc2S5 = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.txtTag2S5 = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.cmbMulFactr2S5 = new System.Windows.Forms.ComboBox();
            this.lblUnit2S5 = new System.Windows.Forms.Label();
            this.btn2Set5 = new System.Windows.Forms.Button();
            this.btn13 = new System.Windows.Forms.Button();
            this.lblTag2S5 = new System.Windows.Forms.Label();
            this.lblLoc2S5 = new System.Windows.Forms.Label();
            this.lblMake2S5 = new System.Windows.Forms.Label();
            this.pcbAlarm25 = new System.Windows.Forms.PictureBox();
            this.pcbEHT25 = new System.Windows.Forms.PictureBox();
            this.pcbDetc25 = new System.Windows.Forms.PictureBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.lblReading2S5 = new System.Windows.Forms.Label();
            this.lblStatus2S5 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.pnl2main2 = new System.Windows.Forms.Panel();
            this.pnl2Set2 = new System.Windows.Forms.Panel();
            this.cmbMulFactr2S2 = new System.Windows.Forms.ComboBox();
            this.txtMake2S2 = new System.Windows.Forms.TextBox();
            this.lblMulFactr10 = new System.Windows.Forms.Label();
            this.label262 = new System.Windows.Forms.Label();
            this.nmrModDev2S2 = new System.Windows.Forms.NumericUpDown();
            this.label130 = new System.Windows.Forms.Label();
            this.chkEnable2S2 = new System.Windows.Forms.CheckBox();
            this.btn2Close2 = new System.Windows.Forms.Button();
            this.label136 = new System.Windows.Forms.Label();
            this.txtReadUnit2S2 = new System.Windows.Forms.ComboBox();
            this.label137 = new System.Windows.Forms.Label();
            this.txtLoc2S2 = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.txtTag2S2 = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.lblLoc2S2 = new System.Windows.Forms.Label();
            this.lblUnit2S2 = new System.Windows.Forms.Label();
            this.lblMake2S2 = new System.Windows.Forms.Label();
            this.pcbAlarm22 = new System.Windows.Forms.PictureBox();
            this.pcbEHT22 = new System.Windows.Forms.PictureBox();
            this.pcbDetc22 = new System.Windows.Forms.PictureBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.btn10 = new System.Windows.Forms.Button();
            this.lblReading2S2 = new System.Windows.Forms.Label();
            this.lblTag2S2 = new System.Windows.Forms.Label();
            this.btn2Set2 = new System.Windows.Forms.Button();
            this.lblStatus2S2 = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.pnl2main1 = new System.Windows.Forms.Panel();
            this.pnl2Set1 = new System.Windows.Forms.Panel();
            this.cmbMulFactr2S1 = new System.Windows.Forms.ComboBox();
            this.txtMake2S1 = new System.Windows.Forms.TextBox();
            this.lblMulFactr9 = new System.Windows.Forms.Label();
            this.label261 = new System.Windows.Forms.Label();
            this.nmrModDev2S1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.chkEnable2S1 = new System.Windows.Forms.CheckBox();
            this.btn2Close1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtReadUnit2S1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLoc2S1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTag2S1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblLoc2S1 = new System.Windows.Forms.Label();
            this.lblUnit2S1 = new System.Windows.Forms.Label();
            this.lblMake2S1 = new System.Windows.Forms.Label();
            this.pcbAlarm21 = new System.Windows.Forms.PictureBox();
            this.pcbEHT21 = new System.Windows.Forms.PictureBox();
            this.pcbDetc21 = new System.Windows.Forms.PictureBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.btn9 = new System.Windows.Forms.Button();
            this.lblReading2S1 = new System.Windows.Forms.Label();
            this.lblTag2S1 = new System.Windows.Forms.Label();
            this.btn2Set1 = new System.Windows.Forms.Button();
            this.lblStatus2S1 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.errMain = new System.Windows.Forms.ErrorProvider(this.components);
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.v10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lickey = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFIlemenu = new System.Windows.Forms.ToolStripMenuItem();
            this.oneMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.threeMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.sixMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.twelveMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.twenty4Month = new System.Windows.Forms.ToolStripMenuItem();
            this.thirty6Month = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrModbus = new System.Windows.Forms.Timer(this.components);
            this.tmrFlash = new System.Windows.Forms.Timer(this.components);
            this.pnlChart = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnACK = new System.Windows.Forms.Button();
            this.pctDET_Fail = new System.Windows.Forms.PictureBox();
            this.pctEHT_Fail = new System.Windows.Forms.PictureBox();
            this.pcbAlmCond = new System.Windows.Forms.PictureBox();
            this.pcbAlarmState = new System.Windows.Forms.PictureBox();
            this.label187 = new System.Windows.Forms.Label();
            this.label188 = new System.Windows.Forms.Label();
            this.label189 = new System.Windows.Forms.Label();
            this.label190 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnRead = new System.Windows.Forms.Button();
            this.label186 = new System.Windows.Forms.Label();
            this.txtAlamVal = new System.Windows.Forms.TextBox();
            this.txtEhtVolt = new System.Windows.Forms.TextBox();
            this.txtDevAdd = new System.Windows.Forms.TextBox();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.label191 = new System.Windows.Forms.Label();
            this.label192 = new System.Windows.Forms.Label();
            this.label193 = new System.Windows.Forms.Label();
            this.label194 = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnShowChart = new System.Windows.Forms.Button();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.btnPnlChartClose = new System.Windows.Forms.Button();
            this.pnlAbt = new System.Windows.Forms.Panel();
            this.btnAboutClose = new System.Windows.Forms.Button();
            this.label143 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.pnlExport = new System.Windows.Forms.Panel();
            this.btnExpFileOk = new System.Windows.Forms.Button();
            this.label118 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssUDPCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrRead = new System.Windows.Forms.Timer(this.components);
            this.tmrExcelWrite = new System.Windows.Forms.Timer(this.components);
            this.pnlEPT.SuspendLayout();
            this.pnl1main4.SuspendLayout();
            this.pnl1Set4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev1S4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm14)).BeginInit();
            this.pnl1main3.SuspendLayout();
            this.pnl1Set3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev1S3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm13)).BeginInit();
            this.pnl1main2.SuspendLayout();
            this.pnl1Set2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev1S2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm12)).BeginInit();
            this.pnl1main1.SuspendLayout();
            this.pnl1Set1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev1S1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT11)).BeginInit();
            this.pnl1main8.SuspendLayout();
            this.pnl1Set8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev1S8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc18)).BeginInit();
            this.pnl1main7.SuspendLayout();
            this.pnl1Set7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev1S7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc17)).BeginInit();
            this.pnl1main6.SuspendLayout();
            this.pnl1Set6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev1S6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc16)).BeginInit();
            this.pnl1main5.SuspendLayout();
            this.pnl1Set5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev1S5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc15)).BeginInit();
            this.pnlTCPConn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrEHTInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrAlmInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrPortNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrScanTIme)).BeginInit();
            this.pnlDC.SuspendLayout();
            this.pnl2main4.SuspendLayout();
            this.pnl2Set4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev2S4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc24)).BeginInit();
            this.pnl2main8.SuspendLayout();
            this.pnl2Set8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev2S8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc28)).BeginInit();
            this.pnl2main3.SuspendLayout();
            this.pnl2Set3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev2S3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc23)).BeginInit();
            this.pnl2main6.SuspendLayout();
            this.pnl2Set6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev2S6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc26)).BeginInit();
            this.pnl2main7.SuspendLayout();
            this.pnl2Set7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev2S7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc27)).BeginInit();
            this.pnl2main5.SuspendLayout();
            this.pnl2Set5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev2S5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc25)).BeginInit();
            this.pnl2main2.SuspendLayout();
            this.pnl2Set2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev2S2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc22)).BeginInit();
            this.pnl2main1.SuspendLayout();
            this.pnl2Set1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrModDev2S1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarm21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEHT21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDetc21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errMain)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.pnlChart.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDET_Fail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctEHT_Fail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlmCond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAlarmState)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.pnlAbt.SuspendLayout();
            this.pnlExport.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEPT
            // 
            this.pnlEPT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlEPT.BackColor = System.Drawing.Color.Silver;
            this.pnlEPT.Controls.Add(this.pnl1main4);
            this.pnlEPT.Controls.Add(this.pnl1main3);
            this.pnlEPT.Controls.Add(this.pnl1main2);
            this.pnlEPT.Controls.Add(this.pnl1main1);
            this.pnlEPT.Controls.Add(this.pnl1main8);
            this.pnlEPT.Controls.Add(this.pnl1main7);
            this.pnlEPT.Controls.Add(this.pnl1main6);
            this.pnlEPT.Controls.Add(this.pnl1main5);
            this.pnlEPT.Location = new System.Drawing.Point(4, 74);
            this.pnlEPT.Name = "pnlEPT";
            this.pnlEPT.Size = new System.Drawing.Size(505, 610);
            this.pnlEPT.TabIndex = 0;
            this.pnlEPT.Visible = false;
            // 
            // pnl1main4
            // 
            this.pnl1main4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl1main4.BackgroundImage")));
            this.pnl1main4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl1main4.Controls.Add(this.pnl1Set4);
            this.pnl1main4.Controls.Add(this.lblUnit1S4);
            this.pnl1main4.Controls.Add(this.lblLoc1S4);
            this.pnl1main4.Controls.Add(this.lblMake1S4);
            this.pnl1main4.Controls.Add(this.pcbEHT14);
            this.pnl1main4.Controls.Add(this.pcbDetc14);
            this.pnl1main4.Controls.Add(this.pcbAlarm14);
            this.pnl1main4.Controls.Add(this.label63);
            this.pnl1main4.Controls.Add(this.label115);
            this.pnl1main4.Controls.Add(this.label116);
            this.pnl1main4.Controls.Add(this.btn4);
            this.pnl1main4.Controls.Add(this.lblReading1S4);
            this.pnl1main4.Controls.Add(this.lblTag1S4);
            this.pnl1main4.Controls.Add(this.btn1Set4);
            this.pnl1main4.Controls.Add(this.lblStatus1S4);
            this.pnl1main4.Controls.Add(this.label171);
            this.pnl1main4.Location = new System.Drawing.Point(5, 458);
            this.pnl1main4.Name = "pnl1main4";
            this.pnl1main4.Size = new System.Drawing.Size(245, 145);
            this.pnl1main4.TabIndex = 37;
            // 
            // pnl1Set4
            // 
            this.pnl1Set4.BackColor = System.Drawing.Color.White;
            this.pnl1Set4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl1Set4.Controls.Add(this.txtMake1S4);
            this.pnl1Set4.Controls.Add(this.lblMulFactr4);
            this.pnl1Set4.Controls.Add(this.label256);
            this.pnl1Set4.Controls.Add(this.nmrModDev1S4);
            this.pnl1Set4.Controls.Add(this.label10);
            this.pnl1Set4.Controls.Add(this.chkEnable1S4);
            this.pnl1Set4.Controls.Add(this.btn1Close4);
            this.pnl1Set4.Controls.Add(this.label11);
            this.pnl1Set4.Controls.Add(this.txtReadUnit1S4);
            this.pnl1Set4.Controls.Add(this.label12);
            this.pnl1Set4.Controls.Add(this.txtLoc1S4);
            this.pnl1Set4.Controls.Add(this.label13);
            this.pnl1Set4.Controls.Add(this.txtTag1S4);
            this.pnl1Set4.Controls.Add(this.label14);
            this.pnl1Set4.Controls.Add(this.cmbMulFactr1S4);
            this.pnl1Set4.Location = new System.Drawing.Point(0, 0);
            this.pnl1Set4.Name = "pnl1Set4";
            this.pnl1Set4.Size = new System.Drawing.Size(245, 145);
            this.pnl1Set4.TabIndex = 18;
            this.pnl1Set4.Visible = false;
            // 
            // txtMake1S4
            // 
            this.txtMake1S4.Font = new System.Drawing.Font("Microsoft Tai Le", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMake1S4.Location = new System.Drawing.Point(118, 62);
            this.txtMake1S4.Name = "txtMake1S4";
            this.txtMake1S4.Size = new System.Drawing.Size(100, 23);
            this.txtMake1S4.TabIndex = 45;
            this.txtMake1S4.Text = "Make";
            this.txtMake1S4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMulFactr4
            // 
            this.lblMulFactr4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMulFactr4.AutoSize = true;
            this.lblMulFactr4.BackColor = System.Drawing.Color.Transparent;
            this.lblMulFactr4.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMulFactr4.ForeColor = System.Drawing.Color.Black;
            this.lblMulFactr4.Location = new System.Drawing.Point(15, 104);
            this.lblMulFactr4.Name = "lblMulFactr4";
            this.lblMulFactr4.Size = new System.Drawing.Size(119, 20);
            this.lblMulFactr4.TabIndex = 46;
            this.lblMulFactr4.Text = "Multiply Factor";
            // 
            // label256
            // 
            this.label256.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label256.AutoSize = true;
            this.label256.BackColor = System.Drawing.Color.Transparent;
            this.label256.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label256.ForeColor = System.Drawing.Color.Black;
            this.label256.Location = new System.Drawing.Point(15, 63);
            this.label256.Name = "label256";
            this.label256.Size = new System.Drawing.Size(102, 20);
            this.label256.TabIndex = 44;
            this.label256.Text = "Device Make";
            // 
            // nmrModDev1S4
            // 
            this.nmrModDev1S4.Location = new System.Drawing.Point(118, 84);
            this.nmrModDev1S4.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nmrModDev1S4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrModDev1S4.Name = "nmrModDev1S4";
            this.nmrModDev1S4.Size = new System.Drawing.Size(100, 20);
            this.nmrModDev1S4.TabIndex = 43;
            this.nmrModDev1S4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmrModDev1S4.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(15, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 20);
            this.label10.TabIndex = 33;
            this.label10.Text = "Enable";
            // 
            // chkEnable1S4
            // 
            this.chkEnable1S4.AutoSize = true;
            this.chkEnable1S4.Checked = true;
            this.chkEnable1S4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable1S4.Location = new System.Drawing.Point(118, 125);
            this.chkEnable1S4.Name = "chkEnable1S4";
            this.chkEnable1S4.Size = new System.Drawing.Size(110, 17);
            this.chkEnable1S4.TabIndex = 32;
            this.chkEnable1S4.Text = "Select to Activate";
            this.chkEnable1S4.UseVisualStyleBackColor = true;
            // 
            // btn1Close4
            // 
            this.btn1Close4.BackColor = System.Drawing.Color.Transparent;
            this.btn1Close4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1Close4.BackgroundImage")));
            this.btn1Close4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn1Close4.FlatAppearance.BorderSize = 0;
            this.btn1Close4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn1Close4.Location = new System.Drawing.Point(220, 4);
            this.btn1Close4.Name = "btn1Close4";
            this.btn1Close4.Size = new System.Drawing.Size(20, 20);
            this.btn1Close4.TabIndex = 18;
            this.btn1Close4.UseVisualStyleBackColor = false;
            this.btn1Close4.Click += new System.EventHandler(this.btnSetPnlClose_Click);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(15, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 20);
            this.label11.TabIndex = 30;
            this.label11.Text = "Device ID";
            // 
            // txtReadUnit1S4
            // 
            this.txtReadUnit1S4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtReadUnit1S4.FormattingEnabled = true;
            this.txtReadUnit1S4.Items.AddRange(new object[] {
            "µR/Hr",
            "mR/Hr",
            "CPM"});
            this.txtReadUnit1S4.Location = new System.Drawing.Point(118, 42);
            this.txtReadUnit1S4.Name = "txtReadUnit1S4";
            this.txtReadUnit1S4.Size = new System.Drawing.Size(100, 21);
            this.txtReadUnit1S4.TabIndex = 43;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(15, 43);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 20);
            this.label12.TabIndex = 28;
            this.label12.Text = "Reading unit";
            // 
            // txtLoc1S4
            // 
            this.txtLoc1S4.Font = new System.Drawing.Font("Microsoft Tai Le", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoc1S4.Location = new System.Drawing.Point(118, 21);
            this.txtLoc1S4.Name = "txtLoc1S4";
            this.txtLoc1S4.Size = new System.Drawing.Size(100, 23);
            this.txtLoc1S4.TabIndex = 27;
            this.txtLoc1S4.Text = "Location";
            this.txtLoc1S4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(15, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 20);
            this.label13.TabIndex = 26;
            this.label13.Text = "Location";
            // 
            // txtTag1S4
            // 
            this.txtTag1S4.Font = new System.Drawing.Font("Microsoft Tai Le", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTag1S4.Location = new System.Drawing.Point(118, 0);
            this.txtTag1S4.Name = "txtTag1S4";
            this.txtTag1S4.Size = new System.Drawing.Size(100, 23);
            this.txtTag1S4.TabIndex = 25;
            this.txtTag1S4.Text = "Tag";
            this.txtTag1S4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(15, 1);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(36, 20);
            this.label14.TabIndex = 24;
            this.label14.Text = "Tag";
            // 
            // cmbMulFactr1S4
            // 
            this.cmbMulFactr1S4.BackColor = System.Drawing.Color.White;
            this.cmbMulFactr1S4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMulFactr1S4.FormattingEnabled = true;
            this.cmbMulFactr1S4.Items.AddRange(new object[] {
            "1",
            "10",
            "100",
            "0.1",
            "0.01",
            "0.001"});
            this.cmbMulFactr1S4.Location = new System.Drawing.Point(140, 103);
            this.cmbMulFactr1S4.Name = "cmbMulFactr1S4";
            this.cmbMulFactr1S4.Size = new System.Drawing.Size(78, 21);
            this.cmbMulFactr1S4.TabIndex = 47;
            // 
            // lblUnit1S4
            // 
            this.lblUnit1S4.AutoSize = true;
            this.lblUnit1S4.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit1S4.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F, System.Drawing.FontStyle.Italic);
            this.lblUnit1S4.Location = new System.Drawing.Point(169, 94);
            this.lblUnit1S4.Name = "lblUnit1S4";
            this.lblUnit1S4.Size = new System.Drawing.Size(0, 19);
            this.lblUnit1S4.TabIndex = 28;
            // 
            // lblLoc1S4
            // 
            this.lblLoc1S4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLoc1S4.AutoSize = true;
            this.lblLoc1S4.BackColor = System.Drawing.Color.Transparent;
            this.lblLoc1S4.Font = new System.Drawing.Font("Microsoft YaHei", 11F);
            this.lblLoc1S4.ForeColor = System.Drawing.Color.Black;
            this.lblLoc1S4.Location = new System.Drawing.Point(-1, 53);
            this.lblLoc1S4.Name = "lblLoc1S4";
            this.lblLoc1S4.Size = new System.Drawing.Size(68, 20);
            this.lblLoc1S4.TabIndex = 27;
            this.lblLoc1S4.Text = "location";
            // 
            // lblMake1S4
            // 
            this.lblMake1S4.AutoSize = true;
            this.lblMake1S4.BackColor = System.Drawing.Color.Transparent;
            this.lblMake1S4.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F, System.Drawing.FontStyle.Italic);
            this.lblMake1S4.Location = new System.Drawing.Point(3, 93);
            this.lblMake1S4.Name = "lblMake1S4";
            this.lblMake1S4.Size = new System.Drawing.Size(0, 19);
            this.lblMake1S4.TabIndex = 65;
            // 
            // pcbEHT14
            // 
            this.pcbEHT14.BackColor = System.Drawing.Color.Transparent;
            this.pcbEHT14.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pcbEHT14.ErrorImage")));
            this.pcbEHT14.Image = ((System.Drawing.Image)(resources.GetObject("pcbEHT14.Image")));
            this.pcbEHT14.InitialImage = null;
            this.pcbEHT14.Location = new System.Drawing.Point(95, 115);
            this.pcbEHT14.Name = "pcbEHT14";
            this.pcbEHT14.Size = new System.Drawing.Size(30, 30);
            this.pcbEHT14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEHT14.TabIndex = 36;
            this.pcbEHT14.TabStop = false;
            // 
            // pcbDetc14
            // 
            this.pcbDetc14.BackColor = System.Drawing.Color.Transparent;
            this.pcbDetc14.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pcbDetc14.ErrorImage")));
            this.pcbDetc14.Image = ((System.Drawing.Image)(resources.GetObject("pcbDetc14.Image")));
            this.pcbDetc14.InitialImage = null;
            this.pcbDetc14.Location = new System.Drawing.Point(153, 115);
            this.pcbDetc14.Name = "pcbDetc14";
            this.pcbDetc14.Size = new System.Drawing.Size(30, 30);
            this.pcbDetc14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbDetc14.TabIndex = 35;
            this.pcbDetc14.TabStop = false;
            // 
            // pcbAlarm14
            // 
            this.pcbAlarm14.BackColor = System.Drawing.Color.Transparent;
            this.pcbAlarm14.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pcbAlarm14.ErrorImage")));
            this.pcbAlarm14.Image = ((System.Drawing.Image)(resources.GetObject("pcbAlarm14.Image")));
            this.pcbAlarm14.InitialImage = null;
            this.pcbAlarm14.Location = new System.Drawing.Point(215, 115);
            this.pcbAlarm14.Name = "pcbAlarm14";
            this.pcbAlarm14.Size = new System.Drawing.Size(30, 30);
            this.pcbAlarm14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAlarm14.TabIndex = 14;
            this.pcbAlarm14.TabStop = false;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(184, 121);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(33, 19);
            this.label63.TabIndex = 42;
            this.label63.Text = "Alm";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.BackColor = System.Drawing.Color.Transparent;
            this.label115.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label115.Location = new System.Drawing.Point(125, 121);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(31, 19);
            this.label115.TabIndex = 41;
            this.label115.Text = "Det";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.BackColor = System.Drawing.Color.Transparent;
            this.label116.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label116.Location = new System.Drawing.Point(65, 121);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(33, 19);
            this.label116.TabIndex = 40;
            this.label116.Text = "EHT";
            // 
            // btn4
            // 
            this.btn4.BackColor = System.Drawing.Color.LawnGreen;
            this.btn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn4.BackgroundImage")));
            this.btn4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn4.Location = new System.Drawing.Point(188, 1);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(26, 28);
            this.btn4.TabIndex = 37;
            this.btn4.UseVisualStyleBackColor = false;
            this.btn4.Click += new System.EventHandler(this.btn4_Click);
            InitializeSlots();
            InitializeChannelsAndConnection();
            InitializeMenuAndStatusBar();
            InitializeUnitPanel();
            InitializeAboutAndExport();
            InitializeForm();
        }
    }
}
