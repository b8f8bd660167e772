/*
 * Builds the form's whole control tree in stages: the sixteen monitor slots, the two channel areas
 * and the connection dialog, the menu and status bar, the unit detail panel with its chart, the
 * about and export panels with the timers, and then the form itself. Slot controls are gathered
 * into parallel sixteen-entry arrays, so one index names the same slot in every array, and three
 * static helpers apply the caption and lamp styling that many controls share. Every stage only
 * sets properties, parents controls and hooks Form1's event handlers; none of it reads or stores
 * data. InitializeForm is written to come last, because it adds the top-level panels to the form
 * and then resumes layout from the innermost panels outward once every child is in place.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZENVOVIK
{
    partial class Form1
    {
        #region Slots
        /// <summary>
        /// The sixteen slots share one layout. As in Form1_Load, their controls are put in arrays,
        /// channel 1 slots 1 to 8 and then channel 2 slots 1 to 8, and what they share is set in
        /// one loop with the values InitializeComponent gives slot 4 of channel 1. The slots sit in
        /// a grid of two columns and four rows, pnlEPT for channel 1 and pnlDC for channel 2.
        /// </summary>
        private void InitializeSlots()
        {
            // Index order is the contract for every array in this method: entries 0 to 7 are
            // channel 1 slots 1 to 8 and entries 8 to 15 are channel 2 slots 1 to 8. For example,
            // i = 10 is channel 2, slot 3. The loop uses one index across all arrays, so an entry
            // out of place would wire one slot's controls into another slot's panel.
            Panel[] pnlMain = { pnl1main1, pnl1main2, pnl1main3, pnl1main4, pnl1main5, pnl1main6, pnl1main7, pnl1main8, pnl2main1, pnl2main2, pnl2main3, pnl2main4, pnl2main5, pnl2main6, pnl2main7, pnl2main8 };
            Panel[] pnlSet = { pnl1Set1, pnl1Set2, pnl1Set3, pnl1Set4, pnl1Set5, pnl1Set6, pnl1Set7, pnl1Set8, pnl2Set1, pnl2Set2, pnl2Set3, pnl2Set4, pnl2Set5, pnl2Set6, pnl2Set7, pnl2Set8 };
            TextBox[] txtTag = { txtTag1S1, txtTag1S2, txtTag1S3, txtTag1S4, txtTag1S5, txtTag1S6, txtTag1S7, txtTag1S8, txtTag2S1, txtTag2S2, txtTag2S3, txtTag2S4, txtTag2S5, txtTag2S6, txtTag2S7, txtTag2S8 };
            TextBox[] txtLoc = { txtLoc1S1, txtLoc1S2, txtLoc1S3, txtLoc1S4, txtLoc1S5, txtLoc1S6, txtLoc1S7, txtLoc1S8, txtLoc2S1, txtLoc2S2, txtLoc2S3, txtLoc2S4, txtLoc2S5, txtLoc2S6, txtLoc2S7, txtLoc2S8 };
            TextBox[] txtMake = { txtMake1S1, txtMake1S2, txtMake1S3, txtMake1S4, txtMake1S5, txtMake1S6, txtMake1S7, txtMake1S8, txtMake2S1, txtMake2S2, txtMake2S3, txtMake2S4, txtMake2S5, txtMake2S6, txtMake2S7, txtMake2S8 };
            ComboBox[] cmbUnit = { txtReadUnit1S1, txtReadUnit1S2, txtReadUnit1S3, txtReadUnit1S4, txtReadUnit1S5, txtReadUnit1S6, txtReadUnit1S7, txtReadUnit1S8, txtReadUnit2S1, txtReadUnit2S2, txtReadUnit2S3, txtReadUnit2S4, txtReadUnit2S5, txtReadUnit2S6, txtReadUnit2S7, txtReadUnit2S8 };
            ComboBox[] cmbMulFactr = { cmbMulFactr1S1, cmbMulFactr1S2, cmbMulFactr1S3, cmbMulFactr1S4, cmbMulFactr1S5, cmbMulFactr1S6, cmbMulFactr1S7, cmbMulFactr1S8, cmbMulFactr2S1, cmbMulFactr2S2, cmbMulFactr2S3, cmbMulFactr2S4, cmbMulFactr2S5, cmbMulFactr2S6, cmbMulFactr2S7, cmbMulFactr2S8 };
            NumericUpDown[] nmrModDev = { nmrModDev1S1, nmrModDev1S2, nmrModDev1S3, nmrModDev1S4, nmrModDev1S5, nmrModDev1S6, nmrModDev1S7, nmrModDev1S8, nmrModDev2S1, nmrModDev2S2, nmrModDev2S3, nmrModDev2S4, nmrModDev2S5, nmrModDev2S6, nmrModDev2S7, nmrModDev2S8 };
            CheckBox[] chkEnable = { chkEnable1S1, chkEnable1S2, chkEnable1S3, chkEnable1S4, chkEnable1S5, chkEnable1S6, chkEnable1S7, chkEnable1S8, chkEnable2S1, chkEnable2S2, chkEnable2S3, chkEnable2S4, chkEnable2S5, chkEnable2S6, chkEnable2S7, chkEnable2S8 };
            Button[] btnClose = { btn1Close1, btn1Close2, btn1Close3, btn1Close4, btn1Close5, btn1Close6, btn1Close7, btn1Close8, btn2Close1, btn2Close2, btn2Close3, btn2Close4, btn2Close5, btn2Close6, btn2Close7, btn2Close8 };
            Button[] btnSet = { btn1Set1, btn1Set2, btn1Set3, btn1Set4, btn1Set5, btn1Set6, btn1Set7, btn1Set8, btn2Set1, btn2Set2, btn2Set3, btn2Set4, btn2Set5, btn2Set6, btn2Set7, btn2Set8 };
            // These buttons are numbered straight through both channels, so index i holds
            // btn(i+1). For example, btn9 is channel 2, slot 1.
            Button[] btnUnit = { btn1, btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, btn10, btn11, btn12, btn13, btn14, btn15, btn16 };
            // This array is paired by index with btnUnit. Each slot gets its own click handler
            // here, while every Set button and every Close button shares a single handler.
            System.EventHandler[] btnUnitClick = { btn1_Click, btn2_Click, btn3_Click, btn4_Click, btn5_Click, btn6_Click, btn7_Click, btn8_Click, btn9_Click, btn10_Click, btn11_Click, btn12_Click, btn13_Click, btn14_Click, btn15_Click, btn16_Click };
            Label[] lblTag = { lblTag1S1, lblTag1S2, lblTag1S3, lblTag1S4, lblTag1S5, lblTag1S6, lblTag1S7, lblTag1S8, lblTag2S1, lblTag2S2, lblTag2S3, lblTag2S4, lblTag2S5, lblTag2S6, lblTag2S7, lblTag2S8 };
            Label[] lblLoc = { lblLoc1S1, lblLoc1S2, lblLoc1S3, lblLoc1S4, lblLoc1S5, lblLoc1S6, lblLoc1S7, lblLoc1S8, lblLoc2S1, lblLoc2S2, lblLoc2S3, lblLoc2S4, lblLoc2S5, lblLoc2S6, lblLoc2S7, lblLoc2S8 };
            Label[] lblUnit = { lblUnit1S1, lblUnit1S2, lblUnit1S3, lblUnit1S4, lblUnit1S5, lblUnit1S6, lblUnit1S7, lblUnit1S8, lblUnit2S1, lblUnit2S2, lblUnit2S3, lblUnit2S4, lblUnit2S5, lblUnit2S6, lblUnit2S7, lblUnit2S8 };
            Label[] lblMake = { lblMake1S1, lblMake1S2, lblMake1S3, lblMake1S4, lblMake1S5, lblMake1S6, lblMake1S7, lblMake1S8, lblMake2S1, lblMake2S2, lblMake2S3, lblMake2S4, lblMake2S5, lblMake2S6, lblMake2S7, lblMake2S8 };
            Label[] lblReading = { lblReading1S1, lblReading1S2, lblReading1S3, lblReading1S4, lblReading1S5, lblReading1S6, lblReading1S7, lblReading1S8, lblReading2S1, lblReading2S2, lblReading2S3, lblReading2S4, lblReading2S5, lblReading2S6, lblReading2S7, lblReading2S8 };
            Label[] lblStatus = { lblStatus1S1, lblStatus1S2, lblStatus1S3, lblStatus1S4, lblStatus1S5, lblStatus1S6, lblStatus1S7, lblStatus1S8, lblStatus2S1, lblStatus2S2, lblStatus2S3, lblStatus2S4, lblStatus2S5, lblStatus2S6, lblStatus2S7, lblStatus2S8 };
            Label[] lblMulFactr = { lblMulFactr1, lblMulFactr2, lblMulFactr3, lblMulFactr4, lblMulFactr5, lblMulFactr6, lblMulFactr7, lblMulFactr8, lblMulFactr9, lblMulFactr10, lblMulFactr11, lblMulFactr12, lblMulFactr13, lblMulFactr14, lblMulFactr15, lblMulFactr16 };
            PictureBox[] pcbEHT = { pcbEHT11, pcbEHT12, pcbEHT13, pcbEHT14, pcbEHT15, pcbEHT16, pcbEHT17, pcbEHT18, pcbEHT21, pcbEHT22, pcbEHT23, pcbEHT24, pcbEHT25, pcbEHT26, pcbEHT27, pcbEHT28 };
            PictureBox[] pcbDetc = { pcbDetc11, pcbDetc12, pcbDetc13, pcbDetc14, pcbDetc15, pcbDetc16, pcbDetc17, pcbDetc18, pcbDetc21, pcbDetc22, pcbDetc23, pcbDetc24, pcbDetc25, pcbDetc26, pcbDetc27, pcbDetc28 };
            PictureBox[] pcbAlarm = { pcbAlarm11, pcbAlarm12, pcbAlarm13, pcbAlarm14, pcbAlarm15, pcbAlarm16, pcbAlarm17, pcbAlarm18, pcbAlarm21, pcbAlarm22, pcbAlarm23, pcbAlarm24, pcbAlarm25, pcbAlarm26, pcbAlarm27, pcbAlarm28 };
            // Caption labels, in the order each slot creates them.
            Label[] lblMakeCaption = { label253, label254, label255, label256, label257, label258, label259, label260, label261, label262, label263, label264, label265, label266, label267, label268 };
            // The label numbers follow no pattern, so only an entry's position ties it to a slot.
            // Swapping two entries would put a caption into the wrong slot's settings panel.
            Label[] lblEnableCaption = { label123, label131, label30, label10, label44, label31, label51, label17, label3, label130, label67, label15, label108, label82, label95, label46 };
            Label[] lblModDevCaption = { label122, label132, label52, label11, label73, label32, label154, label18, label4, label136, label68, label16, label109, label83, label96, label47 };
            Label[] lblUnitCaption = { label121, label133, label53, label12, label75, label33, label155, label19, label6, label137, label69, label22, label110, label84, label97, label56 };
            Label[] lblLocCaption = { label120, label134, label54, label13, label144, label34, label156, label20, label7, label138, label70, label23, label111, label85, label98, label57 };
            Label[] lblTagCaption = { label119, label135, label55, label14, label145, label35, label157, label21, label9, label139, label71, label24, label112, label86, label99, label58 };
            Label[] lblAlmCaption = { label38, label5, label29, label63, label41, label48, label87, label91, label39, label65, label76, label129, label64, label81, label100, label104 };
            Label[] lblDetCaption = { label59, label27, label61, label115, label42, label49, label89, label113, label40, label72, label79, label140, label78, label92, label101, label105 };
            Label[] lblEHTCaption = { label60, label28, label62, label116, label43, label50, label90, label117, label45, label74, label128, label142, label80, label94, label103, label106 };
            // The loop gives these labels only AutoSize, colour, position and tab index. It gives
            // them no Name and no text.
            Label[] lblSlot = { label8, label147, label88, label171, label114, label161, label178, label185, label141, label149, label66, label77, label127, label107, label102, label93 };

            // 16 is two channels times eight slots. The same count appears in InitializeForm's
            // resume loop.
            for (int i = 0; i < 16; i++)
            {
                // Adding an int to "S" turns the whole expression into a string. For example, i =
                // 9 gives 9 / 8 + 1 = 2 and 9 % 8 + 1 = 2, so slot is "2S2" and the names become
                // txtMake2S2, nmrModDev2S2 and so on.
                string slot = (i / 8 + 1) + "S" + (i % 8 + 1);
                // The same two digits without the "S", so i = 9 gives "22" for pcbEHT22. ToString
                // on the first operand makes + join text; two ints alone would be added as
                // numbers.
                string box = (i / 8 + 1).ToString() + (i % 8 + 1);
                // Slot 4 of channel 1 is laid out in InitializeComponent.
                if (i != 3)
                {
                    // 
                    // pnlXmainY
                    // 
                    pnlMain[i].BackgroundImageLayout = ImageLayout.Stretch;
                    // In a Controls collection the earliest-added child sits in front. Adding
                    // pnlSet first means that, once shown, it covers every other control of the
                    // slot.
                    pnlMain[i].Controls.Add(pnlSet[i]);
                    pnlMain[i].Controls.Add(lblUnit[i]);
                    pnlMain[i].Controls.Add(lblLoc[i]);
                    pnlMain[i].Controls.Add(lblMake[i]);
                    pnlMain[i].Controls.Add(pcbEHT[i]);
                    pnlMain[i].Controls.Add(pcbDetc[i]);
                    pnlMain[i].Controls.Add(pcbAlarm[i]);
                    pnlMain[i].Controls.Add(lblAlmCaption[i]);
                    pnlMain[i].Controls.Add(lblDetCaption[i]);
                    pnlMain[i].Controls.Add(lblEHTCaption[i]);
                    pnlMain[i].Controls.Add(btnUnit[i]);
                    pnlMain[i].Controls.Add(lblReading[i]);
                    pnlMain[i].Controls.Add(lblTag[i]);
                    pnlMain[i].Controls.Add(btnSet[i]);
                    pnlMain[i].Controls.Add(lblStatus[i]);
                    pnlMain[i].Controls.Add(lblSlot[i]);
                    // Slots 1 to 4 of a channel fill the left column and slots 5 to 8 the right
                    // column, with rows taken from i % 4. For example, i = 5 gives x = 5 + 250 × 1
                    // = 255 and y = 5 + 151 × 1 = 156. The 250 and 151 steps leave 5 px and 6 px
                    // gaps between the 245 × 145 panels, and the far corner (500, 603) lies inside
                    // pnlDC's 505 × 610.
                    pnlMain[i].Location = new Point(5 + 250 * (i % 8 / 4), 5 + 151 * (i % 4));
                    // The name is rebuilt from the index. For example, i = 12 gives "pnl2main5".
                    pnlMain[i].Name = "pnl" + (i / 8 + 1) + "main" + (i % 8 + 1);
                    pnlMain[i].Size = new Size(245, 145);
                    pnlMain[i].TabIndex = 37;
                    // 
                    // pnlXSetY
                    // 
                    pnlSet[i].BackColor = Color.White;
                    pnlSet[i].BorderStyle = BorderStyle.FixedSingle;
                    pnlSet[i].Controls.Add(txtMake[i]);
                    pnlSet[i].Controls.Add(lblMulFactr[i]);
                    pnlSet[i].Controls.Add(lblMakeCaption[i]);
                    pnlSet[i].Controls.Add(nmrModDev[i]);
                    pnlSet[i].Controls.Add(lblEnableCaption[i]);
                    pnlSet[i].Controls.Add(chkEnable[i]);
                    pnlSet[i].Controls.Add(btnClose[i]);
                    pnlSet[i].Controls.Add(lblModDevCaption[i]);
                    pnlSet[i].Controls.Add(cmbUnit[i]);
                    pnlSet[i].Controls.Add(lblUnitCaption[i]);
                    pnlSet[i].Controls.Add(txtLoc[i]);
                    pnlSet[i].Controls.Add(lblLocCaption[i]);
                    pnlSet[i].Controls.Add(txtTag[i]);
                    pnlSet[i].Controls.Add(lblTagCaption[i]);
                    pnlSet[i].Controls.Add(cmbMulFactr[i]);
                    // The settings panel has the same size as its slot panel and sits at its
                    // origin, so when visible it overlays the whole slot.
                    pnlSet[i].Location = new Point(0, 0);
                    pnlSet[i].Name = "pnl" + (i / 8 + 1) + "Set" + (i % 8 + 1);
                    pnlSet[i].Size = new Size(245, 145);
                    pnlSet[i].TabIndex = 18;
                    // Starts hidden, and nothing in this file shows it. The slot's readings stay
                    // in view until some handler makes the panel visible.
                    pnlSet[i].Visible = false;
                    // 
                    // txtMakeXSY
                    // 
                    txtMake[i].Font = new Font("Microsoft Tai Le", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    // The settings panel is laid out as a two-column form. Captions sit at x = 15
                    // and editors at x = 118, in rows at y = 0 (Tag), 21 (Location), 42 (unit), 62
                    // (Make), 84 (Device ID), 103 (factor) and 125 (Enable).
                    txtMake[i].Location = new Point(118, 62);
                    txtMake[i].Name = "txtMake" + slot;
                    txtMake[i].Size = new Size(100, 23);
                    txtMake[i].TabIndex = 45;
                    // The field starts out holding the word "Make" as its text, not as an empty
                    // box with a hint. Code that reads it gets "Make" until the user types over
                    // it.
                    txtMake[i].Text = "Make";
                    txtMake[i].TextAlign = HorizontalAlignment.Center;
                    // 
                    // captions of the settings panel
                    // 
                    SetCaption(lblMulFactr[i], new Point(15, 104), new Size(119, 20), 46, "Multiply Factor");
                    lblMulFactr[i].Name = "lblMulFactr" + (i + 1);
                    SetCaption(lblMakeCaption[i], new Point(15, 63), new Size(102, 20), 44, "Device Make");
                    SetCaption(lblEnableCaption[i], new Point(15, 123), new Size(57, 20), 33, "Enable");
                    SetCaption(lblModDevCaption[i], new Point(15, 84), new Size(77, 20), 30, "Device ID");
                    SetCaption(lblUnitCaption[i], new Point(15, 43), new Size(101, 20), 28, "Reading unit");
                    SetCaption(lblLocCaption[i], new Point(15, 22), new Size(72, 20), 26, "Location");
                    SetCaption(lblTagCaption[i], new Point(15, 1), new Size(36, 20), 24, "Tag");
                    // 
                    // nmrModDevXSY
                    // 
                    nmrModDev[i].Location = new Point(118, 84);
                    // The decimal(int[]) form takes the low, middle and high 32 bits plus a flags
                    // word. { 247, 0, 0, 0 } is therefore exactly 247, and the field accepts whole
                    // values from 1 to 247.
                    nmrModDev[i].Maximum = new decimal(new int[] { 247, 0, 0, 0 });
                    nmrModDev[i].Minimum = new decimal(new int[] { 1, 0, 0, 0 });
                    nmrModDev[i].Name = "nmrModDev" + slot;
                    nmrModDev[i].Size = new Size(100, 20);
                    nmrModDev[i].TabIndex = 43;
                    nmrModDev[i].TextAlign = HorizontalAlignment.Center;
                    // Each slot starts on its own ID, i + 1, so the slots get 1 to 16 in index
                    // order. Minimum and Maximum are set first, and every one of these defaults
                    // falls inside 1 to 247.
                    nmrModDev[i].Value = new decimal(new int[] { i + 1, 0, 0, 0 });
                    // 
                    // chkEnableXSY
                    // 
                    chkEnable[i].AutoSize = true;
                    // Checked and CheckState are set together and agree. Every slot therefore
                    // starts out enabled.
                    chkEnable[i].Checked = true;
                    chkEnable[i].CheckState = CheckState.Checked;
                    chkEnable[i].Location = new Point(118, 125);
                    chkEnable[i].Name = "chkEnable" + slot;
                    chkEnable[i].Size = new Size(110, 17);
                    chkEnable[i].TabIndex = 32;
                    chkEnable[i].Text = "Select to Activate";
                    chkEnable[i].UseVisualStyleBackColor = true;
                    // 
                    // btnXCloseY
                    // 
                    btnClose[i].BackColor = Color.Transparent;
                    btnClose[i].BackgroundImageLayout = ImageLayout.Stretch;
                    btnClose[i].FlatAppearance.BorderSize = 0;
                    btnClose[i].FlatStyle = FlatStyle.Flat;
                    // The close button sits in the settings panel's top-right corner: 220 + 20 =
                    // 240, inside the 245 width.
                    btnClose[i].Location = new Point(220, 4);
                    btnClose[i].Name = "btn" + (i / 8 + 1) + "Close" + (i % 8 + 1);
                    btnClose[i].Size = new Size(20, 20);
                    btnClose[i].TabIndex = 18;
                    btnClose[i].UseVisualStyleBackColor = false;
                    // One handler serves all sixteen close buttons. The clicked button arrives as
                    // the sender, which is the only way the handler can tell the slots apart.
                    btnClose[i].Click += new System.EventHandler(this.btnSetPnlClose_Click);
                    // 
                    // txtReadUnitXSY
                    // 
                    cmbUnit[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbUnit[i].FormattingEnabled = true;
                    // The unit strings become the items exactly as written, including the µ sign.
                    // Any code that compares the selected text must use the same characters.
                    cmbUnit[i].Items.AddRange(new object[] { "µR/Hr", "mR/Hr", "CPM" });
                    cmbUnit[i].Location = new Point(118, 42);
                    cmbUnit[i].Name = "txtReadUnit" + slot;
                    cmbUnit[i].Size = new Size(100, 21);
                    cmbUnit[i].TabIndex = 43;
                    // 
                    // txtLocXSY
                    // 
                    txtLoc[i].Font = new Font("Microsoft Tai Le", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    txtLoc[i].Location = new Point(118, 21);
                    txtLoc[i].Name = "txtLoc" + slot;
                    txtLoc[i].Size = new Size(100, 23);
                    txtLoc[i].TabIndex = 27;
                    txtLoc[i].Text = "Location";
                    txtLoc[i].TextAlign = HorizontalAlignment.Center;
                    // 
                    // txtTagXSY
                    // 
                    txtTag[i].Font = new Font("Microsoft Tai Le", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    txtTag[i].Location = new Point(118, 0);
                    txtTag[i].Name = "txtTag" + slot;
                    txtTag[i].Size = new Size(100, 23);
                    txtTag[i].TabIndex = 25;
                    txtTag[i].Text = "Tag";
                    txtTag[i].TextAlign = HorizontalAlignment.Center;
                    // 
                    // cmbMulFactrXSY
                    // 
                    cmbMulFactr[i].BackColor = Color.White;
                    cmbMulFactr[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbMulFactr[i].FormattingEnabled = true;
                    cmbMulFactr[i].Items.AddRange(new object[] { "1", "10", "100", "0.1", "0.01", "0.001" });
                    // This box is narrower (78) and starts further right (140) than the other
                    // editors, because its caption "Multiply Factor" runs from x = 15 to 134.
                    cmbMulFactr[i].Location = new Point(140, 103);
                    cmbMulFactr[i].Name = "cmbMulFactr" + slot;
                    cmbMulFactr[i].Size = new Size(78, 21);
                    cmbMulFactr[i].TabIndex = 47;
                    // 
                    // lblUnitXSY
                    // 
                    lblUnit[i].AutoSize = true;
                    lblUnit[i].BackColor = Color.Transparent;
                    lblUnit[i].Font = new Font("Microsoft YaHei", 9.5F, FontStyle.Italic);
                    // The unit label sits on the right of the slot, under the reading. With no
                    // text it has zero width until code fills it.
                    lblUnit[i].Location = new Point(169, 94);
                    lblUnit[i].Name = "lblUnit" + slot;
                    lblUnit[i].Size = new Size(0, 19);
                    lblUnit[i].TabIndex = 28;
                    // 
                    // lblLocXSY
                    // 
                    lblLoc[i].Anchor = AnchorStyles.Top;
                    lblLoc[i].AutoSize = true;
                    lblLoc[i].BackColor = Color.Transparent;
                    lblLoc[i].Font = new Font("Microsoft YaHei", 11F);
                    lblLoc[i].ForeColor = Color.Black;
                    // Placed at x = -1 with only a Top anchor. The label keeps its distance from
                    // the top, while a width change of the parent shifts it sideways
                    // proportionally.
                    lblLoc[i].Location = new Point(-1, 53);
                    lblLoc[i].Name = "lblLoc" + slot;
                    lblLoc[i].Size = new Size(68, 20);
                    lblLoc[i].TabIndex = 27;
                    lblLoc[i].Text = "location";
                    // 
                    // lblMakeXSY
                    // 
                    lblMake[i].AutoSize = true;
                    lblMake[i].BackColor = Color.Transparent;
                    lblMake[i].Font = new Font("Microsoft YaHei", 9.5F, FontStyle.Italic);
                    lblMake[i].Location = new Point(3, 93);
                    lblMake[i].Name = "lblMake" + slot;
                    lblMake[i].Size = new Size(0, 19);
                    lblMake[i].TabIndex = 65;
                    // 
                    // pcbEHTXY, pcbDetcXY, pcbAlarmXY
                    // 
                    SetLamp(pcbEHT[i], "pcbEHT" + box, new Point(95, 115), 36);
                    SetLamp(pcbDetc[i], "pcbDetc" + box, new Point(153, 115), 35);
                    SetLamp(pcbAlarm[i], "pcbAlarm" + box, new Point(215, 115), 14);
                    // 
                    // captions of the lamps
                    // 
                    SetLampCaption(lblAlmCaption[i], new Point(184, 121), new Size(33, 19), 42, "Alm");
                    SetLampCaption(lblDetCaption[i], new Point(125, 121), new Size(31, 19), 41, "Det");
                    SetLampCaption(lblEHTCaption[i], new Point(65, 121), new Size(33, 19), 40, "EHT");
                    // 
                    // btnN
                    // 
                    btnUnit[i].BackColor = Color.LawnGreen;
                    btnUnit[i].BackgroundImageLayout = ImageLayout.Stretch;
                    // The unit button (x = 188) and the Set button (x = 216) are both 26 × 28 and
                    // sit side by side in the slot's top-right corner, ending at 242.
                    btnUnit[i].Location = new Point(188, 1);
                    btnUnit[i].Name = "btn" + (i + 1);
                    btnUnit[i].Size = new Size(26, 28);
                    btnUnit[i].TabIndex = 37;
                    btnUnit[i].UseVisualStyleBackColor = false;
                    // Wrapping the array entry creates a new EventHandler for the same target
                    // method. Each call of this method adds one more subscription.
                    btnUnit[i].Click += new System.EventHandler(btnUnitClick[i]);
                }
                // Each factor list starts on "1", the default of mulFactor.
                cmbMulFactr[i].SelectedIndex = 0;
                // From here on the code runs for all sixteen slots, including i = 3. Any value
                // below therefore overrides what slot 4 had before.
                pnlMain[i].DoubleClick += new System.EventHandler(this.pnlMain_DoubleClick);
                // 
                // lblReadingXSY
                // 
                lblReading[i].AutoSize = true;
                lblReading[i].BackColor = Color.Transparent;
                // The reading uses a much larger font than anything else in the slot: 50 pt bold,
                // in red.
                lblReading[i].Font = new Font("DFGothic-EB", 50F, FontStyle.Bold);
                lblReading[i].ForeColor = Color.Red;
                // No Size is set; AutoSize fits the label to whatever reading text code puts in
                // it. Its origin (52, 30) places it in the upper middle of the slot.
                lblReading[i].Location = new Point(52, 30);
                lblReading[i].Name = "lblReading" + slot;
                lblReading[i].TabIndex = 29;
                // 
                // lblTagXSY
                // 
                lblTag[i].AutoSize = true;
                lblTag[i].BackColor = Color.Transparent;
                lblTag[i].Font = new Font("Microsoft YaHei", 11F);
                lblTag[i].ForeColor = Color.Black;
                // The tag label sits at the top-left corner, left of the two buttons that start at
                // x = 188.
                lblTag[i].Location = new Point(3, 5);
                lblTag[i].Name = "lblTag" + slot;
                lblTag[i].TabIndex = 26;
                // 
                // btnXSetY
                // 
                btnSet[i].BackgroundImageLayout = ImageLayout.Stretch;
                btnSet[i].Location = new Point(216, 1);
                btnSet[i].Name = "btn" + (i / 8 + 1) + "Set" + (i % 8 + 1);
                btnSet[i].Size = new Size(26, 28);
                btnSet[i].TabIndex = 38;
                btnSet[i].UseVisualStyleBackColor = true;
                // All sixteen Set buttons share btnSetting_Click, which receives the clicked
                // button as its sender.
                btnSet[i].Click += new System.EventHandler(this.btnSetting_Click);
                // 
                // lblStatusXSY
                // 
                lblStatus[i].AutoSize = true;
                lblStatus[i].BackColor = Color.Transparent;
                lblStatus[i].Font = new Font("Microsoft YaHei", 9.5F);
                // The status text shares the bottom row with the lamp captions, and the first
                // caption starts at x = 65. A longer status text runs under the EHT caption.
                lblStatus[i].Location = new Point(3, 121);
                lblStatus[i].Name = "lblStatus" + slot;
                lblStatus[i].TabIndex = 39;
                // 
                // the slot's last label, which no code fills
                // 
                lblSlot[i].AutoSize = true;
                lblSlot[i].BackColor = Color.Transparent;
                // Placed at the slot's origin, just above and left of the tag label at (3, 5).
                lblSlot[i].Location = new Point(0, 0);
                lblSlot[i].TabIndex = 66;
            }
        }

        /// <summary>
        /// A caption of a slot's settings panel, styled as in InitializeComponent.
        /// </summary>
        private static void SetCaption(Label label, Point location, Size size, int tabIndex, string text)
        {
            // Anchoring only to Top keeps the caption's distance from the top edge. Because it has
            // neither Left nor Right, a width change of the parent moves it to keep its relative
            // horizontal place.
            label.Anchor = AnchorStyles.Top;
            // With AutoSize on, the label resizes to its text, so the size passed in is only a
            // starting value.
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Font = new Font("Microsoft YaHei", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label.ForeColor = Color.Black;
            label.Location = location;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        /// <summary>
        /// A caption beside a slot's lamps, styled as in InitializeComponent.
        /// </summary>
        private static void SetLampCaption(Label label, Point location, Size size, int tabIndex, string text)
        {
            // The same pattern as SetCaption but with a smaller 9.5 pt font, no Anchor and no
            // ForeColor. The captions keep the default anchoring and text colour.
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Font = new Font("Microsoft YaHei", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label.Location = location;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        /// <summary>
        /// A lamp (EHT, detector or alarm), styled as in InitializeComponent.
        /// </summary>
        private static void SetLamp(PictureBox lamp, string name, Point location, int tabIndex)
        {
            lamp.BackColor = Color.Transparent;
            // InitialImage is what a PictureBox shows while an image loads asynchronously. Null
            // means nothing is shown during such a load.
            lamp.InitialImage = null;
            lamp.Location = location;
            lamp.Name = name;
            // Every lamp is a fixed 30 × 30 square. StretchImage scales whatever image code
            // assigns to fill it, whatever the image's own size.
            lamp.Size = new Size(30, 30);
            lamp.SizeMode = PictureBoxSizeMode.StretchImage;
            lamp.TabIndex = tabIndex;
            // Lamps only show state, so they are left out of keyboard tab order.
            lamp.TabStop = false;
        }
        #endregion

        #region Channels and connection
        private void InitializeChannelsAndConnection()
        {
            // 
            // pnlDC
            // 
            this.pnlDC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDC.BackColor = System.Drawing.Color.Silver;
            // The add order 4, 3, 2, 1, 8, 7, 6, 5 only sets z-order. Where each slot sits comes
            // from the grid formula in InitializeSlots.
            this.pnlDC.Controls.Add(this.pnl2main4);
            this.pnlDC.Controls.Add(this.pnl2main3);
            this.pnlDC.Controls.Add(this.pnl2main2);
            this.pnlDC.Controls.Add(this.pnl2main1);
            this.pnlDC.Controls.Add(this.pnl2main8);
            this.pnlDC.Controls.Add(this.pnl2main7);
            this.pnlDC.Controls.Add(this.pnl2main6);
            this.pnlDC.Controls.Add(this.pnl2main5);
            // The channel 2 area starts at x = 515, just right of a 505-wide channel 1 area, and
            // at y = 74, under the channel captions at y = 40.
            this.pnlDC.Location = new System.Drawing.Point(515, 74);
            this.pnlDC.Name = "pnlDC";
            this.pnlDC.Size = new System.Drawing.Size(505, 610);
            this.pnlDC.TabIndex = 1;
            // Channel 2 starts hidden. Its eight slots are not visible until code shows pnlDC.
            this.pnlDC.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "Channel 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold);
            // The channel 2 caption at x = 519 lines up with pnlDC's left edge at 515, just as the
            // channel 1 caption sits at x = 8.
            this.label2.Location = new System.Drawing.Point(519, 40);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Channel 2";
            // 
            // pnlTCPConn
            // 
            this.pnlTCPConn.BackColor = System.Drawing.Color.White;
            this.pnlTCPConn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTCPConn.Controls.Add(this.label151);
            this.pnlTCPConn.Controls.Add(this.nmrEHTInterval);
            this.pnlTCPConn.Controls.Add(this.label152);
            this.pnlTCPConn.Controls.Add(this.label148);
            this.pnlTCPConn.Controls.Add(this.nmrAlmInterval);
            this.pnlTCPConn.Controls.Add(this.label150);
            this.pnlTCPConn.Controls.Add(this.nmrPortNo);
            this.pnlTCPConn.Controls.Add(this.label37);
            this.pnlTCPConn.Controls.Add(this.nmrScanTIme);
            this.pnlTCPConn.Controls.Add(this.label36);
            this.pnlTCPConn.Controls.Add(this.btnConnect);
            this.pnlTCPConn.Controls.Add(this.txtIp);
            this.pnlTCPConn.Controls.Add(this.label26);
            this.pnlTCPConn.Controls.Add(this.label25);
            this.pnlTCPConn.Controls.Add(this.btnTcpPanelCLose);
            // This panel has the same top-left corner (300, 200) as pnlAbt. Because InitializeForm
            // adds it to the form first, it is drawn in front of the about panel.
            this.pnlTCPConn.Location = new System.Drawing.Point(300, 200);
            this.pnlTCPConn.Name = "pnlTCPConn";
            this.pnlTCPConn.Size = new System.Drawing.Size(420, 270);
            this.pnlTCPConn.TabIndex = 4;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold);
            this.label25.Location = new System.Drawing.Point(15, 10);
            this.label25.Name = "label25";
            this.label25.TabIndex = 0;
            this.label25.Text = "Connection Settings";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 53);
            this.label26.Name = "label26";
            this.label26.TabIndex = 1;
            this.label26.Text = "IP Address";
            // 
            // txtIp
            // 
            this.txtIp.Location = new System.Drawing.Point(200, 50);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(150, 20);
            this.txtIp.TabIndex = 2;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(20, 83);
            this.label37.Name = "label37";
            this.label37.TabIndex = 3;
            this.label37.Text = "Port No.";
            // 
            // nmrPortNo
            // 
            this.nmrPortNo.Location = new System.Drawing.Point(200, 80);
            // Port numbers are limited to 1 to 65535, and the default of 502 falls inside that
            // range.
            this.nmrPortNo.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nmrPortNo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmrPortNo.Name = "nmrPortNo";
            this.nmrPortNo.Size = new System.Drawing.Size(150, 20);
            this.nmrPortNo.TabIndex = 4;
            this.nmrPortNo.Value = new decimal(new int[] { 502, 0, 0, 0 });
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(20, 113);
            this.label36.Name = "label36";
            this.label36.TabIndex = 5;
            this.label36.Text = "Scan Time (sec)";
            // 
            // nmrScanTIme
            // 
            this.nmrScanTIme.Location = new System.Drawing.Point(200, 110);
            // Scan time runs from 1 to 3600, which the caption gives in seconds, and starts at the
            // minimum of 1.
            this.nmrScanTIme.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.nmrScanTIme.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmrScanTIme.Name = "nmrScanTIme";
            this.nmrScanTIme.Size = new System.Drawing.Size(150, 20);
            this.nmrScanTIme.TabIndex = 6;
            this.nmrScanTIme.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(20, 143);
            this.label148.Name = "label148";
            this.label148.TabIndex = 7;
            this.label148.Text = "Alarm Sound Interval";
            // 
            // nmrAlmInterval
            // 
            this.nmrAlmInterval.Location = new System.Drawing.Point(200, 140);
            // No Minimum is set, so the NumericUpDown default of 0 applies. The range is 0 to 1440
            // minutes (one day), and the field starts at 15.
            this.nmrAlmInterval.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.nmrAlmInterval.Name = "nmrAlmInterval";
            this.nmrAlmInterval.Size = new System.Drawing.Size(150, 20);
            this.nmrAlmInterval.TabIndex = 8;
            this.nmrAlmInterval.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(355, 143);
            this.label150.Name = "label150";
            this.label150.TabIndex = 9;
            this.label150.Text = "min";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(20, 173);
            this.label151.Name = "label151";
            this.label151.TabIndex = 10;
            this.label151.Text = "EHT / Det Beep Interval";
            // 
            // nmrEHTInterval
            // 
            this.nmrEHTInterval.Location = new System.Drawing.Point(200, 170);
            // Same range as the alarm interval, 0 to 1440 minutes, but it starts at 10.
            this.nmrEHTInterval.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.nmrEHTInterval.Name = "nmrEHTInterval";
            this.nmrEHTInterval.Size = new System.Drawing.Size(150, 20);
            this.nmrEHTInterval.TabIndex = 11;
            this.nmrEHTInterval.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(355, 173);
            this.label152.Name = "label152";
            this.label152.TabIndex = 12;
            this.label152.Text = "min";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(200, 215);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 28);
            this.btnConnect.TabIndex = 13;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            // Connecting is driven only by this button's handler. The fields above just hold the
            // values it can read.
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnTcpPanelCLose
            // 
            this.btnTcpPanelCLose.Location = new System.Drawing.Point(394, 4);
            this.btnTcpPanelCLose.Name = "btnTcpPanelCLose";
            this.btnTcpPanelCLose.Size = new System.Drawing.Size(20, 20);
            this.btnTcpPanelCLose.TabIndex = 14;
            this.btnTcpPanelCLose.Text = "X";
            this.btnTcpPanelCLose.UseVisualStyleBackColor = true;
            this.btnTcpPanelCLose.Click += new System.EventHandler(this.btnTcpPanelCLose_Click);
        }
        #endregion

        #region Menu and status bar
        private void InitializeMenuAndStatusBar()
        {
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.deleteFIlemenu,
            this.toolStripMenuItem3});
            // The menu runs along the top, 1024 px wide, the same as the form's client width.
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 5;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Connection Settings";
            // Each of the top-level menu entries "Connection Settings" and "Export" has its own
            // handler.
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "Export";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // deleteFIlemenu
            // 
            this.deleteFIlemenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneMonth,
            this.threeMonth,
            this.sixMonth,
            this.twelveMonth,
            this.twenty4Month,
            this.thirty6Month});
            // The "Delete Files" entry has no Click handler of its own; only its six child items
            // do anything.
            this.deleteFIlemenu.Name = "deleteFIlemenu";
            this.deleteFIlemenu.Text = "Delete Files";
            // 
            // oneMonth
            // 
            this.oneMonth.CheckOnClick = true;
            this.oneMonth.Name = "oneMonth";
            this.oneMonth.Text = "1 Month";
            this.oneMonth.Click += new System.EventHandler(this.oneMonth_Click);
            // 
            // threeMonth
            // 
            this.threeMonth.CheckOnClick = true;
            this.threeMonth.Name = "threeMonth";
            this.threeMonth.Text = "3 Months";
            this.threeMonth.Click += new System.EventHandler(this.threeMonth_Click);
            // 
            // sixMonth
            // 
            this.sixMonth.CheckOnClick = true;
            this.sixMonth.Name = "sixMonth";
            this.sixMonth.Text = "6 Months";
            this.sixMonth.Click += new System.EventHandler(this.sixMonth_Click);
            // 
            // twelveMonth
            // 
            this.twelveMonth.CheckOnClick = true;
            this.twelveMonth.Name = "twelveMonth";
            this.twelveMonth.Text = "12 Months";
            this.twelveMonth.Click += new System.EventHandler(this.twelveMonth_Click);
            // 
            // twenty4Month
            // 
            this.twenty4Month.CheckOnClick = true;
            this.twenty4Month.Name = "twenty4Month";
            this.twenty4Month.Text = "24 Months";
            this.twenty4Month.Click += new System.EventHandler(this.twenty4Month_Click);
            // 
            // thirty6Month
            // 
            this.thirty6Month.CheckOnClick = true;
            this.thirty6Month.Name = "thirty6Month";
            this.thirty6Month.Text = "36 Months";
            this.thirty6Month.Click += new System.EventHandler(this.thirty6Month_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.versionToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.v10ToolStripMenuItem,
            this.dateToolStripMenuItem,
            this.lickey});
            // The three items under Version have no Click handlers and only display text.
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Text = "Version";
            // 
            // v10ToolStripMenuItem
            // 
            this.v10ToolStripMenuItem.Name = "v10ToolStripMenuItem";
            this.v10ToolStripMenuItem.Text = "V 1.0";
            // 
            // dateToolStripMenuItem
            // 
            this.dateToolStripMenuItem.Name = "dateToolStripMenuItem";
            this.dateToolStripMenuItem.Text = "01-8-2026";
            // 
            // lickey
            // 
            this.lickey.Name = "lickey";
            this.lickey.Text = "#";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tssUDPCount});
            // The status strip is 22 px high at y = 690, so its bottom edge lands on the 712 px
            // client height.
            this.statusStrip1.Location = new System.Drawing.Point(0, 690);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 6;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // This label has a fixed 400 px width, with its text aligned left and centred
            // vertically.
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(400, 17);
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tssUDPCount
            // 
            this.tssUDPCount.Name = "tssUDPCount";
            // The second status label gets no text here; code must fill it.
            this.tssUDPCount.Size = new System.Drawing.Size(200, 17);
        }
        #endregion

        #region Unit detail panel
        private void InitializeUnitPanel()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            // 
            // pnlChart
            // 
            this.pnlChart.BackColor = System.Drawing.Color.White;
            this.pnlChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChart.Controls.Add(this.panel10);
            this.pnlChart.Controls.Add(this.panel11);
            this.pnlChart.Controls.Add(this.lblLocation);
            this.pnlChart.Controls.Add(this.lblUnit);
            // The chart spans x = 10 to 710, and the picker, buttons and sub-panels start at x =
            // 720 to its right.
            this.pnlChart.Controls.Add(this.chart1);
            this.pnlChart.Controls.Add(this.btnShowChart);
            this.pnlChart.Controls.Add(this.datePicker);
            this.pnlChart.Controls.Add(this.btnPnlChartClose);
            this.pnlChart.Location = new System.Drawing.Point(4, 74);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(1016, 610);
            this.pnlChart.TabIndex = 7;
            this.pnlChart.Visible = false;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Microsoft YaHei", 11F);
            this.lblLocation.Location = new System.Drawing.Point(10, 10);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "Reading unit";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Italic);
            this.lblUnit.Location = new System.Drawing.Point(120, 10);
            this.lblUnit.Name = "lblUnit";
            // The italic label at x = 120 gets no text here, so it stays empty until code fills
            // it.
            this.lblUnit.TabIndex = 1;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(10, 40);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(700, 560);
            this.chart1.TabIndex = 2;
            // Two chart events are hooked: one asks for tooltip text and one follows mouse
            // movement over the chart.
            this.chart1.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.chart1_GetToolTipText);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(720, 42);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(180, 20);
            this.datePicker.TabIndex = 3;
            this.datePicker.ValueChanged += new System.EventHandler(this.datePicker_ValueChanged);
            // 
            // btnShowChart
            // 
            this.btnShowChart.Location = new System.Drawing.Point(910, 40);
            this.btnShowChart.Name = "btnShowChart";
            this.btnShowChart.Size = new System.Drawing.Size(95, 25);
            this.btnShowChart.TabIndex = 4;
            this.btnShowChart.Text = "Show Chart";
            this.btnShowChart.UseVisualStyleBackColor = true;
            this.btnShowChart.Click += new System.EventHandler(this.btnShowChart_Click);
            // 
            // btnPnlChartClose
            // 
            this.btnPnlChartClose.Location = new System.Drawing.Point(990, 4);
            this.btnPnlChartClose.Name = "btnPnlChartClose";
            this.btnPnlChartClose.Size = new System.Drawing.Size(20, 20);
            this.btnPnlChartClose.TabIndex = 5;
            this.btnPnlChartClose.Text = "X";
            this.btnPnlChartClose.UseVisualStyleBackColor = true;
            this.btnPnlChartClose.Click += new System.EventHandler(this.btnPnlChartClose_Click);
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.btnReset);
            this.panel10.Controls.Add(this.btnACK);
            this.panel10.Controls.Add(this.pctDET_Fail);
            this.panel10.Controls.Add(this.pctEHT_Fail);
            this.panel10.Controls.Add(this.pcbAlmCond);
            this.panel10.Controls.Add(this.pcbAlarmState);
            this.panel10.Controls.Add(this.label187);
            this.panel10.Controls.Add(this.label188);
            this.panel10.Controls.Add(this.label189);
            this.panel10.Controls.Add(this.label190);
            // This status panel spans x = 720 to 1005, inside pnlChart's 1016 width.
            this.panel10.Location = new System.Drawing.Point(720, 80);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(285, 200);
            this.panel10.TabIndex = 6;
            // The four lamps stand in a column 35 px apart at x = 20. Each caption sits at x = 60
            // and 5 px lower, level with the middle of its lamp.
            SetLamp(this.pctEHT_Fail, "pctEHT_Fail", new System.Drawing.Point(20, 15), 0);
            SetLamp(this.pctDET_Fail, "pctDET_Fail", new System.Drawing.Point(20, 50), 1);
            SetLamp(this.pcbAlmCond, "pcbAlmCond", new System.Drawing.Point(20, 85), 2);
            SetLamp(this.pcbAlarmState, "pcbAlarmState", new System.Drawing.Point(20, 120), 3);
            SetLampCaption(this.label187, new System.Drawing.Point(60, 20), new System.Drawing.Size(70, 19), 4, "EHT Fail");
            SetLampCaption(this.label188, new System.Drawing.Point(60, 55), new System.Drawing.Size(90, 19), 5, "Detector Fail");
            SetLampCaption(this.label189, new System.Drawing.Point(60, 90), new System.Drawing.Size(60, 19), 6, "Flash");
            SetLampCaption(this.label190, new System.Drawing.Point(60, 125), new System.Drawing.Size(60, 19), 7, "Alarm");
            // 
            // btnACK
            // 
            this.btnACK.Location = new System.Drawing.Point(20, 160);
            this.btnACK.Name = "btnACK";
            this.btnACK.Size = new System.Drawing.Size(110, 28);
            this.btnACK.TabIndex = 8;
            this.btnACK.Text = "ACK";
            this.btnACK.UseVisualStyleBackColor = true;
            // Each of the ACK and Reset buttons has its own handler, and they sit on one row at y
            // = 160.
            this.btnACK.Click += new System.EventHandler(this.btnACK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(150, 160);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(110, 28);
            this.btnReset.TabIndex = 9;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.btnRead);
            this.panel11.Controls.Add(this.label186);
            this.panel11.Controls.Add(this.txtAlamVal);
            this.panel11.Controls.Add(this.txtEhtVolt);
            this.panel11.Controls.Add(this.txtDevAdd);
            this.panel11.Controls.Add(this.txtRange);
            this.panel11.Controls.Add(this.label191);
            this.panel11.Controls.Add(this.label192);
            this.panel11.Controls.Add(this.label193);
            this.panel11.Controls.Add(this.label194);
            this.panel11.Controls.Add(this.btnWrite);
            // Placed 10 px below panel10, which ends at 80 + 200 = 280.
            this.panel11.Location = new System.Drawing.Point(720, 290);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(285, 230);
            this.panel11.TabIndex = 7;
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Bold);
            this.label186.Location = new System.Drawing.Point(15, 8);
            this.label186.Name = "label186";
            this.label186.TabIndex = 0;
            this.label186.Text = "Unit Parameters";
            // The parameter captions run in rows 30 px apart from y = 43, and each editor sits on
            // the same row at x = 150.
            SetCaption(this.label191, new System.Drawing.Point(15, 43), new System.Drawing.Size(95, 20), 1, "Alarm Value");
            SetCaption(this.label192, new System.Drawing.Point(15, 73), new System.Drawing.Size(95, 20), 3, "EHT Voltage");
            SetCaption(this.label193, new System.Drawing.Point(15, 103), new System.Drawing.Size(95, 20), 5, "Device ID");
            SetCaption(this.label194, new System.Drawing.Point(15, 133), new System.Drawing.Size(95, 20), 7, "Range");
            // 
            // txtAlamVal
            // 
            this.txtAlamVal.Location = new System.Drawing.Point(150, 43);
            this.txtAlamVal.Name = "txtAlamVal";
            this.txtAlamVal.Size = new System.Drawing.Size(110, 20);
            this.txtAlamVal.TabIndex = 2;
            // 
            // txtEhtVolt
            // 
            this.txtEhtVolt.Location = new System.Drawing.Point(150, 73);
            this.txtEhtVolt.Name = "txtEhtVolt";
            // ReadOnly means the user cannot type into this box; only code can change its text.
            // The alarm value and device ID boxes stay editable.
            this.txtEhtVolt.ReadOnly = true;
            this.txtEhtVolt.Size = new System.Drawing.Size(110, 20);
            this.txtEhtVolt.TabIndex = 4;
            // 
            // txtDevAdd
            // 
            this.txtDevAdd.Location = new System.Drawing.Point(150, 103);
            this.txtDevAdd.Name = "txtDevAdd";
            this.txtDevAdd.Size = new System.Drawing.Size(110, 20);
            this.txtDevAdd.TabIndex = 6;
            // 
            // txtRange
            // 
            this.txtRange.Location = new System.Drawing.Point(150, 133);
            this.txtRange.Name = "txtRange";
            this.txtRange.ReadOnly = true;
            this.txtRange.Size = new System.Drawing.Size(110, 20);
            this.txtRange.TabIndex = 8;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(20, 180);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(110, 28);
            this.btnRead.TabIndex = 9;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            // Each of the Read and Write buttons has its own handler, and they sit side by side at
            // y = 180.
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(150, 180);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(110, 28);
            this.btnWrite.TabIndex = 10;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
        }
        #endregion

        #region About, export, components
        private void InitializeAboutAndExport()
        {
            // 
            // pnlAbt
            // 
            this.pnlAbt.BackColor = System.Drawing.Color.White;
            this.pnlAbt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAbt.Controls.Add(this.btnAboutClose);
            this.pnlAbt.Controls.Add(this.label143);
            this.pnlAbt.Controls.Add(this.label126);
            this.pnlAbt.Controls.Add(this.label125);
            this.pnlAbt.Controls.Add(this.label124);
            this.pnlAbt.Controls.Add(this.linkLabel1);
            // Same position as the connection dialog; in z-order it sits behind that dialog. It
            // starts hidden.
            this.pnlAbt.Location = new System.Drawing.Point(300, 200);
            this.pnlAbt.Name = "pnlAbt";
            this.pnlAbt.Size = new System.Drawing.Size(420, 220);
            this.pnlAbt.TabIndex = 8;
            this.pnlAbt.Visible = false;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Bold);
            this.label124.Location = new System.Drawing.Point(20, 15);
            this.label124.Name = "label124";
            this.label124.TabIndex = 0;
            this.label124.Text = "ZENVOVIK";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(22, 60);
            this.label125.Name = "label125";
            this.label125.TabIndex = 1;
            this.label125.Text = "Radiation monitoring, two channels of eight monitors";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(22, 85);
            this.label126.Name = "label126";
            this.label126.TabIndex = 2;
            this.label126.Text = "Version 1.0";
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(22, 120);
            this.label143.Name = "label143";
            this.label143.TabIndex = 3;
            this.label143.Text = "Website:";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(90, 120);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Visit the website";
            // The link is marked as a tab stop, and only its LinkClicked handler acts on a click.
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btnAboutClose
            // 
            this.btnAboutClose.Location = new System.Drawing.Point(300, 170);
            this.btnAboutClose.Name = "btnAboutClose";
            this.btnAboutClose.Size = new System.Drawing.Size(100, 28);
            this.btnAboutClose.TabIndex = 5;
            this.btnAboutClose.Text = "Close";
            this.btnAboutClose.UseVisualStyleBackColor = true;
            this.btnAboutClose.Click += new System.EventHandler(this.btnAboutClose_Click);
            // 
            // pnlExport
            // 
            this.pnlExport.BackColor = System.Drawing.Color.White;
            this.pnlExport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExport.Controls.Add(this.label118);
            this.pnlExport.Controls.Add(this.dateTimePicker1);
            this.pnlExport.Controls.Add(this.btnExpFileOk);
            this.pnlExport.Location = new System.Drawing.Point(300, 250);
            this.pnlExport.Name = "pnlExport";
            this.pnlExport.Size = new System.Drawing.Size(420, 120);
            this.pnlExport.TabIndex = 9;
            // The export dialog sits at (300, 250), over the middle of both dialogs above, and
            // starts hidden.
            this.pnlExport.Visible = false;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("Microsoft YaHei", 11F);
            this.label118.Location = new System.Drawing.Point(15, 15);
            this.label118.Name = "label118";
            this.label118.TabIndex = 0;
            this.label118.Text = "Select the day to export";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(20, 60);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker1.TabIndex = 1;
            // The export day picker has its own ValueChanged handler, separate from the Export
            // button's handler.
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // btnExpFileOk
            // 
            this.btnExpFileOk.Location = new System.Drawing.Point(300, 56);
            this.btnExpFileOk.Name = "btnExpFileOk";
            this.btnExpFileOk.Size = new System.Drawing.Size(100, 28);
            this.btnExpFileOk.TabIndex = 2;
            this.btnExpFileOk.Text = "Export";
            this.btnExpFileOk.UseVisualStyleBackColor = true;
            this.btnExpFileOk.Click += new System.EventHandler(this.btnExpFileOk_Click);
            // 
            // errMain
            // 
            this.errMain.ContainerControl = this;
            // 
            // tmrModbus
            // 
            this.tmrModbus.Interval = 1000;
            // This handler is called every 1000 ms, but only after code enables the timer, since
            // nothing enables it here.
            this.tmrModbus.Tick += new System.EventHandler(this.tmrModbus_Tick);
            // 
            // tmrFlash
            // 
            this.tmrFlash.Interval = 500;
            // A 500 ms interval; this timer is not enabled here either.
            this.tmrFlash.Tick += new System.EventHandler(this.tmrFlash_Tick);
            // 
            // tmrRead
            // 
            this.tmrRead.Interval = 50;
            // The fastest timer, at 50 ms; it is not enabled here.
            this.tmrRead.Tick += new System.EventHandler(this.tmrRead_Tick);
            // 
            // tmrExcelWrite
            // 
            this.tmrExcelWrite.Enabled = true;
            // The only timer enabled in this file. 60000 ms is one minute between calls of
            // timer1_Tick.
            this.tmrExcelWrite.Interval = 60000;
            this.tmrExcelWrite.Tick += new System.EventHandler(this.timer1_Tick);
        }
        #endregion

        #region Form
        private void InitializeForm()
        {
            // The slot arrays are rebuilt here because the ones in InitializeSlots are locals.
            // They must keep the same channel-then-slot order.
            Panel[] pnlMain = { pnl1main1, pnl1main2, pnl1main3, pnl1main4, pnl1main5, pnl1main6, pnl1main7, pnl1main8, pnl2main1, pnl2main2, pnl2main3, pnl2main4, pnl2main5, pnl2main6, pnl2main7, pnl2main8 };
            Panel[] pnlSet = { pnl1Set1, pnl1Set2, pnl1Set3, pnl1Set4, pnl1Set5, pnl1Set6, pnl1Set7, pnl1Set8, pnl2Set1, pnl2Set2, pnl2Set3, pnl2Set4, pnl2Set5, pnl2Set6, pnl2Set7, pnl2Set8 };
            NumericUpDown[] nmrModDev = { nmrModDev1S1, nmrModDev1S2, nmrModDev1S3, nmrModDev1S4, nmrModDev1S5, nmrModDev1S6, nmrModDev1S7, nmrModDev1S8, nmrModDev2S1, nmrModDev2S2, nmrModDev2S3, nmrModDev2S4, nmrModDev2S5, nmrModDev2S6, nmrModDev2S7, nmrModDev2S8 };
            // Holds 52 lamps: sixteen each of EHT, detector and alarm, plus the four lamps of the
            // unit detail panel. Every one of them needs EndInit.
            PictureBox[] pcbLamps = { pcbEHT11, pcbEHT12, pcbEHT13, pcbEHT14, pcbEHT15, pcbEHT16, pcbEHT17, pcbEHT18, pcbEHT21, pcbEHT22, pcbEHT23, pcbEHT24, pcbEHT25, pcbEHT26, pcbEHT27, pcbEHT28,
                                      pcbDetc11, pcbDetc12, pcbDetc13, pcbDetc14, pcbDetc15, pcbDetc16, pcbDetc17, pcbDetc18, pcbDetc21, pcbDetc22, pcbDetc23, pcbDetc24, pcbDetc25, pcbDetc26, pcbDetc27, pcbDetc28,
                                      pcbAlarm11, pcbAlarm12, pcbAlarm13, pcbAlarm14, pcbAlarm15, pcbAlarm16, pcbAlarm17, pcbAlarm18, pcbAlarm21, pcbAlarm22, pcbAlarm23, pcbAlarm24, pcbAlarm25, pcbAlarm26, pcbAlarm27, pcbAlarm28,
                                      pctDET_Fail, pctEHT_Fail, pcbAlmCond, pcbAlarmState };
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // Font scaling uses the stated 6 × 13 base, so every position and size in this file
            // assumes that font metric.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 712);
            // Add order sets z-order, with the first added in front. The connection dialog comes
            // first, then the about, export and chart panels, all in front of the two channel
            // areas they overlap.
            this.Controls.Add(this.pnlTCPConn);
            this.Controls.Add(this.pnlAbt);
            this.Controls.Add(this.pnlExport);
            this.Controls.Add(this.pnlChart);
            this.Controls.Add(this.pnlEPT);
            this.Controls.Add(this.pnlDC);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZENVOVIK";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Closing);
            // Form1_Load is hooked here and runs later, when the form loads, after all of this
            // layout is in place.
            this.Load += new System.EventHandler(this.Form1_Load);
            // Layout resumes from the inside out: each settings panel before its slot panel, the
            // slots before the channel panels, and the form last. Each parent then lays out over
            // children that are already settled.
            for (int i = 0; i < 16; i++)
            {
                // ResumeLayout(false) lets layout run again without doing it at once. The
                // PerformLayout that follows then lays the panel out a single time.
                pnlSet[i].ResumeLayout(false);
                pnlSet[i].PerformLayout();
                pnlMain[i].ResumeLayout(false);
                pnlMain[i].PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(nmrModDev[i])).EndInit();
            }
            // EndInit is called on each lamp after all its properties are set.
            foreach (PictureBox lamp in pcbLamps)
                ((System.ComponentModel.ISupportInitialize)(lamp)).EndInit();
            // The channel panels get no PerformLayout of their own; the form's PerformLayout at
            // the end lays them out with everything else.
            this.pnlEPT.ResumeLayout(false);
            this.pnlDC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nmrEHTInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrAlmInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrPortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrScanTIme)).EndInit();
            this.pnlTCPConn.ResumeLayout(false);
            this.pnlTCPConn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errMain)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.pnlChart.ResumeLayout(false);
            this.pnlChart.PerformLayout();
            this.pnlAbt.ResumeLayout(false);
            this.pnlAbt.PerformLayout();
            this.pnlExport.ResumeLayout(false);
            this.pnlExport.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            // The form resumes last. By then every panel and strip has already been resumed, so
            // one final PerformLayout places the whole tree.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
