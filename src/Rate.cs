/*
 * A small dialog for editing a transfer period in milliseconds and a persisted Full Speed setting.
 * The caller sets TransferRate before showing the form; Rate_Load copies that value into the text
 * box and restores the checkbox from settings. OK parses the text back into TransferRate and
 * disposes the form, after which the caller reads the property. Each checkbox change is saved at
 * once and toggles whether the period can be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace USB_Can
{
    public class Rate : Form
    {
        /// <summary>
        /// Becomes 0 when the text does not parse as an int.
        /// </summary>
        int transferrate;
        private System.ComponentModel.IContainer components;

        public Rate()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        public int TransferRate
        {
            get
            {
                return transferrate;
            }
            set
            {
                transferrate = value;
            }
        }
        void Rate_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
        void Rate_Load(object sender, EventArgs e)
        {
            textBoxPeriod.Text = transferrate.ToString();
            // Setting Checked here raises CheckedChanged only when the value actually changes, for
            // example when unchecked becomes checked on load, and that handler saves the same
            // setting again.
            if (Properties.Settings.Default.FullSpeed == false)
            {
                textBoxPeriod.ReadOnly = false;
                checkBoxFullSpeed.Checked = false;
            }
            else
            {
                textBoxPeriod.ReadOnly = true;
                checkBoxFullSpeed.Checked = true;
            }
            // A checkbox hidden on a shown form forces Full Speed off and saved, so the period box
            // cannot stay read-only with no way to change it. While Load runs the form may not be
            // visible yet, and then every control on it reads as hidden.
            if (Visible && checkBoxFullSpeed.Visible == false)
            {
                Properties.Settings.Default.FullSpeed = false;
                Properties.Settings.Default.Save();
                textBoxPeriod.ReadOnly = false;
                checkBoxFullSpeed.Checked = false;
            }
        }
        void ButtonOKClick(object sender, EventArgs e)
        {
            
            try
            {
                // Non-numeric, empty or out-of-range text such as "12a" throws and is turned into
                // 0 below.
                transferrate = Convert.ToInt32(textBoxPeriod.Text);
            }
            catch
            {
                transferrate = 0;
            }
            // Disposing closes the form; transferrate is a plain field, so TransferRate stays
            // readable afterwards.
            Dispose();
        }

        /// <summary>
        /// While Full Speed is on, the period text is kept but cannot be edited.
        /// </summary>
        void CheckBoxFullSpeedCheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxFullSpeed.Checked == false)
            {
                Properties.Settings.Default.FullSpeed = false;
                Properties.Settings.Default.Save();
                textBoxPeriod.ReadOnly = false;
            }
            else
            {
                Properties.Settings.Default.FullSpeed = true;
                Properties.Settings.Default.Save();
                textBoxPeriod.ReadOnly = true;
            }
        }

        private System.Windows.Forms.Label labelMs;
        private System.Windows.Forms.TextBox textBoxPeriod;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxFullSpeed;
        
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
            this.labelMs = new System.Windows.Forms.Label();
            this.textBoxPeriod = new System.Windows.Forms.TextBox();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxFullSpeed = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelMs
            // 
            this.labelMs.AutoSize = true;
            this.labelMs.Location = new System.Drawing.Point(139, 22);
            this.labelMs.Name = "labelMs";
            this.labelMs.Size = new System.Drawing.Size(18, 12);
            this.labelMs.TabIndex = 18;
            this.labelMs.Text = "ms";
            // 
            // textBoxPeriod
            // 
            this.textBoxPeriod.Location = new System.Drawing.Point(59, 12);
            this.textBoxPeriod.Name = "textBoxPeriod";
            this.textBoxPeriod.Size = new System.Drawing.Size(74, 22);
            this.textBoxPeriod.TabIndex = 17;
            this.textBoxPeriod.Text = "0";
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(12, 13);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(41, 12);
            this.labelPeriod.TabIndex = 16;
            this.labelPeriod.Text = "Period :";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(170, 42);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 19;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOKClick);
            // 
            // checkBoxFullSpeed
            // 
            this.checkBoxFullSpeed.AutoSize = true;
            this.checkBoxFullSpeed.Location = new System.Drawing.Point(59, 46);
            this.checkBoxFullSpeed.Name = "checkBoxFullSpeed";
            this.checkBoxFullSpeed.Size = new System.Drawing.Size(73, 16);
            this.checkBoxFullSpeed.TabIndex = 20;
            this.checkBoxFullSpeed.Text = "Full Speed";
            this.checkBoxFullSpeed.UseVisualStyleBackColor = true;
            this.checkBoxFullSpeed.CheckedChanged += new System.EventHandler(this.CheckBoxFullSpeedCheckedChanged);
            // 
            // Rate
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 74);
            this.Controls.Add(this.checkBoxFullSpeed);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelMs);
            this.Controls.Add(this.textBoxPeriod);
            this.Controls.Add(this.labelPeriod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Rate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transfer Rate";
            this.Load += new System.EventHandler(this.Rate_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Rate_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
