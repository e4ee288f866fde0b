namespace asRandomWall_forMp4
{
    partial class FormConfig
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_openff = new System.Windows.Forms.Button();
            this.txt_ffpath = new System.Windows.Forms.TextBox();
            this.txt_timer = new System.Windows.Forms.TextBox();
            this.check_bootchange = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cb_lang = new System.Windows.Forms.ComboBox();
            this.check_miniboot = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rad_change = new System.Windows.Forms.RadioButton();
            this.rad_open = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.check_tray = new System.Windows.Forms.CheckBox();
            this.check_startup = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cb_draw = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rad_api = new System.Windows.Forms.RadioButton();
            this.rad_act = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btn_openff);
            this.groupBox1.Controls.Add(this.txt_ffpath);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(16, 8, 16, 16);
            this.groupBox1.Size = new System.Drawing.Size(497, 62);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ffmpeg";
            // 
            // btn_openff
            // 
            this.btn_openff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btn_openff.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_openff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_openff.ForeColor = System.Drawing.Color.White;
            this.btn_openff.Location = new System.Drawing.Point(406, 21);
            this.btn_openff.Name = "btn_openff";
            this.btn_openff.Size = new System.Drawing.Size(72, 23);
            this.btn_openff.TabIndex = 4;
            this.btn_openff.Text = "open";
            this.btn_openff.UseVisualStyleBackColor = false;
            this.btn_openff.Click += new System.EventHandler(this.btn_openff_Click);
            // 
            // txt_ffpath
            // 
            this.txt_ffpath.Location = new System.Drawing.Point(19, 23);
            this.txt_ffpath.Name = "txt_ffpath";
            this.txt_ffpath.Size = new System.Drawing.Size(381, 19);
            this.txt_ffpath.TabIndex = 2;
            // 
            // txt_timer
            // 
            this.txt_timer.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt_timer.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_timer.Location = new System.Drawing.Point(19, 135);
            this.txt_timer.MaxLength = 4;
            this.txt_timer.Name = "txt_timer";
            this.txt_timer.Size = new System.Drawing.Size(39, 23);
            this.txt_timer.TabIndex = 3;
            this.txt_timer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_timer.WordWrap = false;
            this.txt_timer.TextChanged += new System.EventHandler(this.txt_timer_TextChanged);
            // 
            // check_bootchange
            // 
            this.check_bootchange.AutoSize = true;
            this.check_bootchange.ForeColor = System.Drawing.Color.White;
            this.check_bootchange.Location = new System.Drawing.Point(19, 108);
            this.check_bootchange.Name = "check_bootchange";
            this.check_bootchange.Size = new System.Drawing.Size(148, 16);
            this.check_bootchange.TabIndex = 1;
            this.check_bootchange.Text = "ツール起動時に切り替える";
            this.check_bootchange.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(64, 142);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "分ごとに切り替える";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.cb_lang);
            this.groupBox2.Controls.Add(this.check_miniboot);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.check_tray);
            this.groupBox2.Controls.Add(this.check_startup);
            this.groupBox2.ForeColor = System.Drawing.Color.Silver;
            this.groupBox2.Location = new System.Drawing.Point(12, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(16, 8, 16, 16);
            this.groupBox2.Size = new System.Drawing.Size(289, 259);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "環境設定";
            // 
            // cb_lang
            // 
            this.cb_lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_lang.FormattingEnabled = true;
            this.cb_lang.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb_lang.Location = new System.Drawing.Point(89, 27);
            this.cb_lang.MaxDropDownItems = 10;
            this.cb_lang.Name = "cb_lang";
            this.cb_lang.Size = new System.Drawing.Size(164, 20);
            this.cb_lang.TabIndex = 6;
            this.cb_lang.SelectedIndexChanged += new System.EventHandler(this.Cb_lang_SelectedIndexChanged);
            // 
            // check_miniboot
            // 
            this.check_miniboot.AutoSize = true;
            this.check_miniboot.ForeColor = System.Drawing.Color.White;
            this.check_miniboot.Location = new System.Drawing.Point(19, 108);
            this.check_miniboot.Name = "check_miniboot";
            this.check_miniboot.Size = new System.Drawing.Size(155, 16);
            this.check_miniboot.TabIndex = 4;
            this.check_miniboot.Text = "最小化した状態で起動する";
            this.check_miniboot.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rad_change);
            this.groupBox3.Controls.Add(this.rad_open);
            this.groupBox3.ForeColor = System.Drawing.Color.Silver;
            this.groupBox3.Location = new System.Drawing.Point(39, 161);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(16, 8, 16, 16);
            this.groupBox3.Size = new System.Drawing.Size(231, 79);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "常駐時、アイコンをクリックしたときの動作";
            // 
            // rad_change
            // 
            this.rad_change.AutoSize = true;
            this.rad_change.ForeColor = System.Drawing.Color.White;
            this.rad_change.Location = new System.Drawing.Point(19, 45);
            this.rad_change.Name = "rad_change";
            this.rad_change.Size = new System.Drawing.Size(106, 16);
            this.rad_change.TabIndex = 1;
            this.rad_change.Text = "壁紙を切り替える";
            this.rad_change.UseVisualStyleBackColor = true;
            // 
            // rad_open
            // 
            this.rad_open.AutoSize = true;
            this.rad_open.Checked = true;
            this.rad_open.ForeColor = System.Drawing.Color.White;
            this.rad_open.Location = new System.Drawing.Point(19, 23);
            this.rad_open.Name = "rad_open";
            this.rad_open.Size = new System.Drawing.Size(93, 16);
            this.rad_open.TabIndex = 0;
            this.rad_open.TabStop = true;
            this.rad_open.Text = "ウィンドウを開く";
            this.rad_open.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(17, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "言語";
            // 
            // check_tray
            // 
            this.check_tray.AutoSize = true;
            this.check_tray.ForeColor = System.Drawing.Color.White;
            this.check_tray.Location = new System.Drawing.Point(19, 136);
            this.check_tray.Name = "check_tray";
            this.check_tray.Size = new System.Drawing.Size(190, 16);
            this.check_tray.TabIndex = 1;
            this.check_tray.Text = "最小化するとタスクトレイに常駐する";
            this.check_tray.UseVisualStyleBackColor = true;
            // 
            // check_startup
            // 
            this.check_startup.AutoSize = true;
            this.check_startup.ForeColor = System.Drawing.Color.White;
            this.check_startup.Location = new System.Drawing.Point(19, 80);
            this.check_startup.Name = "check_startup";
            this.check_startup.Size = new System.Drawing.Size(136, 16);
            this.check_startup.TabIndex = 0;
            this.check_startup.Text = "スタートアップに登録する";
            this.check_startup.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_ok.Location = new System.Drawing.Point(434, 308);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 31);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_cancel.Location = new System.Drawing.Point(335, 308);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(77, 31);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.cb_draw);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Controls.Add(this.txt_timer);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.check_bootchange);
            this.groupBox4.ForeColor = System.Drawing.Color.Silver;
            this.groupBox4.Location = new System.Drawing.Point(307, 80);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(16, 8, 16, 16);
            this.groupBox4.Size = new System.Drawing.Size(202, 213);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "壁紙設定";
            // 
            // cb_draw
            // 
            this.cb_draw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_draw.FormattingEnabled = true;
            this.cb_draw.Location = new System.Drawing.Point(19, 174);
            this.cb_draw.Name = "cb_draw";
            this.cb_draw.Size = new System.Drawing.Size(164, 20);
            this.cb_draw.TabIndex = 6;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rad_api);
            this.groupBox6.Controls.Add(this.rad_act);
            this.groupBox6.ForeColor = System.Drawing.Color.Silver;
            this.groupBox6.Location = new System.Drawing.Point(19, 23);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(125, 68);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "切り替え方法";
            // 
            // rad_api
            // 
            this.rad_api.AutoSize = true;
            this.rad_api.Location = new System.Drawing.Point(15, 40);
            this.rad_api.Name = "rad_api";
            this.rad_api.Size = new System.Drawing.Size(41, 16);
            this.rad_api.TabIndex = 0;
            this.rad_api.Text = "API";
            this.rad_api.UseVisualStyleBackColor = true;
            // 
            // rad_act
            // 
            this.rad_act.AutoSize = true;
            this.rad_act.Checked = true;
            this.rad_act.Location = new System.Drawing.Point(15, 18);
            this.rad_act.Name = "rad_act";
            this.rad_act.Size = new System.Drawing.Size(98, 16);
            this.rad_act.TabIndex = 0;
            this.rad_act.TabStop = true;
            this.rad_act.Text = "ActiveDesktop";
            this.rad_act.UseVisualStyleBackColor = true;
            // 
            // FormConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(523, 350);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Config";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_timer;
        private System.Windows.Forms.TextBox txt_ffpath;
        private System.Windows.Forms.CheckBox check_bootchange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox check_tray;
        private System.Windows.Forms.CheckBox check_startup;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_openff;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rad_change;
        private System.Windows.Forms.RadioButton rad_open;
        private System.Windows.Forms.CheckBox check_miniboot;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cb_lang;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rad_api;
        private System.Windows.Forms.RadioButton rad_act;
        private System.Windows.Forms.ComboBox cb_draw;

    }
}
