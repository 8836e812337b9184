/*
 * Lists the attached FTDI devices, lets the user pick one along with a baud rate and a frame mode,
 * and opens and initializes that device through the Canbus object in cb before closing.
 * MainForm_Load fills the list box with one entry per device index, and ButtonRunClick passes the
 * selected list index straight to _WM_OPEN as the device index. ButtonRunClick records the open
 * result in ftOpenStatus and sets runFlag, and MainForm_FormClosing reads both to decide whether
 * the process keeps running or is killed. The chosen baud rate text and mode are kept in
 * application settings between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FTD2XX_NET;
using System.Diagnostics;

namespace USB_Can
{
    public class MainForm : Form
    {
        /// <summary>
        /// Starts as FT_IO_ERROR, so closing the form without a successful open counts as a
        /// failure; ButtonRunClick is the only place that replaces it.
        /// </summary>
        FTDI.FT_STATUS ftOpenStatus = FTDI.FT_STATUS.FT_IO_ERROR;
        /// <summary>
        /// Holds the result of the enumeration calls in MainForm_Load.
        /// </summary>
        FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
        /// <summary>
        /// Supplied from outside through CB; if it is still null when Run is clicked, the
        /// NullReferenceException is caught and ftOpenStatus keeps its error value.
        /// </summary>
        Canbus cb;
        /// <summary>
        /// Combo index plus 2, the same value passed to _WM_INIT as its timing byte.
        /// </summary>
        private int baudrateindex;
        /// <summary>
        /// Set once Run is clicked; FormClosing uses it to choose between showing a message before
        /// exiting and exiting silently.
        /// </summary>
        public bool runFlag = false;
        /// <summary>
        /// Never added to the form's controls; it serves as a scratch buffer for building one list
        /// entry and is cleared after each device.
        /// </summary>
        RichTextBox richTextBoxFTDI = new RichTextBox();
        private System.ComponentModel.IContainer components;

        public MainForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        public Canbus CB
        {
            get
            {
                return cb;
            }
            set
            {
                cb = value;
            }
        }
        /// <summary>
        /// Set false by FormClosing when the open failed and true when it succeeded, so a caller
        /// can read it after the dialog closes.
        /// </summary>
        bool connflag = true;
        public bool ConnFlag
        {
            get { return connflag; }
            set { connflag = value; }
        }
        /// <summary>
        /// For example, choosing "125 kBit/s" (index 3) gives 5.
        /// </summary>
        public int BaudrateIndex
        {
            get
            {
                return baudrateindex;
            }
            set
            {
                baudrateindex = value;
            }
        }
        /// <summary>
        /// Saves the combo text first, then ends the process unless the device opened with FT_OK.
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //save combobox last time state when close mainform
            Properties.Settings.Default.combotext = comboBoxBaudRate.Items[comboBoxBaudRate.SelectedIndex].ToString();
            Properties.Settings.Default.Save();
            // Any status other than FT_OK, including the initial FT_IO_ERROR when Run never opened
            // anything, ends the process.
            if (ftOpenStatus != FTDI.FT_STATUS.FT_OK)
            {
                connflag = false;
                Process current;
                if (runFlag == true)
                {
                    // An empty list means enumeration found nothing, so the message says there is
                    // no device instead of saying the open failed.
                    if (listBoxSerialPort.Items.Count > 0)
                    {
                        MessageBox.Show("It's failed to open device.The process will be close!", "Waring");
                        current = Process.GetCurrentProcess();
                        current.Kill();
                    }
                    else
                    {
                        MessageBox.Show("No existing device.The process will be close!", "Waring");
                        current = Process.GetCurrentProcess();
                        current.Kill();
                    }
                }
                else
                {
                    // Closing without Run, for example from the title bar, kills the process with
                    // no message.
                    current = Process.GetCurrentProcess();
                    current.Kill();
                }
            }
            else
            {
                connflag = true;
            }
        }
        /// <summary>
        /// Adds exactly one list entry per FTDI device index, including unusable ones, so that a
        /// list index matches the device index that ButtonRunClick opens.
        /// </summary>
        void MainForm_Load(object sender, EventArgs e)
        {
            //combobox last time state
            comboBoxBaudRate.Text = Properties.Settings.Default.combotext;
            //Mode setting
            if (Properties.Settings.Default.Mode == "STANDARD")
            {
                // A standard 11-bit CAN ID runs from 0x000 to 0x7FF, and an extended 29-bit ID
                // runs up to 0x1FFFFFFF. If Mode holds neither string, the designer defaults stay.
                radioButtonStandard.Checked = true;
                this.textBoxFrom.Text = "0x000";
                this.textBoxTo.Text = "0x7FF";
            }
            else if (Properties.Settings.Default.Mode == "EXTENDED")
            {
                radioButtonExtended.Checked = true;
                this.textBoxFrom.Text = "0x00000000";
                this.textBoxTo.Text = "0x1FFFFFFF";
            }

            uint ftdiDeviceCount = 0;
            // sID comes from ID.ToString(), so these accepted IDs are compared as decimal strings,
            // while the trace and the list show IDs in hex.
            string ControllerID = "67330064";//ID
            string Key1ID = "67362320";//ID
            string Key1ID1 = "67362322";//ID
            string sID;
            string sDescription;
            // Create new instance of the FTDI class
            FTDI myFtdiDevice = new FTDI();
            // Determine the number of FTDI devices connected to the machine
            ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);

            // Allocate storage for device info list
            FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];

            // Populate our device list
            ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);

            // If GetDeviceList fails, the list stays empty, and a later Run leads FormClosing to
            // the "No existing device" message.
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                for (uint i = 0; i < ftdiDeviceCount; i++)
                {
                    // A device with ID 0 still gets a placeholder entry rather than being skipped,
                    // which keeps the list indexes aligned with the device indexes.
                    if (ftdiDeviceList[i].ID == 0)
                    {
                        listBoxSerialPort.Items.Add("Device Index : " + i.ToString() + ". This comport has used.");
                    }
                    else
                    {
                        sID = ftdiDeviceList[i].ID.ToString();
                        sDescription = ftdiDeviceList[i].Description;
                        Trace.WriteLine("Device : " + i.ToString() + ", ID : " + string.Format("{0:x}", ftdiDeviceList[i].ID) + ", Loc ID : " + string.Format("{0:x}", ftdiDeviceList[i].LocId) + "  Description : " + ftdiDeviceList[i].Description);
                        // A device qualifies only when its description contains an upper-case "A"
                        // and its ID matches one of the three strings; the others get the "not
                        // CANBUS" text, which ButtonRunClick checks for.
                        if (sDescription.IndexOf("A") >= 0)
                        {
                            if (sID.Equals(ControllerID) || sID.Equals(Key1ID) || sID.Equals(Key1ID1))
                            {
                                richTextBoxFTDI.AppendText("Device : " + i.ToString());
                                richTextBoxFTDI.AppendText("  ID : " + string.Format("{0:x}", ftdiDeviceList[i].ID));
                                richTextBoxFTDI.AppendText("  Location ID : " + string.Format("{0:x}", ftdiDeviceList[i].LocId));
                                richTextBoxFTDI.AppendText("  Description : " + ftdiDeviceList[i].Description);
                                richTextBoxFTDI.AppendText("\n");

                                // The buffer holds only this device's line, because it is cleared
                                // at the end of every iteration.
                                listBoxSerialPort.Items.Add(richTextBoxFTDI.Text);
                            }
                            else
                            {
                                listBoxSerialPort.Items.Add("Device : " + i.ToString() + ". This is not CANBUS communication comport.");
                            }
                        }
                        else
                        {
                            listBoxSerialPort.Items.Add("Device : " + i.ToString() + ". This is not CANBUS communication comport.");
                        }
                    }
                    richTextBoxFTDI.Clear();
                }

                try
                {
                    // Gives the list box focus; a failure is only traced.
                    listBoxSerialPort.Select();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("listBoxSerialPort Error : " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Always ends by closing the form. FormClosing then decides from ftOpenStatus whether the
        /// process survives.
        /// </summary>
        void ButtonRunClick(object sender, EventArgs e)
        {
            // Set first, so FormClosing shows a message even when the code below throws before the
            // open.
            runFlag = true;

            try
            {
                // Used directly as the FTDI device index, which relies on MainForm_Load's one
                // entry per index.
                int deviceselectindex = listBoxSerialPort.SelectedIndex;
                if (listBoxSerialPort.SelectedItem.ToString() == null)
                    return;
                if (listBoxSerialPort.SelectedItem.ToString().IndexOf("This is not CANBUS communication comport.") < 0)
                {
                    // The only assignment of ftOpenStatus; FormClosing acts on this value.
                    ftOpenStatus = cb._WM_OPEN((uint)deviceselectindex);
                    if (Properties.Settings.Default.Mode == "STANDARD")
                    {
                        byte[] code = new byte[4] { 0x00, 0x00, 0xff, 0xff }; //acceptance code tsTxTimestamp0, tsTxTimestamp1, tsRxTimestamp0, tsRxTimestamp1
                        byte[] mask = new byte[4] { 0x07, 0xff, 0xff, 0xff }; //acceptance mask. AMRx, AMRxAMRx, 0xff  message will not reciev 
                        // Reset comes before init. The timing byte is the combo index plus 2, so
                        // "50 kBit/s" (index 0) sends 2 and "250 kBit/s" (index 5) sends 7.
                        cb._WM_HW_RESET();
                        /*acceptance code sirasiyla , bytetiming, masking, mode(masking or receive all messages)*/
                        cb._WM_INIT(code, Convert.ToByte(comboBoxBaudRate.SelectedIndex + 2), mask, 0);
                    }
                    else
                    {
                        // Extended mode uses an all-zero code and a 0x1f-led mask, and passes 1
                        // instead of 0 as the last argument to _WM_INIT.
                        byte[] code = new byte[4] { 0x00, 0x00, 0x00, 0x00 };
                        byte[] mask = new byte[4] { 0x1f, 0xff, 0xff, 0xff };
                        cb._WM_HW_RESET();
                        /*acceptance code sirasiyla , bytetiming, masking, mode(masking or receive all messages)*/
                        cb._WM_INIT(code, Convert.ToByte(comboBoxBaudRate.SelectedIndex + 2), mask, 1);
                    }
                    // Stored only on this path; the non-CANBUS branch and the exception path leave
                    // the previous value.
                    baudrateindex = comboBoxBaudRate.SelectedIndex + 2;
                    cb.DeviceIndex = deviceselectindex;
                }
                else
                {
                    // ftOpenStatus is not changed here, so the Close below ends the process after
                    // this message.
                    MessageBox.Show("This is not CANBUS communication comport.");
                }
            }
            catch (NullReferenceException NullEx)
            {
                // The form still closes after this, so a missing selection or a null cb ends in
                // FormClosing with the error status.
                Console.WriteLine("{0} Caught exception #1.", NullEx);
            }

            // Close raises FormClosing, which acts on the ftOpenStatus and runFlag values set
            // above.
            this.Close();
        }
        void ButtonCancelClick(object sender, EventArgs e)
        {
            // Killing the process skips FormClosing, so the baud rate selection is not saved on
            // Cancel.
            Process current = Process.GetCurrentProcess();
            current.Kill();
        }
        //Mode setting
        void RadioButtonStandardClick(object sender, EventArgs e)
        {
            // Saved immediately, because ButtonRunClick and the next MainForm_Load read the mode
            // from settings, not from the radio buttons.
            Properties.Settings.Default.Mode = "STANDARD";
            Properties.Settings.Default.Save();
            this.textBoxFrom.Text = "0x000";
            this.textBoxTo.Text = "0x7FF";
        }

        void RadioButtonExtendedClick(object sender, EventArgs e)
        {
            Properties.Settings.Default.Mode = "EXTENDED";
            Properties.Settings.Default.Save();
            this.textBoxFrom.Text = "0x00000000";
            this.textBoxTo.Text = "0x1FFFFFFF";
        }
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxPortList;
        private System.Windows.Forms.ListBox listBoxSerialPort;
        
        private System.Windows.Forms.GroupBox groupBoxMessageInfo;
        private System.Windows.Forms.Label labelToHex;
        private System.Windows.Forms.TextBox textBoxTo;
        private System.Windows.Forms.Label labelFromHex;
        private System.Windows.Forms.TextBox textBoxFrom;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.PictureBox pictureBoxWINCAN;
        private System.Windows.Forms.RadioButton radioButtonStandard;
        private System.Windows.Forms.RadioButton radioButtonExtended;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.buttonRun = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxPortList = new System.Windows.Forms.GroupBox();
            this.listBoxSerialPort = new System.Windows.Forms.ListBox();
            this.groupBoxMessageInfo = new System.Windows.Forms.GroupBox();
            this.radioButtonExtended = new System.Windows.Forms.RadioButton();
            this.radioButtonStandard = new System.Windows.Forms.RadioButton();
            this.labelToHex = new System.Windows.Forms.Label();
            this.textBoxTo = new System.Windows.Forms.TextBox();
            this.labelFromHex = new System.Windows.Forms.Label();
            this.textBoxFrom = new System.Windows.Forms.TextBox();
            this.labelTo = new System.Windows.Forms.Label();
            this.labelFrom = new System.Windows.Forms.Label();
            this.pictureBoxWINCAN = new System.Windows.Forms.PictureBox();
            this.groupBoxPortList.SuspendLayout();
            this.groupBoxMessageInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWINCAN)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labelBaudRate.Location = new System.Drawing.Point(9, 399);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(54, 12);
            this.labelBaudRate.TabIndex = 0;
            this.labelBaudRate.Text = "Baud Rate";
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            "50 kBit/s",
            "80 kBit/s",
            "100 kBit/s",
            "125 kBit/s",
            "200 kBit/s",
            "250 kBit/s"});
            this.comboBoxBaudRate.Location = new System.Drawing.Point(69, 396);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(121, 20);
            this.comboBoxBaudRate.TabIndex = 1;
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(284, 393);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.TabIndex = 2;
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.ButtonRunClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(387, 393);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // groupBoxPortList
            // 
            this.groupBoxPortList.Controls.Add(this.listBoxSerialPort);
            this.groupBoxPortList.Location = new System.Drawing.Point(12, 146);
            this.groupBoxPortList.Name = "groupBoxPortList";
            this.groupBoxPortList.Size = new System.Drawing.Size(463, 165);
            this.groupBoxPortList.TabIndex = 6;
            this.groupBoxPortList.TabStop = false;
            this.groupBoxPortList.Text = "Available Canbus Port :";
            // 
            // listBoxSerialPort
            // 
            this.listBoxSerialPort.FormattingEnabled = true;
            this.listBoxSerialPort.ItemHeight = 12;
            this.listBoxSerialPort.Location = new System.Drawing.Point(6, 21);
            this.listBoxSerialPort.Name = "listBoxSerialPort";
            this.listBoxSerialPort.Size = new System.Drawing.Size(451, 136);
            this.listBoxSerialPort.TabIndex = 3;
            // 
            // groupBoxMessageInfo
            // 
            this.groupBoxMessageInfo.Controls.Add(this.radioButtonExtended);
            this.groupBoxMessageInfo.Controls.Add(this.radioButtonStandard);
            this.groupBoxMessageInfo.Controls.Add(this.labelToHex);
            this.groupBoxMessageInfo.Controls.Add(this.textBoxTo);
            this.groupBoxMessageInfo.Controls.Add(this.labelFromHex);
            this.groupBoxMessageInfo.Controls.Add(this.textBoxFrom);
            this.groupBoxMessageInfo.Controls.Add(this.labelTo);
            this.groupBoxMessageInfo.Controls.Add(this.labelFrom);
            this.groupBoxMessageInfo.Location = new System.Drawing.Point(12, 317);
            this.groupBoxMessageInfo.Name = "groupBoxMessageInfo";
            this.groupBoxMessageInfo.Size = new System.Drawing.Size(463, 70);
            this.groupBoxMessageInfo.TabIndex = 7;
            this.groupBoxMessageInfo.TabStop = false;
            this.groupBoxMessageInfo.Text = "ID Information";
            // 
            // radioButtonExtended
            // 
            this.radioButtonExtended.AutoSize = true;
            this.radioButtonExtended.Location = new System.Drawing.Point(43, 42);
            this.radioButtonExtended.Name = "radioButtonExtended";
            this.radioButtonExtended.Size = new System.Drawing.Size(67, 16);
            this.radioButtonExtended.TabIndex = 12;
            this.radioButtonExtended.TabStop = true;
            this.radioButtonExtended.Text = "Extended";
            this.radioButtonExtended.UseVisualStyleBackColor = true;
            this.radioButtonExtended.Click += new System.EventHandler(this.RadioButtonExtendedClick);
            // 
            // radioButtonStandard
            // 
            this.radioButtonStandard.AutoSize = true;
            this.radioButtonStandard.Location = new System.Drawing.Point(43, 20);
            this.radioButtonStandard.Name = "radioButtonStandard";
            this.radioButtonStandard.Size = new System.Drawing.Size(64, 16);
            this.radioButtonStandard.TabIndex = 9;
            this.radioButtonStandard.TabStop = true;
            this.radioButtonStandard.Text = "Standard";
            this.radioButtonStandard.UseVisualStyleBackColor = true;
            this.radioButtonStandard.Click += new System.EventHandler(this.RadioButtonStandardClick);
            // 
            // labelToHex
            // 
            this.labelToHex.AutoSize = true;
            this.labelToHex.Location = new System.Drawing.Point(425, 32);
            this.labelToHex.Name = "labelToHex";
            this.labelToHex.Size = new System.Drawing.Size(32, 12);
            this.labelToHex.TabIndex = 11;
            this.labelToHex.Text = "(Hex)";
            // 
            // textBoxTo
            // 
            this.textBoxTo.Location = new System.Drawing.Point(339, 22);
            this.textBoxTo.Name = "textBoxTo";
            this.textBoxTo.ReadOnly = true;
            this.textBoxTo.Size = new System.Drawing.Size(80, 22);
            this.textBoxTo.TabIndex = 10;
            this.textBoxTo.Text = "0x7FF";
            this.textBoxTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelFromHex
            // 
            this.labelFromHex.AutoSize = true;
            this.labelFromHex.Location = new System.Drawing.Point(270, 31);
            this.labelFromHex.Name = "labelFromHex";
            this.labelFromHex.Size = new System.Drawing.Size(32, 12);
            this.labelFromHex.TabIndex = 9;
            this.labelFromHex.Text = "(Hex)";
            // 
            // textBoxFrom
            // 
            this.textBoxFrom.Location = new System.Drawing.Point(181, 21);
            this.textBoxFrom.Name = "textBoxFrom";
            this.textBoxFrom.ReadOnly = true;
            this.textBoxFrom.Size = new System.Drawing.Size(80, 22);
            this.textBoxFrom.TabIndex = 8;
            this.textBoxFrom.Text = "0x000";
            this.textBoxFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(315, 25);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(18, 12);
            this.labelTo.TabIndex = 2;
            this.labelTo.Text = "To";
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(145, 24);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(30, 12);
            this.labelFrom.TabIndex = 1;
            this.labelFrom.Text = "From";
            // 
            // pictureBoxWINCAN
            // 
            this.pictureBoxWINCAN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxWINCAN.BackgroundImage")));
            this.pictureBoxWINCAN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxWINCAN.Location = new System.Drawing.Point(-3, -1);
            this.pictureBoxWINCAN.Name = "pictureBoxWINCAN";
            this.pictureBoxWINCAN.Size = new System.Drawing.Size(490, 139);
            this.pictureBoxWINCAN.TabIndex = 8;
            this.pictureBoxWINCAN.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 424);
            this.Controls.Add(this.pictureBoxWINCAN);
            this.Controls.Add(this.groupBoxMessageInfo);
            this.Controls.Add(this.groupBoxPortList);
            this.Controls.Add(this.labelBaudRate);
            this.Controls.Add(this.comboBoxBaudRate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonRun);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Canbus Test Tool (WIN-CAN) 1.0.20";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBoxPortList.ResumeLayout(false);
            this.groupBoxMessageInfo.ResumeLayout(false);
            this.groupBoxMessageInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWINCAN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
