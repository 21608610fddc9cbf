namespace BRIROVIA.JALVIRA.DeviceTest
{
    partial class TRTCDeviceTestForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.sp_main = new DevExpress.XtraEditors.SidePanel();
            this.sp_test = new DevExpress.XtraEditors.SidePanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.localVideoPanel = new System.Windows.Forms.Panel();
            this.cameraDeviceComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.micTestBtn = new DevExpress.XtraEditors.SimpleButton();
            this.micVolumeNumLabel = new System.Windows.Forms.Label();
            this.micProgressBar = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.micVolumeTrackBar = new System.Windows.Forms.TrackBar();
            this.micDeviceComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.speakerTestBtn = new DevExpress.XtraEditors.SimpleButton();
            this.speakerVolumeNumLabel = new System.Windows.Forms.Label();
            this.speakerProgressBar = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.speakerVolumeTrackBar = new System.Windows.Forms.TrackBar();
            this.speakerDeviceComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.sp_title = new DevExpress.XtraEditors.SidePanel();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.lb_title = new System.Windows.Forms.Label();
            this.sp_main.SuspendLayout();
            this.sp_test.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cameraDeviceComboBox.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.micVolumeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.micDeviceComboBox.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speakerVolumeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerDeviceComboBox.Properties)).BeginInit();
            this.sp_title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            this.SuspendLayout();
            // 
            // sp_main
            // 
            this.sp_main.Appearance.BackColor = System.Drawing.Color.White;
            this.sp_main.Appearance.Options.UseBackColor = true;
            this.sp_main.Controls.Add(this.sp_test);
            this.sp_main.Controls.Add(this.sp_title);
            this.sp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_main.Location = new System.Drawing.Point(0, 0);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new System.Drawing.Size(480, 718);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            // 
            // sp_test
            // 
            this.sp_test.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sp_test.Appearance.BackColor = System.Drawing.Color.White;
            this.sp_test.Appearance.Options.UseBackColor = true;
            this.sp_test.Controls.Add(this.groupBox3);
            this.sp_test.Controls.Add(this.groupBox2);
            this.sp_test.Controls.Add(this.groupBox1);
            this.sp_test.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sp_test.Location = new System.Drawing.Point(0, 33);
            this.sp_test.Name = "sp_test";
            this.sp_test.Size = new System.Drawing.Size(480, 685);
            this.sp_test.TabIndex = 2;
            this.sp_test.Text = "sidePanel2";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.localVideoPanel);
            this.groupBox3.Controls.Add(this.cameraDeviceComboBox);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(26, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(425, 294);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "视频测试";
            // 
            // localVideoPanel
            // 
            this.localVideoPanel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.localVideoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.localVideoPanel.Location = new System.Drawing.Point(58, 71);
            this.localVideoPanel.Name = "localVideoPanel";
            this.localVideoPanel.Size = new System.Drawing.Size(312, 206);
            this.localVideoPanel.TabIndex = 9;
            // 
            // cameraDeviceComboBox
            // 
            this.cameraDeviceComboBox.Location = new System.Drawing.Point(120, 33);
            this.cameraDeviceComboBox.Name = "cameraDeviceComboBox";
            this.cameraDeviceComboBox.Properties.AllowFocused = false;
            this.cameraDeviceComboBox.Properties.AutoHeight = false;
            this.cameraDeviceComboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.cameraDeviceComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cameraDeviceComboBox.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cameraDeviceComboBox.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cameraDeviceComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cameraDeviceComboBox.Size = new System.Drawing.Size(250, 24);
            this.cameraDeviceComboBox.TabIndex = 2;
            this.cameraDeviceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnCameraDeviceComboBoxSelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(18, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 32);
            this.label3.TabIndex = 1;
            this.label3.Text = "摄像头:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.micTestBtn);
            this.groupBox2.Controls.Add(this.micVolumeNumLabel);
            this.groupBox2.Controls.Add(this.micProgressBar);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.micVolumeTrackBar);
            this.groupBox2.Controls.Add(this.micDeviceComboBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(26, 498);
            this.groupBox2.MaximumSize = new System.Drawing.Size(425, 172);
            this.groupBox2.MinimumSize = new System.Drawing.Size(425, 172);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(425, 172);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "麦克风测试";
            // 
            // micTestBtn
            // 
            this.micTestBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(164)))), ((int)(((byte)(255)))));
            this.micTestBtn.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.micTestBtn.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.micTestBtn.Appearance.Options.UseBackColor = true;
            this.micTestBtn.Appearance.Options.UseFont = true;
            this.micTestBtn.Appearance.Options.UseForeColor = true;
            this.micTestBtn.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(229)))));
            this.micTestBtn.AppearanceHovered.Options.UseBackColor = true;
            this.micTestBtn.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(229)))));
            this.micTestBtn.AppearancePressed.Options.UseBackColor = true;
            this.micTestBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.micTestBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.micTestBtn.Location = new System.Drawing.Point(18, 118);
            this.micTestBtn.MaximumSize = new System.Drawing.Size(90, 28);
            this.micTestBtn.MinimumSize = new System.Drawing.Size(90, 28);
            this.micTestBtn.Name = "micTestBtn";
            this.micTestBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.micTestBtn.Size = new System.Drawing.Size(90, 28);
            this.micTestBtn.TabIndex = 31;
            this.micTestBtn.Text = "麦克风测试";
            this.micTestBtn.Click += new System.EventHandler(this.OnMicTestBtnClick);
            // 
            // micVolumeNumLabel
            // 
            this.micVolumeNumLabel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.micVolumeNumLabel.Location = new System.Drawing.Point(320, 72);
            this.micVolumeNumLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.micVolumeNumLabel.Name = "micVolumeNumLabel";
            this.micVolumeNumLabel.Size = new System.Drawing.Size(72, 35);
            this.micVolumeNumLabel.TabIndex = 30;
            this.micVolumeNumLabel.Text = "0%";
            this.micVolumeNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // micProgressBar
            // 
            this.micProgressBar.Location = new System.Drawing.Point(120, 121);
            this.micProgressBar.Name = "micProgressBar";
            this.micProgressBar.Size = new System.Drawing.Size(250, 23);
            this.micProgressBar.TabIndex = 28;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 32);
            this.label4.TabIndex = 27;
            this.label4.Text = "音量:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // micVolumeTrackBar
            // 
            this.micVolumeTrackBar.AutoSize = false;
            this.micVolumeTrackBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.micVolumeTrackBar.Location = new System.Drawing.Point(108, 76);
            this.micVolumeTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.micVolumeTrackBar.Maximum = 100;
            this.micVolumeTrackBar.Name = "micVolumeTrackBar";
            this.micVolumeTrackBar.Size = new System.Drawing.Size(209, 35);
            this.micVolumeTrackBar.TabIndex = 26;
            this.micVolumeTrackBar.TickFrequency = 0;
            this.micVolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.micVolumeTrackBar.Scroll += new System.EventHandler(this.OnMicVolumeTrackBarScroll);
            // 
            // micDeviceComboBox
            // 
            this.micDeviceComboBox.Location = new System.Drawing.Point(120, 37);
            this.micDeviceComboBox.Name = "micDeviceComboBox";
            this.micDeviceComboBox.Properties.AllowFocused = false;
            this.micDeviceComboBox.Properties.AutoHeight = false;
            this.micDeviceComboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.micDeviceComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.micDeviceComboBox.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.micDeviceComboBox.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.micDeviceComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.micDeviceComboBox.Size = new System.Drawing.Size(250, 24);
            this.micDeviceComboBox.TabIndex = 1;
            this.micDeviceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnMicDeviceComboBoxSelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(18, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 32);
            this.label5.TabIndex = 0;
            this.label5.Text = "麦克风:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.speakerTestBtn);
            this.groupBox1.Controls.Add(this.speakerVolumeNumLabel);
            this.groupBox1.Controls.Add(this.speakerProgressBar);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.speakerVolumeTrackBar);
            this.groupBox1.Controls.Add(this.speakerDeviceComboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(26, 320);
            this.groupBox1.MaximumSize = new System.Drawing.Size(425, 172);
            this.groupBox1.MinimumSize = new System.Drawing.Size(425, 172);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(425, 172);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "扬声器测试";
            // 
            // speakerTestBtn
            // 
            this.speakerTestBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(164)))), ((int)(((byte)(255)))));
            this.speakerTestBtn.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.speakerTestBtn.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.speakerTestBtn.Appearance.Options.UseBackColor = true;
            this.speakerTestBtn.Appearance.Options.UseFont = true;
            this.speakerTestBtn.Appearance.Options.UseForeColor = true;
            this.speakerTestBtn.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(229)))));
            this.speakerTestBtn.AppearanceHovered.Options.UseBackColor = true;
            this.speakerTestBtn.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(229)))));
            this.speakerTestBtn.AppearancePressed.Options.UseBackColor = true;
            this.speakerTestBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.speakerTestBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.speakerTestBtn.Location = new System.Drawing.Point(18, 118);
            this.speakerTestBtn.MaximumSize = new System.Drawing.Size(90, 28);
            this.speakerTestBtn.MinimumSize = new System.Drawing.Size(90, 28);
            this.speakerTestBtn.Name = "speakerTestBtn";
            this.speakerTestBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.speakerTestBtn.Size = new System.Drawing.Size(90, 28);
            this.speakerTestBtn.TabIndex = 31;
            this.speakerTestBtn.Text = "扬声器测试";
            this.speakerTestBtn.Click += new System.EventHandler(this.OnSpeakerTestBtnClick);
            // 
            // speakerVolumeNumLabel
            // 
            this.speakerVolumeNumLabel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.speakerVolumeNumLabel.Location = new System.Drawing.Point(320, 71);
            this.speakerVolumeNumLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.speakerVolumeNumLabel.Name = "speakerVolumeNumLabel";
            this.speakerVolumeNumLabel.Size = new System.Drawing.Size(85, 35);
            this.speakerVolumeNumLabel.TabIndex = 30;
            this.speakerVolumeNumLabel.Text = "0%";
            this.speakerVolumeNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // speakerProgressBar
            // 
            this.speakerProgressBar.Location = new System.Drawing.Point(120, 121);
            this.speakerProgressBar.Name = "speakerProgressBar";
            this.speakerProgressBar.Size = new System.Drawing.Size(250, 23);
            this.speakerProgressBar.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(18, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 32);
            this.label2.TabIndex = 27;
            this.label2.Text = "音量:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // speakerVolumeTrackBar
            // 
            this.speakerVolumeTrackBar.AutoSize = false;
            this.speakerVolumeTrackBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.speakerVolumeTrackBar.Location = new System.Drawing.Point(108, 76);
            this.speakerVolumeTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.speakerVolumeTrackBar.Maximum = 100;
            this.speakerVolumeTrackBar.Name = "speakerVolumeTrackBar";
            this.speakerVolumeTrackBar.Size = new System.Drawing.Size(209, 35);
            this.speakerVolumeTrackBar.TabIndex = 26;
            this.speakerVolumeTrackBar.TickFrequency = 0;
            this.speakerVolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.speakerVolumeTrackBar.Scroll += new System.EventHandler(this.OnSpeakerVolumeTrackBarScroll);
            // 
            // speakerDeviceComboBox
            // 
            this.speakerDeviceComboBox.Location = new System.Drawing.Point(120, 37);
            this.speakerDeviceComboBox.Name = "speakerDeviceComboBox";
            this.speakerDeviceComboBox.Properties.AllowFocused = false;
            this.speakerDeviceComboBox.Properties.AutoHeight = false;
            this.speakerDeviceComboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.speakerDeviceComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.speakerDeviceComboBox.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.speakerDeviceComboBox.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.speakerDeviceComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.speakerDeviceComboBox.Size = new System.Drawing.Size(250, 24);
            this.speakerDeviceComboBox.TabIndex = 1;
            this.speakerDeviceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSpeakerDeviceComboBoxSelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(18, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "扬声器:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sp_title
            // 
            this.sp_title.AllowResize = false;
            this.sp_title.Appearance.BackColor = System.Drawing.Color.White;
            this.sp_title.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.sp_title.Appearance.Options.UseBackColor = true;
            this.sp_title.Appearance.Options.UseBorderColor = true;
            this.sp_title.Controls.Add(this.pb_close);
            this.sp_title.Controls.Add(this.lb_title);
            this.sp_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.sp_title.Location = new System.Drawing.Point(0, 0);
            this.sp_title.Name = "sp_title";
            this.sp_title.Size = new System.Drawing.Size(480, 34);
            this.sp_title.TabIndex = 1;
            this.sp_title.Text = "sidePanel2";
            this.sp_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseDown);
            this.sp_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseMove);
            this.sp_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseUp);
            // 
            // pb_close
            // 
            this.pb_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_close.Location = new System.Drawing.Point(448, 7);
            this.pb_close.MaximumSize = new System.Drawing.Size(20, 20);
            this.pb_close.MinimumSize = new System.Drawing.Size(20, 20);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new System.Drawing.Size(20, 20);
            this.pb_close.TabIndex = 43;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new System.EventHandler(this.pb_close_Click);
            this.pb_close.MouseEnter += new System.EventHandler(this.pb_close_MouseEnter);
            this.pb_close.MouseLeave += new System.EventHandler(this.pb_close_MouseLeave);
            // 
            // lb_title
            // 
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 10.2F);
            this.lb_title.Location = new System.Drawing.Point(13, 7);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(129, 23);
            this.lb_title.TabIndex = 0;
            this.lb_title.Text = "本地音视频检测";
            // 
            // TRTCDeviceTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 718);
            this.Controls.Add(this.sp_main);
            this.MaximumSize = new System.Drawing.Size(480, 718);
            this.MinimumSize = new System.Drawing.Size(480, 718);
            this.Name = "TRTCDeviceTestForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TRTCDeviceTestForm";
            this.Load += new System.EventHandler(this.TRTCDeviceTestForm_Load);
            this.sp_main.ResumeLayout(false);
            this.sp_test.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cameraDeviceComboBox.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.micVolumeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.micDeviceComboBox.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.speakerVolumeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerDeviceComboBox.Properties)).EndInit();
            this.sp_title.ResumeLayout(false);
            this.sp_title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sp_main;
        private DevExpress.XtraEditors.SidePanel sp_title;
        private System.Windows.Forms.PictureBox pb_close;
        private System.Windows.Forms.Label lb_title;
        private DevExpress.XtraEditors.SidePanel sp_test;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.ComboBoxEdit speakerDeviceComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label speakerVolumeNumLabel;
        private System.Windows.Forms.ProgressBar speakerProgressBar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar speakerVolumeTrackBar;
        private DevExpress.XtraEditors.SimpleButton speakerTestBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.SimpleButton micTestBtn;
        private System.Windows.Forms.Label micVolumeNumLabel;
        private System.Windows.Forms.ProgressBar micProgressBar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar micVolumeTrackBar;
        private DevExpress.XtraEditors.ComboBoxEdit micDeviceComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel localVideoPanel;
        private DevExpress.XtraEditors.ComboBoxEdit cameraDeviceComboBox;
        private System.Windows.Forms.Label label3;
    }
}
