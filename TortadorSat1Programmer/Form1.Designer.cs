namespace TortadorSat1Programmer
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.comboBoxComport = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBoxDebug = new System.Windows.Forms.RichTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.buttonSwLoadStart = new System.Windows.Forms.Button();
            this.label156 = new System.Windows.Forms.Label();
            this.comboBoxSwLoadBaud = new System.Windows.Forms.ComboBox();
            this.textBoxSwLoadVersionBefore = new System.Windows.Forms.TextBox();
            this.label157 = new System.Windows.Forms.Label();
            this.textBoxSwLoadVersionAfter = new System.Windows.Forms.TextBox();
            this.label158 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonCheckFirmware = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxFwStatus = new System.Windows.Forms.TextBox();
            this.textBoxCurrentFwVersion = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxUpdateHsb = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxStatus.Location = new System.Drawing.Point(3, 177);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(404, 20);
            this.textBoxStatus.TabIndex = 0;
            // 
            // comboBoxComport
            // 
            this.comboBoxComport.FormattingEnabled = true;
            this.comboBoxComport.Location = new System.Drawing.Point(16, 60);
            this.comboBoxComport.Name = "comboBoxComport";
            this.comboBoxComport.Size = new System.Drawing.Size(62, 21);
            this.comboBoxComport.TabIndex = 4;
            this.comboBoxComport.SelectedIndexChanged += new System.EventHandler(this.comboBoxComport_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "ComPort";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 161);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Firmware Load  Status";
            // 
            // richTextBoxDebug
            // 
            this.richTextBoxDebug.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxDebug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxDebug.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.richTextBoxDebug.Location = new System.Drawing.Point(14, 497);
            this.richTextBoxDebug.Name = "richTextBoxDebug";
            this.richTextBoxDebug.ReadOnly = true;
            this.richTextBoxDebug.Size = new System.Drawing.Size(477, 139);
            this.richTextBoxDebug.TabIndex = 7;
            this.richTextBoxDebug.Text = "";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // buttonSwLoadStart
            // 
            this.buttonSwLoadStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.buttonSwLoadStart.Location = new System.Drawing.Point(283, 53);
            this.buttonSwLoadStart.Name = "buttonSwLoadStart";
            this.buttonSwLoadStart.Size = new System.Drawing.Size(174, 33);
            this.buttonSwLoadStart.TabIndex = 56;
            this.buttonSwLoadStart.Text = "Load Firmware";
            this.buttonSwLoadStart.UseVisualStyleBackColor = true;
            this.buttonSwLoadStart.Click += new System.EventHandler(this.buttonSwLoadStart_Click);
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(99, 44);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(55, 13);
            this.label156.TabIndex = 57;
            this.label156.Text = "BaudRate";
            // 
            // comboBoxSwLoadBaud
            // 
            this.comboBoxSwLoadBaud.FormattingEnabled = true;
            this.comboBoxSwLoadBaud.Items.AddRange(new object[] {
            "9600"});
            this.comboBoxSwLoadBaud.Location = new System.Drawing.Point(102, 60);
            this.comboBoxSwLoadBaud.Name = "comboBoxSwLoadBaud";
            this.comboBoxSwLoadBaud.Size = new System.Drawing.Size(71, 21);
            this.comboBoxSwLoadBaud.TabIndex = 58;
            this.comboBoxSwLoadBaud.Text = "9600";
            // 
            // textBoxSwLoadVersionBefore
            // 
            this.textBoxSwLoadVersionBefore.Location = new System.Drawing.Point(6, 118);
            this.textBoxSwLoadVersionBefore.Name = "textBoxSwLoadVersionBefore";
            this.textBoxSwLoadVersionBefore.ReadOnly = true;
            this.textBoxSwLoadVersionBefore.Size = new System.Drawing.Size(212, 20);
            this.textBoxSwLoadVersionBefore.TabIndex = 59;
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(16, 102);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(169, 13);
            this.label157.TabIndex = 60;
            this.label157.Text = "Firmware Version Info Before Load";
            // 
            // textBoxSwLoadVersionAfter
            // 
            this.textBoxSwLoadVersionAfter.Location = new System.Drawing.Point(236, 118);
            this.textBoxSwLoadVersionAfter.Name = "textBoxSwLoadVersionAfter";
            this.textBoxSwLoadVersionAfter.ReadOnly = true;
            this.textBoxSwLoadVersionAfter.Size = new System.Drawing.Size(221, 20);
            this.textBoxSwLoadVersionAfter.TabIndex = 61;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(269, 102);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(160, 13);
            this.label158.TabIndex = 62;
            this.label158.Text = "Firmware Version Info After Load";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.textBox1.Location = new System.Drawing.Point(6, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(436, 26);
            this.textBox1.TabIndex = 65;
            this.textBox1.Text = "TortadorSat-1 V2.8 Firmware Utility";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonCheckFirmware
            // 
            this.buttonCheckFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.buttonCheckFirmware.Location = new System.Drawing.Point(283, 51);
            this.buttonCheckFirmware.Name = "buttonCheckFirmware";
            this.buttonCheckFirmware.Size = new System.Drawing.Size(174, 31);
            this.buttonCheckFirmware.TabIndex = 66;
            this.buttonCheckFirmware.Text = "Check Firmware";
            this.buttonCheckFirmware.UseVisualStyleBackColor = true;
            this.buttonCheckFirmware.Click += new System.EventHandler(this.buttonCheckFirmware_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(291, 13);
            this.label3.TabIndex = 67;
            this.label3.Text = "Programming Time : Approximately 2.5 minutes at 9600 baud";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 69;
            this.label4.Text = "Firmware Status";
            // 
            // textBoxFwStatus
            // 
            this.textBoxFwStatus.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxFwStatus.Location = new System.Drawing.Point(9, 108);
            this.textBoxFwStatus.Name = "textBoxFwStatus";
            this.textBoxFwStatus.ReadOnly = true;
            this.textBoxFwStatus.Size = new System.Drawing.Size(404, 20);
            this.textBoxFwStatus.TabIndex = 68;
            // 
            // textBoxCurrentFwVersion
            // 
            this.textBoxCurrentFwVersion.Location = new System.Drawing.Point(9, 62);
            this.textBoxCurrentFwVersion.Name = "textBoxCurrentFwVersion";
            this.textBoxCurrentFwVersion.ReadOnly = true;
            this.textBoxCurrentFwVersion.Size = new System.Drawing.Size(235, 20);
            this.textBoxCurrentFwVersion.TabIndex = 70;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 13);
            this.label5.TabIndex = 71;
            this.label5.Text = "Current Firmware Version";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.buttonCheckFirmware);
            this.panel1.Controls.Add(this.textBoxCurrentFwVersion);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textBoxFwStatus);
            this.panel1.Location = new System.Drawing.Point(12, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(479, 139);
            this.panel1.TabIndex = 72;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(104, -1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(218, 24);
            this.label8.TabIndex = 73;
            this.label8.Text = "Check Firmware Version";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.buttonSwLoadStart);
            this.panel2.Controls.Add(this.label157);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.textBoxStatus);
            this.panel2.Controls.Add(this.textBoxSwLoadVersionBefore);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.textBoxSwLoadVersionAfter);
            this.panel2.Controls.Add(this.label158);
            this.panel2.Location = new System.Drawing.Point(12, 257);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(479, 202);
            this.panel2.TabIndex = 73;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(104, -1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(179, 24);
            this.label9.TabIndex = 74;
            this.label9.Text = "Load V2.8 Firmware";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 481);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 68;
            this.label6.Text = "Debug Output:";
            // 
            // checkBoxUpdateHsb
            // 
            this.checkBoxUpdateHsb.AutoSize = true;
            this.checkBoxUpdateHsb.Location = new System.Drawing.Point(259, 60);
            this.checkBoxUpdateHsb.Name = "checkBoxUpdateHsb";
            this.checkBoxUpdateHsb.Size = new System.Drawing.Size(232, 17);
            this.checkBoxUpdateHsb.TabIndex = 74;
            this.checkBoxUpdateHsb.Text = "Update Both RS232 Image and HSB Image";
            this.checkBoxUpdateHsb.UseVisualStyleBackColor = true;
            this.checkBoxUpdateHsb.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 648);
            this.Controls.Add(this.checkBoxUpdateHsb);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label156);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBoxSwLoadBaud);
            this.Controls.Add(this.richTextBoxDebug);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBoxComport);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "TortadorSat-1 Firmware Utility ";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.ComboBox comboBoxComport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox richTextBoxDebug;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonSwLoadStart;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.ComboBox comboBoxSwLoadBaud;
        private System.Windows.Forms.TextBox textBoxSwLoadVersionBefore;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.TextBox textBoxSwLoadVersionAfter;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonCheckFirmware;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxFwStatus;
        private System.Windows.Forms.TextBox textBoxCurrentFwVersion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxUpdateHsb;
    }
}
