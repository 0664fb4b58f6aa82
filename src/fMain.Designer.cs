namespace NtpSvSetting
{
    partial class fMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            this.btnSet = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNtpSvStatus = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioStop = new System.Windows.Forms.RadioButton();
            this.radioStart = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIntervalSec = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtIntervalMin = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtIntervalHour = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtRangeSec2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtRangeMin2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtRangeHour2 = new System.Windows.Forms.TextBox();
            this.chkRange2 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtRangeSec1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRangeMin1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRangeHour1 = new System.Windows.Forms.TextBox();
            this.chkRange1 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnInit = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSet.Location = new System.Drawing.Point(321, 234);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 5;
            this.btnSet.Text = "適用";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(402, 234);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNtpSvStatus);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(197, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtNtpSvStatus
            // 
            this.txtNtpSvStatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtNtpSvStatus.Location = new System.Drawing.Point(103, 18);
            this.txtNtpSvStatus.Name = "txtNtpSvStatus";
            this.txtNtpSvStatus.ReadOnly = true;
            this.txtNtpSvStatus.Size = new System.Drawing.Size(84, 19);
            this.txtNtpSvStatus.TabIndex = 1;
            this.txtNtpSvStatus.TabStop = false;
            this.txtNtpSvStatus.Text = "停止中";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "NTPサーバー状態";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioStop);
            this.groupBox2.Controls.Add(this.radioStart);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(218, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(259, 48);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // radioStop
            // 
            this.radioStop.AutoSize = true;
            this.radioStop.Location = new System.Drawing.Point(121, 19);
            this.radioStop.Name = "radioStop";
            this.radioStop.Size = new System.Drawing.Size(47, 16);
            this.radioStop.TabIndex = 3;
            this.radioStop.Text = "停止";
            this.radioStop.UseVisualStyleBackColor = true;
            // 
            // radioStart
            // 
            this.radioStart.AutoSize = true;
            this.radioStart.Checked = true;
            this.radioStart.Location = new System.Drawing.Point(68, 19);
            this.radioStart.Name = "radioStart";
            this.radioStart.Size = new System.Drawing.Size(47, 16);
            this.radioStart.TabIndex = 2;
            this.radioStart.TabStop = true;
            this.radioStart.Text = "開始";
            this.radioStart.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "切替要求";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Location = new System.Drawing.Point(12, 66);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(465, 162);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.txtIntervalSec);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtIntervalMin);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.txtIntervalHour);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(8, 100);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(443, 48);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "NTPクライアント情報";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 31;
            this.label3.Text = "秒";
            // 
            // txtIntervalSec
            // 
            this.txtIntervalSec.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIntervalSec.Location = new System.Drawing.Point(210, 18);
            this.txtIntervalSec.MaxLength = 2;
            this.txtIntervalSec.Name = "txtIntervalSec";
            this.txtIntervalSec.Size = new System.Drawing.Size(24, 19);
            this.txtIntervalSec.TabIndex = 30;
            this.txtIntervalSec.Text = "99";
            this.txtIntervalSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntervalSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPressEvent);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(189, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 29;
            this.label6.Text = "分";
            // 
            // txtIntervalMin
            // 
            this.txtIntervalMin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIntervalMin.Location = new System.Drawing.Point(159, 18);
            this.txtIntervalMin.MaxLength = 2;
            this.txtIntervalMin.Name = "txtIntervalMin";
            this.txtIntervalMin.Size = new System.Drawing.Size(24, 19);
            this.txtIntervalMin.TabIndex = 28;
            this.txtIntervalMin.Text = "99";
            this.txtIntervalMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntervalMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPressEvent);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(124, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 27;
            this.label7.Text = "時間";
            // 
            // txtIntervalHour
            // 
            this.txtIntervalHour.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIntervalHour.Location = new System.Drawing.Point(81, 18);
            this.txtIntervalHour.MaxLength = 4;
            this.txtIntervalHour.Name = "txtIntervalHour";
            this.txtIntervalHour.Size = new System.Drawing.Size(37, 19);
            this.txtIntervalHour.TabIndex = 26;
            this.txtIntervalHour.Text = "9999";
            this.txtIntervalHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntervalHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPressEvent);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "同期間隔";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.txtRangeSec2);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.txtRangeMin2);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.txtRangeHour2);
            this.groupBox5.Controls.Add(this.chkRange2);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.txtRangeSec1);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.txtRangeMin1);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.txtRangeHour1);
            this.groupBox5.Controls.Add(this.chkRange1);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Location = new System.Drawing.Point(8, 18);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(443, 76);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "NTPサーバー情報";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(414, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 24;
            this.label14.Text = "秒";
            // 
            // txtRangeSec2
            // 
            this.txtRangeSec2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRangeSec2.Location = new System.Drawing.Point(384, 43);
            this.txtRangeSec2.MaxLength = 2;
            this.txtRangeSec2.Name = "txtRangeSec2";
            this.txtRangeSec2.Size = new System.Drawing.Size(24, 19);
            this.txtRangeSec2.TabIndex = 23;
            this.txtRangeSec2.Text = "99";
            this.txtRangeSec2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRangeSec2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPressEvent);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(363, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 22;
            this.label15.Text = "分";
            // 
            // txtRangeMin2
            // 
            this.txtRangeMin2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRangeMin2.Location = new System.Drawing.Point(333, 43);
            this.txtRangeMin2.MaxLength = 2;
            this.txtRangeMin2.Name = "txtRangeMin2";
            this.txtRangeMin2.Size = new System.Drawing.Size(24, 19);
            this.txtRangeMin2.TabIndex = 21;
            this.txtRangeMin2.Text = "99";
            this.txtRangeMin2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRangeMin2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPressEvent);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(298, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 20;
            this.label16.Text = "時間";
            // 
            // txtRangeHour2
            // 
            this.txtRangeHour2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRangeHour2.Location = new System.Drawing.Point(255, 43);
            this.txtRangeHour2.MaxLength = 4;
            this.txtRangeHour2.Name = "txtRangeHour2";
            this.txtRangeHour2.Size = new System.Drawing.Size(37, 19);
            this.txtRangeHour2.TabIndex = 19;
            this.txtRangeHour2.Text = "9999";
            this.txtRangeHour2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRangeHour2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPressEvent);
            // 
            // chkRange2
            // 
            this.chkRange2.AutoSize = true;
            this.chkRange2.Checked = true;
            this.chkRange2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRange2.Location = new System.Drawing.Point(234, 45);
            this.chkRange2.Name = "chkRange2";
            this.chkRange2.Size = new System.Drawing.Size(15, 14);
            this.chkRange2.TabIndex = 18;
            this.chkRange2.UseVisualStyleBackColor = true;
            this.chkRange2.CheckedChanged += new System.EventHandler(this.chkRange2_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(195, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 12);
            this.label13.TabIndex = 17;
            this.label13.Text = "秒 ～";
            // 
            // txtRangeSec1
            // 
            this.txtRangeSec1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRangeSec1.Location = new System.Drawing.Point(165, 43);
            this.txtRangeSec1.MaxLength = 2;
            this.txtRangeSec1.Name = "txtRangeSec1";
            this.txtRangeSec1.Size = new System.Drawing.Size(24, 19);
            this.txtRangeSec1.TabIndex = 16;
            this.txtRangeSec1.Text = "99";
            this.txtRangeSec1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRangeSec1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPressEvent);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(144, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 15;
            this.label12.Text = "分";
            // 
            // txtRangeMin1
            // 
            this.txtRangeMin1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRangeMin1.Location = new System.Drawing.Point(114, 43);
            this.txtRangeMin1.MaxLength = 2;
            this.txtRangeMin1.Name = "txtRangeMin1";
            this.txtRangeMin1.Size = new System.Drawing.Size(24, 19);
            this.txtRangeMin1.TabIndex = 14;
            this.txtRangeMin1.Text = "99";
            this.txtRangeMin1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRangeMin1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPressEvent);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(79, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 13;
            this.label11.Text = "時間";
            // 
            // txtRangeHour1
            // 
            this.txtRangeHour1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRangeHour1.Location = new System.Drawing.Point(36, 43);
            this.txtRangeHour1.MaxLength = 4;
            this.txtRangeHour1.Name = "txtRangeHour1";
            this.txtRangeHour1.Size = new System.Drawing.Size(37, 19);
            this.txtRangeHour1.TabIndex = 12;
            this.txtRangeHour1.Text = "9999";
            this.txtRangeHour1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRangeHour1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPressEvent);
            // 
            // chkRange1
            // 
            this.chkRange1.AutoSize = true;
            this.chkRange1.Checked = true;
            this.chkRange1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRange1.Location = new System.Drawing.Point(15, 45);
            this.chkRange1.Name = "chkRange1";
            this.chkRange1.Size = new System.Drawing.Size(15, 14);
            this.chkRange1.TabIndex = 11;
            this.chkRange1.UseVisualStyleBackColor = true;
            this.chkRange1.CheckedChanged += new System.EventHandler(this.chkRange1_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "同期範囲";
            // 
            // btnInit
            // 
            this.btnInit.Location = new System.Drawing.Point(12, 234);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(75, 23);
            this.btnInit.TabIndex = 3;
            this.btnInit.Text = "初期状態";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(93, 234);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "表示更新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // fMain
            // 
            this.AcceptButton = this.btnSet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(490, 268);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnInit);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "fMain";
            this.Text = "NTPサーバー切替くん  (Version 0.0.0.0)";
            this.Load += new System.EventHandler(this.fMain_Load);
            this.Shown += new System.EventHandler(this.fMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMain_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtNtpSvStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioStop;
        private System.Windows.Forms.RadioButton radioStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtRangeSec2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtRangeMin2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtRangeHour2;
        private System.Windows.Forms.CheckBox chkRange2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtRangeSec1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtRangeMin1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtRangeHour1;
        private System.Windows.Forms.CheckBox chkRange1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtIntervalSec;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtIntervalMin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtIntervalHour;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Button btnRefresh;
    }
}
