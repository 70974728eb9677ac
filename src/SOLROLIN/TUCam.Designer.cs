namespace SOLROLIN
{
    partial class TUCam
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CameraSettingMode = new System.Windows.Forms.Panel();
            this.ShowpictureBox = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.camera1 = new System.Windows.Forms.Label();
            this.CamCombox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CameraLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SNLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.FSNLabel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SDKSLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.USBLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ResCombox = new System.Windows.Forms.ComboBox();
            this.LiveButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.FrameSpeedLabel = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.PathtextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.PicnametextBox = new System.Windows.Forms.TextBox();
            this.UsertimeCheck = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.PicnumtextBox = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.TIFCheck = new System.Windows.Forms.CheckBox();
            this.RAWCheck = new System.Windows.Forms.CheckBox();
            this.JPGCheck = new System.Windows.Forms.CheckBox();
            this.PNGCheck = new System.Windows.Forms.CheckBox();
            this.BMPCheck = new System.Windows.Forms.CheckBox();
            this.CaptureButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.CaptureMSGLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.MinUpDown = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.SecUpDown = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.MsUpDown = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.UsUpDown = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.GainLabel = new System.Windows.Forms.Label();
            this.GaintrackBar = new System.Windows.Forms.TrackBar();
            this.GaintextBox = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.HDRradio = new System.Windows.Forms.RadioButton();
            this.HGradio = new System.Windows.Forms.RadioButton();
            this.LGradio = new System.Windows.Forms.RadioButton();
            this.CMSradio = new System.Windows.Forms.RadioButton();
            this.LevelLlabel = new System.Windows.Forms.Label();
            this.LevelLtrackBar = new System.Windows.Forms.TrackBar();
            this.LevelLtextBox = new System.Windows.Forms.TextBox();
            this.LevelRlabel = new System.Windows.Forms.Label();
            this.LevelRtrackBar = new System.Windows.Forms.TrackBar();
            this.LevelRtextBox = new System.Windows.Forms.TextBox();
            this.HFlipcheck = new System.Windows.Forms.CheckBox();
            this.VFlipcheck = new System.Windows.Forms.CheckBox();
            this.AutoLevelcheck = new System.Windows.Forms.CheckBox();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Coolinglabel = new System.Windows.Forms.Label();
            this.CoolingtrackBar = new System.Windows.Forms.TrackBar();
            this.CoolingtextBox = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.Curtempcombox = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.Currtemplabel = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.Offradio = new System.Windows.Forms.RadioButton();
            this.Standardradio = new System.Windows.Forms.RadioButton();
            this.SHNradio = new System.Windows.Forms.RadioButton();
            this.Gloabalradio = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.Timedradio = new System.Windows.Forms.RadioButton();
            this.Widthradio = new System.Windows.Forms.RadioButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.Risingradio = new System.Windows.Forms.RadioButton();
            this.Fallingradio = new System.Windows.Forms.RadioButton();
            this.label31 = new System.Windows.Forms.Label();
            this.DelaystrackBar = new System.Windows.Forms.TrackBar();
            this.DelaystextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SWTcheck = new System.Windows.Forms.CheckBox();
            this.Applybutton = new System.Windows.Forms.Button();
            this.Snapbutton = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.Hoffsetlabel = new System.Windows.Forms.Label();
            this.HoffsettextBox = new System.Windows.Forms.TextBox();
            this.Voffsetlabel = new System.Windows.Forms.Label();
            this.VoffsettextBox = new System.Windows.Forms.TextBox();
            this.Widthlabel = new System.Windows.Forms.Label();
            this.WidthtextBox = new System.Windows.Forms.TextBox();
            this.Heightlabel = new System.Windows.Forms.Label();
            this.HeighttextBox = new System.Windows.Forms.TextBox();
            this.ROIcheck = new System.Windows.Forms.CheckBox();
            this.SetROIButton = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SNtextBox = new System.Windows.Forms.TextBox();
            this.Writebutton = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.chkAWB = new System.Windows.Forms.CheckBox();
            this.btnWB = new System.Windows.Forms.Button();
            this.labnRed = new System.Windows.Forms.Label();
            this.tbRed = new System.Windows.Forms.TrackBar();
            this.tbvRed = new System.Windows.Forms.TextBox();
            this.labnGreen = new System.Windows.Forms.Label();
            this.tbGreen = new System.Windows.Forms.TrackBar();
            this.tbvGreen = new System.Windows.Forms.TextBox();
            this.labnBlue = new System.Windows.Forms.Label();
            this.tbBlue = new System.Windows.Forms.TrackBar();
            this.tbvBlue = new System.Windows.Forms.TextBox();
            this.labnSaturation = new System.Windows.Forms.Label();
            this.tbSaturation = new System.Windows.Forms.TrackBar();
            this.tbvSaturation = new System.Windows.Forms.TextBox();
            this.labnHue = new System.Windows.Forms.Label();
            this.tbHue = new System.Windows.Forms.TrackBar();
            this.tbvHue = new System.Windows.Forms.TextBox();
            this.labnLight = new System.Windows.Forms.Label();
            this.tbLight = new System.Windows.Forms.TrackBar();
            this.tbvLight = new System.Windows.Forms.TextBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.BoxGroupKind = new System.Windows.Forms.GroupBox();
            this.radioButtonExpStart = new System.Windows.Forms.RadioButton();
            this.radioButtonReadOutEnd = new System.Windows.Forms.RadioButton();
            this.radioButtonGlbExp = new System.Windows.Forms.RadioButton();
            this.radioButtonLow = new System.Windows.Forms.RadioButton();
            this.radioButtonHight = new System.Windows.Forms.RadioButton();
            this.groupBoxEdge = new System.Windows.Forms.GroupBox();
            this.radioButtonRising = new System.Windows.Forms.RadioButton();
            this.radioButtonFalling = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.numericUpDownDelaySec = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownDelayMs = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDownDelayUs = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.numericUpDownWidthSec = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDownWidthMs = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.numericUpDownWidthUs = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.CameraSettingMode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.BoxGroupKind.SuspendLayout();
            this.groupBoxEdge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShowpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MsUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GaintrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LevelLtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LevelRtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoolingtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelaystrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelaySec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayUs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthUs)).BeginInit();
            this.SuspendLayout();
            // 
            // CameraSettingMode
            // 
            this.CameraSettingMode.Controls.Add(this.groupBox14);
            this.CameraSettingMode.Controls.Add(this.groupBox13);
            this.CameraSettingMode.Controls.Add(this.groupBox8);
            this.CameraSettingMode.Controls.Add(this.groupBox7);
            this.CameraSettingMode.Controls.Add(this.groupBox6);
            this.CameraSettingMode.Controls.Add(this.groupBox5);
            this.CameraSettingMode.Controls.Add(this.groupBox4);
            this.CameraSettingMode.Controls.Add(this.groupBox3);
            this.CameraSettingMode.Controls.Add(this.groupBox2);
            this.CameraSettingMode.Controls.Add(this.groupBox1);
            this.CameraSettingMode.AutoScroll = true;
            this.CameraSettingMode.Location = new System.Drawing.Point(0, 0);
            this.CameraSettingMode.Name = "CameraSettingMode";
            this.CameraSettingMode.Size = new System.Drawing.Size(380, 900);
            this.CameraSettingMode.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.USBLabel);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.SDKSLabel);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.FSNLabel);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.SNLabel);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.CameraLabel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CamCombox);
            this.groupBox1.Controls.Add(this.camera1);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 172);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Camera Information";
            // 
            // camera1
            // 
            this.camera1.AutoSize = true;
            this.camera1.Location = new System.Drawing.Point(8, 23);
            this.camera1.Name = "camera1";
            this.camera1.Size = new System.Drawing.Size(64, 13);
            this.camera1.TabIndex = 0;
            this.camera1.Text = "Camera:";
            // 
            // CamCombox
            // 
            this.CamCombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CamCombox.FormattingEnabled = true;
            this.CamCombox.Location = new System.Drawing.Point(75, 20);
            this.CamCombox.Name = "CamCombox";
            this.CamCombox.Size = new System.Drawing.Size(265, 21);
            this.CamCombox.TabIndex = 1;
            this.CamCombox.SelectedValueChanged += new System.EventHandler(this.CamCombox_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Model:";
            // 
            // CameraLabel
            // 
            this.CameraLabel.Location = new System.Drawing.Point(75, 50);
            this.CameraLabel.Name = "CameraLabel";
            this.CameraLabel.Size = new System.Drawing.Size(265, 16);
            this.CameraLabel.TabIndex = 3;
            this.CameraLabel.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Serial:";
            // 
            // SNLabel
            // 
            this.SNLabel.Location = new System.Drawing.Point(75, 70);
            this.SNLabel.Name = "SNLabel";
            this.SNLabel.Size = new System.Drawing.Size(265, 16);
            this.SNLabel.TabIndex = 5;
            this.SNLabel.Text = "-";
            this.SNLabel.TextChanged += new System.EventHandler(this.SNLabel_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Firmware:";
            // 
            // FSNLabel
            // 
            this.FSNLabel.Location = new System.Drawing.Point(75, 90);
            this.FSNLabel.Name = "FSNLabel";
            this.FSNLabel.Size = new System.Drawing.Size(265, 32);
            this.FSNLabel.TabIndex = 7;
            this.FSNLabel.Text = "-";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 126);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "API:";
            // 
            // SDKSLabel
            // 
            this.SDKSLabel.Location = new System.Drawing.Point(75, 126);
            this.SDKSLabel.Name = "SDKSLabel";
            this.SDKSLabel.Size = new System.Drawing.Size(265, 16);
            this.SDKSLabel.TabIndex = 9;
            this.SDKSLabel.Text = "-";
            this.SDKSLabel.TextChanged += new System.EventHandler(this.SDKSLabel_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 146);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "USB:";
            // 
            // USBLabel
            // 
            this.USBLabel.Location = new System.Drawing.Point(75, 146);
            this.USBLabel.Name = "USBLabel";
            this.USBLabel.Size = new System.Drawing.Size(265, 16);
            this.USBLabel.TabIndex = 11;
            this.USBLabel.Text = "-";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CaptureMSGLabel);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.CaptureButton);
            this.groupBox2.Controls.Add(this.BMPCheck);
            this.groupBox2.Controls.Add(this.PNGCheck);
            this.groupBox2.Controls.Add(this.JPGCheck);
            this.groupBox2.Controls.Add(this.RAWCheck);
            this.groupBox2.Controls.Add(this.TIFCheck);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.PicnumtextBox);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.UsertimeCheck);
            this.groupBox2.Controls.Add(this.PicnametextBox);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.BrowseButton);
            this.groupBox2.Controls.Add(this.PathtextBox);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.FrameSpeedLabel);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.LiveButton);
            this.groupBox2.Controls.Add(this.ResCombox);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(5, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(350, 230);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Live / Capture";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Resolution:";
            // 
            // ResCombox
            // 
            this.ResCombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResCombox.FormattingEnabled = true;
            this.ResCombox.Location = new System.Drawing.Point(80, 20);
            this.ResCombox.Name = "ResCombox";
            this.ResCombox.Size = new System.Drawing.Size(175, 21);
            this.ResCombox.TabIndex = 1;
            this.ResCombox.SelectedIndexChanged += new System.EventHandler(this.ResCombox_SelectedIndexChanged);
            // 
            // LiveButton
            // 
            this.LiveButton.Location = new System.Drawing.Point(262, 19);
            this.LiveButton.Name = "LiveButton";
            this.LiveButton.Size = new System.Drawing.Size(78, 23);
            this.LiveButton.TabIndex = 2;
            this.LiveButton.Text = "Live";
            this.LiveButton.UseVisualStyleBackColor = true;
            this.LiveButton.Click += new System.EventHandler(this.LiveButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Frame rate:";
            // 
            // FrameSpeedLabel
            // 
            this.FrameSpeedLabel.Location = new System.Drawing.Point(80, 48);
            this.FrameSpeedLabel.Name = "FrameSpeedLabel";
            this.FrameSpeedLabel.Size = new System.Drawing.Size(175, 16);
            this.FrameSpeedLabel.TabIndex = 4;
            this.FrameSpeedLabel.Text = "-";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 75);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 13);
            this.label22.TabIndex = 5;
            this.label22.Text = "Path:";
            // 
            // PathtextBox
            // 
            this.PathtextBox.Location = new System.Drawing.Point(80, 72);
            this.PathtextBox.Name = "PathtextBox";
            this.PathtextBox.Size = new System.Drawing.Size(175, 20);
            this.PathtextBox.TabIndex = 6;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(262, 71);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(78, 23);
            this.BrowseButton.TabIndex = 7;
            this.BrowseButton.Text = "Browse";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 101);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 13);
            this.label23.TabIndex = 8;
            this.label23.Text = "Name:";
            // 
            // PicnametextBox
            // 
            this.PicnametextBox.Location = new System.Drawing.Point(80, 98);
            this.PicnametextBox.Name = "PicnametextBox";
            this.PicnametextBox.Size = new System.Drawing.Size(100, 20);
            this.PicnametextBox.TabIndex = 9;
            this.PicnametextBox.TextChanged += new System.EventHandler(this.PicnametextBox_TextChanged);
            // 
            // UsertimeCheck
            // 
            this.UsertimeCheck.Location = new System.Drawing.Point(190, 99);
            this.UsertimeCheck.Name = "UsertimeCheck";
            this.UsertimeCheck.Size = new System.Drawing.Size(100, 17);
            this.UsertimeCheck.TabIndex = 10;
            this.UsertimeCheck.Text = "User time";
            this.UsertimeCheck.UseVisualStyleBackColor = true;
            this.UsertimeCheck.CheckedChanged += new System.EventHandler(this.UsertimeCheck_CheckedChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 127);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 13);
            this.label24.TabIndex = 11;
            this.label24.Text = "Number:";
            // 
            // PicnumtextBox
            // 
            this.PicnumtextBox.Location = new System.Drawing.Point(80, 124);
            this.PicnumtextBox.Name = "PicnumtextBox";
            this.PicnumtextBox.Size = new System.Drawing.Size(100, 20);
            this.PicnumtextBox.TabIndex = 12;
            this.PicnumtextBox.TextChanged += new System.EventHandler(this.PicnumtextBox_TextChanged);
            this.PicnumtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PicnumtextBox_KeyPress);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 153);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 13);
            this.label25.TabIndex = 13;
            this.label25.Text = "Format:";
            // 
            // TIFCheck
            // 
            this.TIFCheck.Location = new System.Drawing.Point(80, 151);
            this.TIFCheck.Name = "TIFCheck";
            this.TIFCheck.Size = new System.Drawing.Size(50, 17);
            this.TIFCheck.TabIndex = 14;
            this.TIFCheck.Text = "TIF";
            this.TIFCheck.UseVisualStyleBackColor = true;
            this.TIFCheck.CheckedChanged += new System.EventHandler(this.TIFCheck_CheckedChanged);
            // 
            // RAWCheck
            // 
            this.RAWCheck.Location = new System.Drawing.Point(132, 151);
            this.RAWCheck.Name = "RAWCheck";
            this.RAWCheck.Size = new System.Drawing.Size(50, 17);
            this.RAWCheck.TabIndex = 15;
            this.RAWCheck.Text = "RAW";
            this.RAWCheck.UseVisualStyleBackColor = true;
            this.RAWCheck.CheckedChanged += new System.EventHandler(this.RAWCheck_CheckedChanged);
            // 
            // JPGCheck
            // 
            this.JPGCheck.Location = new System.Drawing.Point(184, 151);
            this.JPGCheck.Name = "JPGCheck";
            this.JPGCheck.Size = new System.Drawing.Size(50, 17);
            this.JPGCheck.TabIndex = 16;
            this.JPGCheck.Text = "JPG";
            this.JPGCheck.UseVisualStyleBackColor = true;
            this.JPGCheck.CheckedChanged += new System.EventHandler(this.JPGCheck_CheckedChanged);
            // 
            // PNGCheck
            // 
            this.PNGCheck.Location = new System.Drawing.Point(236, 151);
            this.PNGCheck.Name = "PNGCheck";
            this.PNGCheck.Size = new System.Drawing.Size(50, 17);
            this.PNGCheck.TabIndex = 17;
            this.PNGCheck.Text = "PNG";
            this.PNGCheck.UseVisualStyleBackColor = true;
            this.PNGCheck.CheckedChanged += new System.EventHandler(this.PNGCheck_CheckedChanged);
            // 
            // BMPCheck
            // 
            this.BMPCheck.Location = new System.Drawing.Point(288, 151);
            this.BMPCheck.Name = "BMPCheck";
            this.BMPCheck.Size = new System.Drawing.Size(50, 17);
            this.BMPCheck.TabIndex = 18;
            this.BMPCheck.Text = "BMP";
            this.BMPCheck.UseVisualStyleBackColor = true;
            this.BMPCheck.CheckedChanged += new System.EventHandler(this.BMPCheck_CheckedChanged);
            // 
            // CaptureButton
            // 
            this.CaptureButton.Location = new System.Drawing.Point(8, 176);
            this.CaptureButton.Name = "CaptureButton";
            this.CaptureButton.Size = new System.Drawing.Size(78, 23);
            this.CaptureButton.TabIndex = 19;
            this.CaptureButton.Text = "Capture";
            this.CaptureButton.UseVisualStyleBackColor = true;
            this.CaptureButton.Click += new System.EventHandler(this.CaptureButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(95, 181);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(245, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Saves the checked formats while live.";
            // 
            // CaptureMSGLabel
            // 
            this.CaptureMSGLabel.Location = new System.Drawing.Point(8, 205);
            this.CaptureMSGLabel.Name = "CaptureMSGLabel";
            this.CaptureMSGLabel.Size = new System.Drawing.Size(330, 16);
            this.CaptureMSGLabel.TabIndex = 21;
            this.CaptureMSGLabel.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.OKButton);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.UsUpDown);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.MsUpDown);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.SecUpDown);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.MinUpDown);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Location = new System.Drawing.Point(5, 417);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(350, 90);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Exposure";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(200, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Exposure time (min / s / ms / us):";
            // 
            // MinUpDown
            // 
            this.MinUpDown.Location = new System.Drawing.Point(8, 40);
            this.MinUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.MinUpDown.Name = "MinUpDown";
            this.MinUpDown.Size = new System.Drawing.Size(55, 20);
            this.MinUpDown.TabIndex = 1;
            this.MinUpDown.ValueChanged += new System.EventHandler(this.MinUpDown_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(64, 43);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "min";
            // 
            // SecUpDown
            // 
            this.SecUpDown.Location = new System.Drawing.Point(91, 40);
            this.SecUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.SecUpDown.Name = "SecUpDown";
            this.SecUpDown.Size = new System.Drawing.Size(45, 20);
            this.SecUpDown.TabIndex = 3;
            this.SecUpDown.ValueChanged += new System.EventHandler(this.SecUpDown_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(137, 43);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "s";
            // 
            // MsUpDown
            // 
            this.MsUpDown.Location = new System.Drawing.Point(152, 40);
            this.MsUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.MsUpDown.Name = "MsUpDown";
            this.MsUpDown.Size = new System.Drawing.Size(50, 20);
            this.MsUpDown.TabIndex = 5;
            this.MsUpDown.ValueChanged += new System.EventHandler(this.MsUpDown_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(203, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(22, 13);
            this.label17.TabIndex = 6;
            this.label17.Text = "ms";
            // 
            // UsUpDown
            // 
            this.UsUpDown.Location = new System.Drawing.Point(226, 40);
            this.UsUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.UsUpDown.Name = "UsUpDown";
            this.UsUpDown.Size = new System.Drawing.Size(50, 20);
            this.UsUpDown.TabIndex = 7;
            this.UsUpDown.ValueChanged += new System.EventHandler(this.UsUpDown_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(277, 43);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(20, 13);
            this.label18.TabIndex = 8;
            this.label18.Text = "us";
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(298, 39);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(44, 23);
            this.OKButton.TabIndex = 9;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 68);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(330, 13);
            this.label19.TabIndex = 10;
            this.label19.Text = "Set the time, then press OK to apply it.";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.DefaultButton);
            this.groupBox4.Controls.Add(this.AutoLevelcheck);
            this.groupBox4.Controls.Add(this.VFlipcheck);
            this.groupBox4.Controls.Add(this.HFlipcheck);
            this.groupBox4.Controls.Add(this.LevelRtextBox);
            this.groupBox4.Controls.Add(this.LevelRtrackBar);
            this.groupBox4.Controls.Add(this.LevelRlabel);
            this.groupBox4.Controls.Add(this.LevelLtextBox);
            this.groupBox4.Controls.Add(this.LevelLtrackBar);
            this.groupBox4.Controls.Add(this.LevelLlabel);
            this.groupBox4.Controls.Add(this.groupBox9);
            this.groupBox4.Controls.Add(this.GaintextBox);
            this.groupBox4.Controls.Add(this.GaintrackBar);
            this.groupBox4.Controls.Add(this.GainLabel);
            this.groupBox4.Location = new System.Drawing.Point(5, 512);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(350, 235);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Gain / Levels";
            // 
            // GainLabel
            // 
            this.GainLabel.AutoSize = true;
            this.GainLabel.Location = new System.Drawing.Point(8, 25);
            this.GainLabel.Name = "GainLabel";
            this.GainLabel.Size = new System.Drawing.Size(70, 13);
            this.GainLabel.TabIndex = 0;
            this.GainLabel.Text = "Gain";
            // 
            // GaintrackBar
            // 
            this.GaintrackBar.Location = new System.Drawing.Point(80, 18);
            this.GaintrackBar.Name = "GaintrackBar";
            this.GaintrackBar.Size = new System.Drawing.Size(200, 45);
            this.GaintrackBar.TabIndex = 1;
            this.GaintrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.GaintrackBar.ValueChanged += new System.EventHandler(this.GaintrackBar_ValueChanged);
            // 
            // GaintextBox
            // 
            this.GaintextBox.Location = new System.Drawing.Point(285, 20);
            this.GaintextBox.Name = "GaintextBox";
            this.GaintextBox.Size = new System.Drawing.Size(55, 20);
            this.GaintextBox.TabIndex = 2;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.CMSradio);
            this.groupBox9.Controls.Add(this.LGradio);
            this.groupBox9.Controls.Add(this.HGradio);
            this.groupBox9.Controls.Add(this.HDRradio);
            this.groupBox9.Location = new System.Drawing.Point(8, 62);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(334, 45);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Gain Mode";
            // 
            // HDRradio
            // 
            this.HDRradio.Location = new System.Drawing.Point(10, 18);
            this.HDRradio.Name = "HDRradio";
            this.HDRradio.Size = new System.Drawing.Size(70, 17);
            this.HDRradio.TabIndex = 0;
            this.HDRradio.Text = "HDR";
            this.HDRradio.UseVisualStyleBackColor = true;
            this.HDRradio.CheckedChanged += new System.EventHandler(this.HDRradio_CheckedChanged);
            // 
            // HGradio
            // 
            this.HGradio.Location = new System.Drawing.Point(90, 18);
            this.HGradio.Name = "HGradio";
            this.HGradio.Size = new System.Drawing.Size(70, 17);
            this.HGradio.TabIndex = 1;
            this.HGradio.Text = "HG";
            this.HGradio.UseVisualStyleBackColor = true;
            this.HGradio.CheckedChanged += new System.EventHandler(this.HGradio_CheckedChanged);
            // 
            // LGradio
            // 
            this.LGradio.Location = new System.Drawing.Point(170, 18);
            this.LGradio.Name = "LGradio";
            this.LGradio.Size = new System.Drawing.Size(70, 17);
            this.LGradio.TabIndex = 2;
            this.LGradio.Text = "LG";
            this.LGradio.UseVisualStyleBackColor = true;
            this.LGradio.CheckedChanged += new System.EventHandler(this.LGradio_CheckedChanged);
            // 
            // CMSradio
            // 
            this.CMSradio.Location = new System.Drawing.Point(250, 18);
            this.CMSradio.Name = "CMSradio";
            this.CMSradio.Size = new System.Drawing.Size(70, 17);
            this.CMSradio.TabIndex = 3;
            this.CMSradio.Text = "CMS";
            this.CMSradio.UseVisualStyleBackColor = true;
            this.CMSradio.CheckedChanged += new System.EventHandler(this.CMSradio_CheckedChanged);
            // 
            // LevelLlabel
            // 
            this.LevelLlabel.AutoSize = true;
            this.LevelLlabel.Location = new System.Drawing.Point(8, 122);
            this.LevelLlabel.Name = "LevelLlabel";
            this.LevelLlabel.Size = new System.Drawing.Size(70, 13);
            this.LevelLlabel.TabIndex = 4;
            this.LevelLlabel.Text = "Left Level";
            // 
            // LevelLtrackBar
            // 
            this.LevelLtrackBar.Location = new System.Drawing.Point(80, 115);
            this.LevelLtrackBar.Name = "LevelLtrackBar";
            this.LevelLtrackBar.Size = new System.Drawing.Size(200, 45);
            this.LevelLtrackBar.TabIndex = 5;
            this.LevelLtrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.LevelLtrackBar.ValueChanged += new System.EventHandler(this.LevelLtrackBar_ValueChanged);
            // 
            // LevelLtextBox
            // 
            this.LevelLtextBox.Location = new System.Drawing.Point(285, 117);
            this.LevelLtextBox.Name = "LevelLtextBox";
            this.LevelLtextBox.Size = new System.Drawing.Size(55, 20);
            this.LevelLtextBox.TabIndex = 6;
            // 
            // LevelRlabel
            // 
            this.LevelRlabel.AutoSize = true;
            this.LevelRlabel.Location = new System.Drawing.Point(8, 167);
            this.LevelRlabel.Name = "LevelRlabel";
            this.LevelRlabel.Size = new System.Drawing.Size(70, 13);
            this.LevelRlabel.TabIndex = 7;
            this.LevelRlabel.Text = "Right Level";
            // 
            // LevelRtrackBar
            // 
            this.LevelRtrackBar.Location = new System.Drawing.Point(80, 160);
            this.LevelRtrackBar.Name = "LevelRtrackBar";
            this.LevelRtrackBar.Size = new System.Drawing.Size(200, 45);
            this.LevelRtrackBar.TabIndex = 8;
            this.LevelRtrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.LevelRtrackBar.ValueChanged += new System.EventHandler(this.LevelRtrackBar_ValueChanged);
            // 
            // LevelRtextBox
            // 
            this.LevelRtextBox.Location = new System.Drawing.Point(285, 162);
            this.LevelRtextBox.Name = "LevelRtextBox";
            this.LevelRtextBox.Size = new System.Drawing.Size(55, 20);
            this.LevelRtextBox.TabIndex = 9;
            // 
            // HFlipcheck
            // 
            this.HFlipcheck.Location = new System.Drawing.Point(8, 207);
            this.HFlipcheck.Name = "HFlipcheck";
            this.HFlipcheck.Size = new System.Drawing.Size(70, 17);
            this.HFlipcheck.TabIndex = 10;
            this.HFlipcheck.Text = "H Flip";
            this.HFlipcheck.UseVisualStyleBackColor = true;
            this.HFlipcheck.CheckedChanged += new System.EventHandler(this.HFlipcheck_CheckedChanged);
            // 
            // VFlipcheck
            // 
            this.VFlipcheck.Location = new System.Drawing.Point(82, 207);
            this.VFlipcheck.Name = "VFlipcheck";
            this.VFlipcheck.Size = new System.Drawing.Size(70, 17);
            this.VFlipcheck.TabIndex = 11;
            this.VFlipcheck.Text = "V Flip";
            this.VFlipcheck.UseVisualStyleBackColor = true;
            this.VFlipcheck.CheckedChanged += new System.EventHandler(this.VFlipcheck_CheckedChanged);
            // 
            // AutoLevelcheck
            // 
            this.AutoLevelcheck.Location = new System.Drawing.Point(156, 207);
            this.AutoLevelcheck.Name = "AutoLevelcheck";
            this.AutoLevelcheck.Size = new System.Drawing.Size(90, 17);
            this.AutoLevelcheck.TabIndex = 12;
            this.AutoLevelcheck.Text = "Auto Level";
            this.AutoLevelcheck.UseVisualStyleBackColor = true;
            this.AutoLevelcheck.CheckedChanged += new System.EventHandler(this.AutoLevelcheck_CheckedChanged);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Location = new System.Drawing.Point(262, 204);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(78, 23);
            this.DefaultButton.TabIndex = 13;
            this.DefaultButton.Text = "Default";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.Currtemplabel);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.Curtempcombox);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.CoolingtextBox);
            this.groupBox5.Controls.Add(this.CoolingtrackBar);
            this.groupBox5.Controls.Add(this.Coolinglabel);
            this.groupBox5.Location = new System.Drawing.Point(5, 752);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(350, 120);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Cooling";
            // 
            // Coolinglabel
            // 
            this.Coolinglabel.AutoSize = true;
            this.Coolinglabel.Location = new System.Drawing.Point(8, 25);
            this.Coolinglabel.Name = "Coolinglabel";
            this.Coolinglabel.Size = new System.Drawing.Size(70, 13);
            this.Coolinglabel.TabIndex = 0;
            this.Coolinglabel.Text = "Cooling";
            // 
            // CoolingtrackBar
            // 
            this.CoolingtrackBar.Location = new System.Drawing.Point(80, 18);
            this.CoolingtrackBar.Name = "CoolingtrackBar";
            this.CoolingtrackBar.Size = new System.Drawing.Size(200, 45);
            this.CoolingtrackBar.TabIndex = 1;
            this.CoolingtrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.CoolingtrackBar.ValueChanged += new System.EventHandler(this.CoolingtrackBar_ValueChanged);
            // 
            // CoolingtextBox
            // 
            this.CoolingtextBox.Location = new System.Drawing.Point(285, 20);
            this.CoolingtextBox.Name = "CoolingtextBox";
            this.CoolingtextBox.Size = new System.Drawing.Size(55, 20);
            this.CoolingtextBox.TabIndex = 2;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 70);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(70, 13);
            this.label30.TabIndex = 3;
            this.label30.Text = "Fan";
            // 
            // Curtempcombox
            // 
            this.Curtempcombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Curtempcombox.FormattingEnabled = true;
            this.Curtempcombox.Location = new System.Drawing.Point(80, 67);
            this.Curtempcombox.Name = "Curtempcombox";
            this.Curtempcombox.Size = new System.Drawing.Size(120, 21);
            this.Curtempcombox.TabIndex = 4;
            this.Curtempcombox.SelectedIndexChanged += new System.EventHandler(this.Curtempcombox_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 96);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(70, 13);
            this.label28.TabIndex = 5;
            this.label28.Text = "Temperature";
            // 
            // Currtemplabel
            // 
            this.Currtemplabel.Location = new System.Drawing.Point(95, 94);
            this.Currtemplabel.Name = "Currtemplabel";
            this.Currtemplabel.Size = new System.Drawing.Size(150, 16);
            this.Currtemplabel.TabIndex = 6;
            this.Currtemplabel.Text = "-";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.Snapbutton);
            this.groupBox6.Controls.Add(this.Applybutton);
            this.groupBox6.Controls.Add(this.SWTcheck);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.DelaystextBox);
            this.groupBox6.Controls.Add(this.DelaystrackBar);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.groupBox12);
            this.groupBox6.Controls.Add(this.groupBox11);
            this.groupBox6.Controls.Add(this.groupBox10);
            this.groupBox6.Location = new System.Drawing.Point(5, 877);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(350, 200);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Input Trigger";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Gloabalradio);
            this.groupBox10.Controls.Add(this.SHNradio);
            this.groupBox10.Controls.Add(this.Standardradio);
            this.groupBox10.Controls.Add(this.Offradio);
            this.groupBox10.Location = new System.Drawing.Point(8, 18);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(334, 45);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Mode";
            // 
            // Offradio
            // 
            this.Offradio.Location = new System.Drawing.Point(10, 18);
            this.Offradio.Name = "Offradio";
            this.Offradio.Size = new System.Drawing.Size(70, 17);
            this.Offradio.TabIndex = 0;
            this.Offradio.Text = "Off";
            this.Offradio.UseVisualStyleBackColor = true;
            this.Offradio.CheckedChanged += new System.EventHandler(this.Offradio_CheckedChanged);
            // 
            // Standardradio
            // 
            this.Standardradio.Location = new System.Drawing.Point(85, 18);
            this.Standardradio.Name = "Standardradio";
            this.Standardradio.Size = new System.Drawing.Size(80, 17);
            this.Standardradio.TabIndex = 1;
            this.Standardradio.Text = "Standard";
            this.Standardradio.UseVisualStyleBackColor = true;
            this.Standardradio.CheckedChanged += new System.EventHandler(this.Standardradio_CheckedChanged);
            // 
            // SHNradio
            // 
            this.SHNradio.Location = new System.Drawing.Point(170, 18);
            this.SHNradio.Name = "SHNradio";
            this.SHNradio.Size = new System.Drawing.Size(70, 17);
            this.SHNradio.TabIndex = 2;
            this.SHNradio.Text = "SHN";
            this.SHNradio.UseVisualStyleBackColor = true;
            this.SHNradio.CheckedChanged += new System.EventHandler(this.SHNradio_CheckedChanged);
            // 
            // Gloabalradio
            // 
            this.Gloabalradio.Location = new System.Drawing.Point(245, 18);
            this.Gloabalradio.Name = "Gloabalradio";
            this.Gloabalradio.Size = new System.Drawing.Size(70, 17);
            this.Gloabalradio.TabIndex = 3;
            this.Gloabalradio.Text = "Global";
            this.Gloabalradio.UseVisualStyleBackColor = true;
            this.Gloabalradio.CheckedChanged += new System.EventHandler(this.Gloabalradio_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.Widthradio);
            this.groupBox11.Controls.Add(this.Timedradio);
            this.groupBox11.Location = new System.Drawing.Point(8, 68);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(165, 45);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Exposure";
            // 
            // Timedradio
            // 
            this.Timedradio.Location = new System.Drawing.Point(10, 18);
            this.Timedradio.Name = "Timedradio";
            this.Timedradio.Size = new System.Drawing.Size(70, 17);
            this.Timedradio.TabIndex = 0;
            this.Timedradio.Text = "Timed";
            this.Timedradio.UseVisualStyleBackColor = true;
            this.Timedradio.CheckedChanged += new System.EventHandler(this.Timedradio_CheckedChanged);
            // 
            // Widthradio
            // 
            this.Widthradio.Location = new System.Drawing.Point(85, 18);
            this.Widthradio.Name = "Widthradio";
            this.Widthradio.Size = new System.Drawing.Size(70, 17);
            this.Widthradio.TabIndex = 1;
            this.Widthradio.Text = "Width";
            this.Widthradio.UseVisualStyleBackColor = true;
            this.Widthradio.CheckedChanged += new System.EventHandler(this.Widthradio_CheckedChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Fallingradio);
            this.groupBox12.Controls.Add(this.Risingradio);
            this.groupBox12.Location = new System.Drawing.Point(177, 68);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(165, 45);
            this.groupBox12.TabIndex = 2;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Edge";
            // 
            // Risingradio
            // 
            this.Risingradio.Location = new System.Drawing.Point(10, 18);
            this.Risingradio.Name = "Risingradio";
            this.Risingradio.Size = new System.Drawing.Size(70, 17);
            this.Risingradio.TabIndex = 0;
            this.Risingradio.Text = "Rising";
            this.Risingradio.UseVisualStyleBackColor = true;
            this.Risingradio.CheckedChanged += new System.EventHandler(this.Risingradio_CheckedChanged);
            // 
            // Fallingradio
            // 
            this.Fallingradio.Location = new System.Drawing.Point(85, 18);
            this.Fallingradio.Name = "Fallingradio";
            this.Fallingradio.Size = new System.Drawing.Size(70, 17);
            this.Fallingradio.TabIndex = 1;
            this.Fallingradio.Text = "Falling";
            this.Fallingradio.UseVisualStyleBackColor = true;
            this.Fallingradio.CheckedChanged += new System.EventHandler(this.Fallingradio_CheckedChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 127);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(70, 13);
            this.label31.TabIndex = 3;
            this.label31.Text = "Delay";
            // 
            // DelaystrackBar
            // 
            this.DelaystrackBar.LargeChange = 100;
            this.DelaystrackBar.Location = new System.Drawing.Point(80, 120);
            this.DelaystrackBar.Maximum = 10000;
            this.DelaystrackBar.Name = "DelaystrackBar";
            this.DelaystrackBar.Size = new System.Drawing.Size(180, 45);
            this.DelaystrackBar.TabIndex = 4;
            this.DelaystrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.DelaystrackBar.ValueChanged += new System.EventHandler(this.DelaystrackBar_ValueChanged);
            // 
            // DelaystextBox
            // 
            this.DelaystextBox.Location = new System.Drawing.Point(265, 122);
            this.DelaystextBox.Name = "DelaystextBox";
            this.DelaystextBox.Size = new System.Drawing.Size(50, 20);
            this.DelaystextBox.TabIndex = 5;
            this.DelaystextBox.TextChanged += new System.EventHandler(this.DelaystextBox_TextChanged);
            this.DelaystextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DelaystextBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(318, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "ms";
            // 
            // SWTcheck
            // 
            this.SWTcheck.Location = new System.Drawing.Point(8, 170);
            this.SWTcheck.Name = "SWTcheck";
            this.SWTcheck.Size = new System.Drawing.Size(120, 17);
            this.SWTcheck.TabIndex = 7;
            this.SWTcheck.Text = "Software Trigger";
            this.SWTcheck.UseVisualStyleBackColor = true;
            this.SWTcheck.CheckedChanged += new System.EventHandler(this.SWTcheck_CheckedChanged);
            // 
            // Applybutton
            // 
            this.Applybutton.Location = new System.Drawing.Point(178, 167);
            this.Applybutton.Name = "Applybutton";
            this.Applybutton.Size = new System.Drawing.Size(78, 23);
            this.Applybutton.TabIndex = 8;
            this.Applybutton.Text = "Apply";
            this.Applybutton.UseVisualStyleBackColor = true;
            this.Applybutton.Click += new System.EventHandler(this.Applybutton_Click);
            // 
            // Snapbutton
            // 
            this.Snapbutton.Location = new System.Drawing.Point(262, 167);
            this.Snapbutton.Name = "Snapbutton";
            this.Snapbutton.Size = new System.Drawing.Size(78, 23);
            this.Snapbutton.TabIndex = 9;
            this.Snapbutton.Text = "Snap";
            this.Snapbutton.UseVisualStyleBackColor = true;
            this.Snapbutton.Click += new System.EventHandler(this.Snapbutton_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.SetROIButton);
            this.groupBox7.Controls.Add(this.ROIcheck);
            this.groupBox7.Controls.Add(this.HeighttextBox);
            this.groupBox7.Controls.Add(this.Heightlabel);
            this.groupBox7.Controls.Add(this.WidthtextBox);
            this.groupBox7.Controls.Add(this.Widthlabel);
            this.groupBox7.Controls.Add(this.VoffsettextBox);
            this.groupBox7.Controls.Add(this.Voffsetlabel);
            this.groupBox7.Controls.Add(this.HoffsettextBox);
            this.groupBox7.Controls.Add(this.Hoffsetlabel);
            this.groupBox7.Location = new System.Drawing.Point(5, 1082);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(350, 102);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "ROI";
            // 
            // Hoffsetlabel
            // 
            this.Hoffsetlabel.AutoSize = true;
            this.Hoffsetlabel.Location = new System.Drawing.Point(8, 23);
            this.Hoffsetlabel.Name = "Hoffsetlabel";
            this.Hoffsetlabel.Size = new System.Drawing.Size(55, 13);
            this.Hoffsetlabel.TabIndex = 0;
            this.Hoffsetlabel.Text = "H Offset";
            // 
            // HoffsettextBox
            // 
            this.HoffsettextBox.Location = new System.Drawing.Point(65, 20);
            this.HoffsettextBox.Name = "HoffsettextBox";
            this.HoffsettextBox.Size = new System.Drawing.Size(70, 20);
            this.HoffsettextBox.TabIndex = 1;
            this.HoffsettextBox.TextChanged += new System.EventHandler(this.HoffsettextBox_TextChanged);
            this.HoffsettextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HoffsettextBox_KeyPress);
            this.HoffsettextBox.Leave += new System.EventHandler(this.HoffsettextBox_Leave);
            // 
            // Voffsetlabel
            // 
            this.Voffsetlabel.AutoSize = true;
            this.Voffsetlabel.Location = new System.Drawing.Point(180, 23);
            this.Voffsetlabel.Name = "Voffsetlabel";
            this.Voffsetlabel.Size = new System.Drawing.Size(55, 13);
            this.Voffsetlabel.TabIndex = 2;
            this.Voffsetlabel.Text = "V Offset";
            // 
            // VoffsettextBox
            // 
            this.VoffsettextBox.Location = new System.Drawing.Point(240, 20);
            this.VoffsettextBox.Name = "VoffsettextBox";
            this.VoffsettextBox.Size = new System.Drawing.Size(70, 20);
            this.VoffsettextBox.TabIndex = 3;
            this.VoffsettextBox.TextChanged += new System.EventHandler(this.VoffsettextBox_TextChanged);
            this.VoffsettextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VoffsettextBox_KeyPress);
            this.VoffsettextBox.Leave += new System.EventHandler(this.VoffsettextBox_Leave);
            // 
            // Widthlabel
            // 
            this.Widthlabel.AutoSize = true;
            this.Widthlabel.Location = new System.Drawing.Point(8, 49);
            this.Widthlabel.Name = "Widthlabel";
            this.Widthlabel.Size = new System.Drawing.Size(55, 13);
            this.Widthlabel.TabIndex = 4;
            this.Widthlabel.Text = "Width";
            // 
            // WidthtextBox
            // 
            this.WidthtextBox.Location = new System.Drawing.Point(65, 46);
            this.WidthtextBox.Name = "WidthtextBox";
            this.WidthtextBox.Size = new System.Drawing.Size(70, 20);
            this.WidthtextBox.TabIndex = 5;
            this.WidthtextBox.TextChanged += new System.EventHandler(this.WidthtextBox_TextChanged);
            this.WidthtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WidthtextBox_KeyPress);
            this.WidthtextBox.Leave += new System.EventHandler(this.WidthtextBox_Leave);
            // 
            // Heightlabel
            // 
            this.Heightlabel.AutoSize = true;
            this.Heightlabel.Location = new System.Drawing.Point(180, 49);
            this.Heightlabel.Name = "Heightlabel";
            this.Heightlabel.Size = new System.Drawing.Size(55, 13);
            this.Heightlabel.TabIndex = 6;
            this.Heightlabel.Text = "Height";
            // 
            // HeighttextBox
            // 
            this.HeighttextBox.Location = new System.Drawing.Point(240, 46);
            this.HeighttextBox.Name = "HeighttextBox";
            this.HeighttextBox.Size = new System.Drawing.Size(70, 20);
            this.HeighttextBox.TabIndex = 7;
            this.HeighttextBox.TextChanged += new System.EventHandler(this.HeighttextBox_TextChanged);
            this.HeighttextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HeighttextBox_KeyPress);
            this.HeighttextBox.Leave += new System.EventHandler(this.HeighttextBox_Leave);
            // 
            // ROIcheck
            // 
            this.ROIcheck.Location = new System.Drawing.Point(8, 74);
            this.ROIcheck.Name = "ROIcheck";
            this.ROIcheck.Size = new System.Drawing.Size(60, 17);
            this.ROIcheck.TabIndex = 8;
            this.ROIcheck.Text = "ROI";
            this.ROIcheck.UseVisualStyleBackColor = true;
            this.ROIcheck.CheckedChanged += new System.EventHandler(this.ROIcheck_CheckedChanged);
            // 
            // SetROIButton
            // 
            this.SetROIButton.Location = new System.Drawing.Point(262, 71);
            this.SetROIButton.Name = "SetROIButton";
            this.SetROIButton.Size = new System.Drawing.Size(78, 23);
            this.SetROIButton.TabIndex = 9;
            this.SetROIButton.Text = "Set ROI";
            this.SetROIButton.UseVisualStyleBackColor = true;
            this.SetROIButton.Click += new System.EventHandler(this.SetROIButton_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.Writebutton);
            this.groupBox8.Controls.Add(this.SNtextBox);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Location = new System.Drawing.Point(5, 1189);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(350, 72);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Serial Number";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "SN";
            // 
            // SNtextBox
            // 
            this.SNtextBox.Location = new System.Drawing.Point(40, 20);
            this.SNtextBox.Name = "SNtextBox";
            this.SNtextBox.Size = new System.Drawing.Size(215, 20);
            this.SNtextBox.TabIndex = 1;
            this.SNtextBox.TextChanged += new System.EventHandler(this.SNtextBox_TextChanged);
            // 
            // Writebutton
            // 
            this.Writebutton.Location = new System.Drawing.Point(262, 19);
            this.Writebutton.Name = "Writebutton";
            this.Writebutton.Size = new System.Drawing.Size(78, 23);
            this.Writebutton.TabIndex = 2;
            this.Writebutton.Text = "Write";
            this.Writebutton.UseVisualStyleBackColor = true;
            this.Writebutton.Click += new System.EventHandler(this.Writebutton_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(330, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Type a new serial number and press Write.";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.tbvLight);
            this.groupBox13.Controls.Add(this.tbLight);
            this.groupBox13.Controls.Add(this.labnLight);
            this.groupBox13.Controls.Add(this.tbvHue);
            this.groupBox13.Controls.Add(this.tbHue);
            this.groupBox13.Controls.Add(this.labnHue);
            this.groupBox13.Controls.Add(this.tbvSaturation);
            this.groupBox13.Controls.Add(this.tbSaturation);
            this.groupBox13.Controls.Add(this.labnSaturation);
            this.groupBox13.Controls.Add(this.tbvBlue);
            this.groupBox13.Controls.Add(this.tbBlue);
            this.groupBox13.Controls.Add(this.labnBlue);
            this.groupBox13.Controls.Add(this.tbvGreen);
            this.groupBox13.Controls.Add(this.tbGreen);
            this.groupBox13.Controls.Add(this.labnGreen);
            this.groupBox13.Controls.Add(this.tbvRed);
            this.groupBox13.Controls.Add(this.tbRed);
            this.groupBox13.Controls.Add(this.labnRed);
            this.groupBox13.Controls.Add(this.btnWB);
            this.groupBox13.Controls.Add(this.chkAWB);
            this.groupBox13.Location = new System.Drawing.Point(5, 1266);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(350, 320);
            this.groupBox13.TabIndex = 8;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "White Balance / Colour";
            this.groupBox13.Enter += new System.EventHandler(this.groupBox13_Enter);
            // 
            // chkAWB
            // 
            this.chkAWB.Location = new System.Drawing.Point(8, 21);
            this.chkAWB.Name = "chkAWB";
            this.chkAWB.Size = new System.Drawing.Size(80, 17);
            this.chkAWB.TabIndex = 0;
            this.chkAWB.Text = "Auto WB";
            this.chkAWB.UseVisualStyleBackColor = true;
            this.chkAWB.CheckedChanged += new System.EventHandler(this.chkAWB_CheckedChanged);
            // 
            // btnWB
            // 
            this.btnWB.Location = new System.Drawing.Point(100, 17);
            this.btnWB.Name = "btnWB";
            this.btnWB.Size = new System.Drawing.Size(100, 23);
            this.btnWB.TabIndex = 1;
            this.btnWB.Text = "White Balance";
            this.btnWB.UseVisualStyleBackColor = true;
            this.btnWB.Click += new System.EventHandler(this.btnWB_Click);
            // 
            // labnRed
            // 
            this.labnRed.AutoSize = true;
            this.labnRed.Location = new System.Drawing.Point(8, 52);
            this.labnRed.Name = "labnRed";
            this.labnRed.Size = new System.Drawing.Size(65, 13);
            this.labnRed.TabIndex = 2;
            this.labnRed.Text = "Red";
            // 
            // tbRed
            // 
            this.tbRed.Location = new System.Drawing.Point(75, 45);
            this.tbRed.Name = "tbRed";
            this.tbRed.Size = new System.Drawing.Size(200, 45);
            this.tbRed.TabIndex = 3;
            this.tbRed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbRed.ValueChanged += new System.EventHandler(this.tbRed_ValueChanged);
            // 
            // tbvRed
            // 
            this.tbvRed.Location = new System.Drawing.Point(280, 47);
            this.tbvRed.Name = "tbvRed";
            this.tbvRed.Size = new System.Drawing.Size(60, 20);
            this.tbvRed.TabIndex = 4;
            // 
            // labnGreen
            // 
            this.labnGreen.AutoSize = true;
            this.labnGreen.Location = new System.Drawing.Point(8, 97);
            this.labnGreen.Name = "labnGreen";
            this.labnGreen.Size = new System.Drawing.Size(65, 13);
            this.labnGreen.TabIndex = 5;
            this.labnGreen.Text = "Green";
            // 
            // tbGreen
            // 
            this.tbGreen.Location = new System.Drawing.Point(75, 90);
            this.tbGreen.Name = "tbGreen";
            this.tbGreen.Size = new System.Drawing.Size(200, 45);
            this.tbGreen.TabIndex = 6;
            this.tbGreen.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbGreen.ValueChanged += new System.EventHandler(this.tbGreen_ValueChanged);
            // 
            // tbvGreen
            // 
            this.tbvGreen.Location = new System.Drawing.Point(280, 92);
            this.tbvGreen.Name = "tbvGreen";
            this.tbvGreen.Size = new System.Drawing.Size(60, 20);
            this.tbvGreen.TabIndex = 7;
            // 
            // labnBlue
            // 
            this.labnBlue.AutoSize = true;
            this.labnBlue.Location = new System.Drawing.Point(8, 142);
            this.labnBlue.Name = "labnBlue";
            this.labnBlue.Size = new System.Drawing.Size(65, 13);
            this.labnBlue.TabIndex = 8;
            this.labnBlue.Text = "Blue";
            // 
            // tbBlue
            // 
            this.tbBlue.Location = new System.Drawing.Point(75, 135);
            this.tbBlue.Name = "tbBlue";
            this.tbBlue.Size = new System.Drawing.Size(200, 45);
            this.tbBlue.TabIndex = 9;
            this.tbBlue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBlue.ValueChanged += new System.EventHandler(this.tbBlue_ValueChanged);
            // 
            // tbvBlue
            // 
            this.tbvBlue.Location = new System.Drawing.Point(280, 137);
            this.tbvBlue.Name = "tbvBlue";
            this.tbvBlue.Size = new System.Drawing.Size(60, 20);
            this.tbvBlue.TabIndex = 10;
            // 
            // labnSaturation
            // 
            this.labnSaturation.AutoSize = true;
            this.labnSaturation.Location = new System.Drawing.Point(8, 187);
            this.labnSaturation.Name = "labnSaturation";
            this.labnSaturation.Size = new System.Drawing.Size(65, 13);
            this.labnSaturation.TabIndex = 11;
            this.labnSaturation.Text = "Saturation";
            // 
            // tbSaturation
            // 
            this.tbSaturation.Location = new System.Drawing.Point(75, 180);
            this.tbSaturation.Name = "tbSaturation";
            this.tbSaturation.Size = new System.Drawing.Size(200, 45);
            this.tbSaturation.TabIndex = 12;
            this.tbSaturation.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbSaturation.ValueChanged += new System.EventHandler(this.tbSaturation_ValueChanged);
            // 
            // tbvSaturation
            // 
            this.tbvSaturation.Location = new System.Drawing.Point(280, 182);
            this.tbvSaturation.Name = "tbvSaturation";
            this.tbvSaturation.Size = new System.Drawing.Size(60, 20);
            this.tbvSaturation.TabIndex = 13;
            // 
            // labnHue
            // 
            this.labnHue.AutoSize = true;
            this.labnHue.Location = new System.Drawing.Point(8, 232);
            this.labnHue.Name = "labnHue";
            this.labnHue.Size = new System.Drawing.Size(65, 13);
            this.labnHue.TabIndex = 14;
            this.labnHue.Text = "Hue";
            // 
            // tbHue
            // 
            this.tbHue.Location = new System.Drawing.Point(75, 225);
            this.tbHue.Name = "tbHue";
            this.tbHue.Size = new System.Drawing.Size(200, 45);
            this.tbHue.TabIndex = 15;
            this.tbHue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbHue.ValueChanged += new System.EventHandler(this.tbHue_ValueChanged);
            // 
            // tbvHue
            // 
            this.tbvHue.Location = new System.Drawing.Point(280, 227);
            this.tbvHue.Name = "tbvHue";
            this.tbvHue.Size = new System.Drawing.Size(60, 20);
            this.tbvHue.TabIndex = 16;
            // 
            // labnLight
            // 
            this.labnLight.AutoSize = true;
            this.labnLight.Location = new System.Drawing.Point(8, 277);
            this.labnLight.Name = "labnLight";
            this.labnLight.Size = new System.Drawing.Size(65, 13);
            this.labnLight.TabIndex = 17;
            this.labnLight.Text = "Light";
            // 
            // tbLight
            // 
            this.tbLight.Location = new System.Drawing.Point(75, 270);
            this.tbLight.Name = "tbLight";
            this.tbLight.Size = new System.Drawing.Size(200, 45);
            this.tbLight.TabIndex = 18;
            this.tbLight.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbLight.ValueChanged += new System.EventHandler(this.tbLight_ValueChanged);
            // 
            // tbvLight
            // 
            this.tbvLight.Location = new System.Drawing.Point(280, 272);
            this.tbvLight.Name = "tbvLight";
            this.tbvLight.Size = new System.Drawing.Size(60, 20);
            this.tbvLight.TabIndex = 19;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label34);
            this.groupBox14.Controls.Add(this.numericUpDownWidthUs);
            this.groupBox14.Controls.Add(this.label33);
            this.groupBox14.Controls.Add(this.numericUpDownWidthMs);
            this.groupBox14.Controls.Add(this.label32);
            this.groupBox14.Controls.Add(this.numericUpDownWidthSec);
            this.groupBox14.Controls.Add(this.label29);
            this.groupBox14.Controls.Add(this.label26);
            this.groupBox14.Controls.Add(this.numericUpDownDelayUs);
            this.groupBox14.Controls.Add(this.label21);
            this.groupBox14.Controls.Add(this.numericUpDownDelayMs);
            this.groupBox14.Controls.Add(this.label14);
            this.groupBox14.Controls.Add(this.numericUpDownDelaySec);
            this.groupBox14.Controls.Add(this.label27);
            this.groupBox14.Controls.Add(this.groupBoxEdge);
            this.groupBox14.Controls.Add(this.BoxGroupKind);
            this.groupBox14.Controls.Add(this.label9);
            this.groupBox14.Controls.Add(this.comboBoxPort);
            this.groupBox14.Controls.Add(this.label11);
            this.groupBox14.Location = new System.Drawing.Point(5, 1591);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(350, 268);
            this.groupBox14.TabIndex = 9;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Output Trigger";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Port";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(50, 20);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(80, 21);
            this.comboBoxPort.TabIndex = 1;
            this.comboBoxPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(140, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Changes are sent at once.";
            // 
            // BoxGroupKind
            // 
            this.BoxGroupKind.Controls.Add(this.radioButtonHight);
            this.BoxGroupKind.Controls.Add(this.radioButtonLow);
            this.BoxGroupKind.Controls.Add(this.radioButtonGlbExp);
            this.BoxGroupKind.Controls.Add(this.radioButtonReadOutEnd);
            this.BoxGroupKind.Controls.Add(this.radioButtonExpStart);
            this.BoxGroupKind.Location = new System.Drawing.Point(8, 48);
            this.BoxGroupKind.Name = "BoxGroupKind";
            this.BoxGroupKind.Size = new System.Drawing.Size(334, 68);
            this.BoxGroupKind.TabIndex = 3;
            this.BoxGroupKind.TabStop = false;
            this.BoxGroupKind.Text = "Kind";
            // 
            // radioButtonExpStart
            // 
            this.radioButtonExpStart.Location = new System.Drawing.Point(10, 18);
            this.radioButtonExpStart.Name = "radioButtonExpStart";
            this.radioButtonExpStart.Size = new System.Drawing.Size(100, 17);
            this.radioButtonExpStart.TabIndex = 0;
            this.radioButtonExpStart.Text = "Exp. Start";
            this.radioButtonExpStart.UseVisualStyleBackColor = true;
            this.radioButtonExpStart.CheckedChanged += new System.EventHandler(this.radioButtonExpStart_CheckedChanged);
            // 
            // radioButtonReadOutEnd
            // 
            this.radioButtonReadOutEnd.Location = new System.Drawing.Point(115, 18);
            this.radioButtonReadOutEnd.Name = "radioButtonReadOutEnd";
            this.radioButtonReadOutEnd.Size = new System.Drawing.Size(100, 17);
            this.radioButtonReadOutEnd.TabIndex = 1;
            this.radioButtonReadOutEnd.Text = "Readout End";
            this.radioButtonReadOutEnd.UseVisualStyleBackColor = true;
            this.radioButtonReadOutEnd.CheckedChanged += new System.EventHandler(this.radioButtonReadOutEnd_CheckedChanged);
            // 
            // radioButtonGlbExp
            // 
            this.radioButtonGlbExp.Location = new System.Drawing.Point(220, 18);
            this.radioButtonGlbExp.Name = "radioButtonGlbExp";
            this.radioButtonGlbExp.Size = new System.Drawing.Size(100, 17);
            this.radioButtonGlbExp.TabIndex = 2;
            this.radioButtonGlbExp.Text = "Global Exp.";
            this.radioButtonGlbExp.UseVisualStyleBackColor = true;
            this.radioButtonGlbExp.CheckedChanged += new System.EventHandler(this.radioButtonGlbExp_CheckedChanged);
            // 
            // radioButtonLow
            // 
            this.radioButtonLow.Location = new System.Drawing.Point(10, 42);
            this.radioButtonLow.Name = "radioButtonLow";
            this.radioButtonLow.Size = new System.Drawing.Size(100, 17);
            this.radioButtonLow.TabIndex = 3;
            this.radioButtonLow.Text = "Low";
            this.radioButtonLow.UseVisualStyleBackColor = true;
            this.radioButtonLow.CheckedChanged += new System.EventHandler(this.radioButtonLow_CheckedChanged);
            // 
            // radioButtonHight
            // 
            this.radioButtonHight.Location = new System.Drawing.Point(115, 42);
            this.radioButtonHight.Name = "radioButtonHight";
            this.radioButtonHight.Size = new System.Drawing.Size(100, 17);
            this.radioButtonHight.TabIndex = 4;
            this.radioButtonHight.Text = "High";
            this.radioButtonHight.UseVisualStyleBackColor = true;
            this.radioButtonHight.CheckedChanged += new System.EventHandler(this.radioButtonHight_CheckedChanged);
            // 
            // groupBoxEdge
            // 
            this.groupBoxEdge.Controls.Add(this.radioButtonFalling);
            this.groupBoxEdge.Controls.Add(this.radioButtonRising);
            this.groupBoxEdge.Location = new System.Drawing.Point(8, 120);
            this.groupBoxEdge.Name = "groupBoxEdge";
            this.groupBoxEdge.Size = new System.Drawing.Size(334, 45);
            this.groupBoxEdge.TabIndex = 4;
            this.groupBoxEdge.TabStop = false;
            this.groupBoxEdge.Text = "Edge";
            // 
            // radioButtonRising
            // 
            this.radioButtonRising.Location = new System.Drawing.Point(10, 18);
            this.radioButtonRising.Name = "radioButtonRising";
            this.radioButtonRising.Size = new System.Drawing.Size(100, 17);
            this.radioButtonRising.TabIndex = 0;
            this.radioButtonRising.Text = "Rising";
            this.radioButtonRising.UseVisualStyleBackColor = true;
            this.radioButtonRising.CheckedChanged += new System.EventHandler(this.radioButtonRising_CheckedChanged);
            // 
            // radioButtonFalling
            // 
            this.radioButtonFalling.Location = new System.Drawing.Point(115, 18);
            this.radioButtonFalling.Name = "radioButtonFalling";
            this.radioButtonFalling.Size = new System.Drawing.Size(100, 17);
            this.radioButtonFalling.TabIndex = 1;
            this.radioButtonFalling.Text = "Falling";
            this.radioButtonFalling.UseVisualStyleBackColor = true;
            this.radioButtonFalling.CheckedChanged += new System.EventHandler(this.radioButtonFalling_CheckedChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 172);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(150, 13);
            this.label27.TabIndex = 5;
            this.label27.Text = "Delay (s/ms/us)";
            // 
            // numericUpDownDelaySec
            // 
            this.numericUpDownDelaySec.Location = new System.Drawing.Point(8, 190);
            this.numericUpDownDelaySec.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDelaySec.Name = "numericUpDownDelaySec";
            this.numericUpDownDelaySec.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownDelaySec.TabIndex = 6;
            this.numericUpDownDelaySec.ValueChanged += new System.EventHandler(this.numericUpDownDelaySec_ValueChanged);
            this.numericUpDownDelaySec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownDelaySec_KeyUp);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(70, 193);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "s";
            // 
            // numericUpDownDelayMs
            // 
            this.numericUpDownDelayMs.Location = new System.Drawing.Point(103, 190);
            this.numericUpDownDelayMs.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownDelayMs.Name = "numericUpDownDelayMs";
            this.numericUpDownDelayMs.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownDelayMs.TabIndex = 8;
            this.numericUpDownDelayMs.ValueChanged += new System.EventHandler(this.numericUpDownDelayMs_ValueChanged);
            this.numericUpDownDelayMs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownDelayMs_KeyUp);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(165, 193);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(24, 13);
            this.label21.TabIndex = 9;
            this.label21.Text = "ms";
            // 
            // numericUpDownDelayUs
            // 
            this.numericUpDownDelayUs.Location = new System.Drawing.Point(198, 190);
            this.numericUpDownDelayUs.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownDelayUs.Name = "numericUpDownDelayUs";
            this.numericUpDownDelayUs.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownDelayUs.TabIndex = 10;
            this.numericUpDownDelayUs.ValueChanged += new System.EventHandler(this.numericUpDownDelayUs_ValueChanged);
            this.numericUpDownDelayUs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownDelayUs_KeyUp);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(260, 193);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(24, 13);
            this.label26.TabIndex = 11;
            this.label26.Text = "us";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 218);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 13);
            this.label29.TabIndex = 12;
            this.label29.Text = "Width (s/ms/us)";
            // 
            // numericUpDownWidthSec
            // 
            this.numericUpDownWidthSec.Location = new System.Drawing.Point(8, 236);
            this.numericUpDownWidthSec.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownWidthSec.Name = "numericUpDownWidthSec";
            this.numericUpDownWidthSec.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownWidthSec.TabIndex = 13;
            this.numericUpDownWidthSec.ValueChanged += new System.EventHandler(this.numericUpDownWidthSec_ValueChanged);
            this.numericUpDownWidthSec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWidthSec_KeyUp);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(70, 239);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(24, 13);
            this.label32.TabIndex = 14;
            this.label32.Text = "s";
            // 
            // numericUpDownWidthMs
            // 
            this.numericUpDownWidthMs.Location = new System.Drawing.Point(103, 236);
            this.numericUpDownWidthMs.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownWidthMs.Name = "numericUpDownWidthMs";
            this.numericUpDownWidthMs.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownWidthMs.TabIndex = 15;
            this.numericUpDownWidthMs.ValueChanged += new System.EventHandler(this.numericUpDownWidthMs_ValueChanged);
            this.numericUpDownWidthMs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWidthMs_KeyUp);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(165, 239);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(24, 13);
            this.label33.TabIndex = 16;
            this.label33.Text = "ms";
            // 
            // numericUpDownWidthUs
            // 
            this.numericUpDownWidthUs.Location = new System.Drawing.Point(198, 236);
            this.numericUpDownWidthUs.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownWidthUs.Name = "numericUpDownWidthUs";
            this.numericUpDownWidthUs.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownWidthUs.TabIndex = 17;
            this.numericUpDownWidthUs.ValueChanged += new System.EventHandler(this.numericUpDownWidthUs_ValueChanged);
            this.numericUpDownWidthUs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWidthUs_KeyUp);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(260, 239);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(24, 13);
            this.label34.TabIndex = 18;
            this.label34.Text = "us";
            // 
            // ShowpictureBox
            // 
            this.ShowpictureBox.Location = new System.Drawing.Point(390, 0);
            this.ShowpictureBox.Name = "ShowpictureBox";
            this.ShowpictureBox.Size = new System.Drawing.Size(880, 900);
            this.ShowpictureBox.TabIndex = 1;
            this.ShowpictureBox.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.TemperatureTM_Tick);
            // 
            // TUCam
            // 
            this.ClientSize = new System.Drawing.Size(1280, 900);
            this.Controls.Add(this.ShowpictureBox);
            this.Controls.Add(this.CameraSettingMode);
            this.Name = "TUCam";
            this.Text = "SamplePro";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TUCam_FormClosed);
            this.Load += new System.EventHandler(this.TUCam_Load);
            this.SizeChanged += new System.EventHandler(this.TUCam_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ShowpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MsUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GaintrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LevelLtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LevelRtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoolingtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelaystrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelaySec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayUs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthUs)).EndInit();
            this.CameraSettingMode.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.BoxGroupKind.ResumeLayout(false);
            this.BoxGroupKind.PerformLayout();
            this.groupBoxEdge.ResumeLayout(false);
            this.groupBoxEdge.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
