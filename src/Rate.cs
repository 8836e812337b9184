using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace USB_Can
{
    /// <summary>
    /// Dialog for the send period in milliseconds and the Full Speed setting.
    /// </summary>
    public class Rate : Form
    {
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
            // Shows the TransferRate the caller set before showing the dialog.
            textBox10.Text = transferrate.ToString();
            if (Properties.Settings.Default.FullSpeed == false)
            {
                textBox10.ReadOnly = false;
                // Setting Checked raises CheckedChanged only when the value changes, and that
                // handler saves the settings again.
                checkBox1.Checked = false;
            }
            else
            {
                textBox10.ReadOnly = true;
                checkBox1.Checked = true;
            }
            // A checkbox hidden on a shown form forces Full Speed off and saved, so the period box
            // cannot stay read-only with no way to change it. While Load runs the form may not be
            // visible yet, and then every control on it reads as hidden.
            if (Visible && checkBox1.Visible == false)
            {
                Properties.Settings.Default.FullSpeed = false;
                Properties.Settings.Default.Save();
                textBox10.ReadOnly = false;
                checkBox1.Checked = false;
            }
        }
        /// <summary>
        /// Text that is not an integer gives a period of 0. The text is parsed even when Full Speed
        /// made it read-only.
        /// </summary>
        void Button1Click(object sender, EventArgs e)
        {
            
            try
            {
                transferrate = Convert.ToInt32(textBox10.Text);
            }
            catch
            {
                transferrate = 0;
            }
            // Disposes the dialog. The caller reads TransferRate from the field afterwards.
            Dispose();
        }

        /// <summary>
        /// Saved on every change, so the setting holds even if the dialog is not closed with OK.
        /// </summary>
        void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == false)
            {
                Properties.Settings.Default.FullSpeed = false;
                Properties.Settings.Default.Save();
                textBox10.ReadOnly = false;
            }
            else
            {
                Properties.Settings.Default.FullSpeed = true;
                Properties.Settings.Default.Save();
                textBox10.ReadOnly = true;
            }
        }

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox1;
        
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
            this.label5 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(139, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "ms";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(59, 12);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(74, 22);
            this.textBox10.TabIndex = 17;
            this.textBox10.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "Period :";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(170, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 19;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(59, 46);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(73, 16);
            this.checkBox1.TabIndex = 20;
            this.checkBox1.Text = "Full Speed";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox1CheckedChanged);
            // 
            // Rate
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 74);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.label4);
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
