namespace asRandomWall_forMp4
{
	partial class form_main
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_main));
			this.btn_change = new System.Windows.Forms.Button();
			this.gb_preset = new System.Windows.Forms.GroupBox();
			this.btn_preset_delete = new System.Windows.Forms.Button();
			this.lv_preset = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.menu_preset = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_preset_new = new System.Windows.Forms.Button();
			this.btn_config = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btn_file_delete = new System.Windows.Forms.Button();
			this.lv_file = new System.Windows.Forms.ListView();
			this.ch_name = new System.Windows.Forms.ColumnHeader();
			this.ch_path = new System.Windows.Forms.ColumnHeader();
			this.menu_file = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.allCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_file_check = new System.Windows.Forms.Button();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.menu_tray = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.gb_preset.SuspendLayout();
			this.menu_preset.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.menu_file.SuspendLayout();
			this.menu_tray.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_change
			// 
			this.btn_change.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.btn_change.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_change.ForeColor = System.Drawing.Color.White;
			this.btn_change.Location = new System.Drawing.Point(12, 11);
			this.btn_change.Name = "btn_change";
			this.btn_change.Size = new System.Drawing.Size(80, 24);
			this.btn_change.TabIndex = 0;
			this.btn_change.Text = "change!";
			this.btn_change.UseVisualStyleBackColor = false;
			this.btn_change.Click += new System.EventHandler(this.btn_change_Click);
			// 
			// gb_preset
			// 
			this.gb_preset.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_preset.Controls.Add(this.btn_preset_delete);
			this.gb_preset.Controls.Add(this.lv_preset);
			this.gb_preset.Controls.Add(this.btn_preset_new);
			this.gb_preset.ForeColor = System.Drawing.Color.Silver;
			this.gb_preset.Location = new System.Drawing.Point(3, 11);
			this.gb_preset.Name = "gb_preset";
			this.gb_preset.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
			this.gb_preset.Size = new System.Drawing.Size(165, 238);
			this.gb_preset.TabIndex = 2;
			this.gb_preset.TabStop = false;
			this.gb_preset.Text = "preset";
			// 
			// btn_preset_delete
			// 
			this.btn_preset_delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.btn_preset_delete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_preset_delete.ForeColor = System.Drawing.Color.White;
			this.btn_preset_delete.Location = new System.Drawing.Point(85, 20);
			this.btn_preset_delete.Name = "btn_preset_delete";
			this.btn_preset_delete.Size = new System.Drawing.Size(64, 24);
			this.btn_preset_delete.TabIndex = 8;
			this.btn_preset_delete.Text = "delete";
			this.btn_preset_delete.UseVisualStyleBackColor = false;
			this.btn_preset_delete.Click += new System.EventHandler(this.btn_preset_delete_Click);
			// 
			// lv_preset
			// 
			this.lv_preset.Alignment = System.Windows.Forms.ListViewAlignment.Left;
			this.lv_preset.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lv_preset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
			this.lv_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lv_preset.CheckBoxes = true;
			this.lv_preset.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lv_preset.ContextMenuStrip = this.menu_preset;
			this.lv_preset.ForeColor = System.Drawing.Color.White;
			this.lv_preset.FullRowSelect = true;
			this.lv_preset.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lv_preset.HideSelection = false;
			this.lv_preset.LabelEdit = true;
			this.lv_preset.LabelWrap = false;
			this.lv_preset.Location = new System.Drawing.Point(13, 50);
			this.lv_preset.MultiSelect = false;
			this.lv_preset.Name = "lv_preset";
			this.lv_preset.Size = new System.Drawing.Size(139, 175);
			this.lv_preset.TabIndex = 7;
			this.lv_preset.UseCompatibleStateImageBehavior = false;
			this.lv_preset.View = System.Windows.Forms.View.Details;
			this.lv_preset.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lv_preset_ItemCheck);
			this.lv_preset.SelectedIndexChanged += new System.EventHandler(this.lv_preset_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 9999;
			// 
			// menu_preset
			// 
			this.menu_preset.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.renameToolStripMenuItem});
			this.menu_preset.Name = "menu_preset";
			this.menu_preset.Size = new System.Drawing.Size(114, 70);
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.newToolStripMenuItem.Text = "new";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.deleteToolStripMenuItem.Text = "delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// renameToolStripMenuItem
			// 
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.renameToolStripMenuItem.Text = "rename";
			this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
			// 
			// btn_preset_new
			// 
			this.btn_preset_new.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.btn_preset_new.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_preset_new.ForeColor = System.Drawing.Color.White;
			this.btn_preset_new.Location = new System.Drawing.Point(13, 20);
			this.btn_preset_new.Name = "btn_preset_new";
			this.btn_preset_new.Size = new System.Drawing.Size(64, 24);
			this.btn_preset_new.TabIndex = 2;
			this.btn_preset_new.Text = "new";
			this.btn_preset_new.UseVisualStyleBackColor = false;
			this.btn_preset_new.Click += new System.EventHandler(this.btn_preset_new_Click);
			// 
			// btn_config
			// 
			this.btn_config.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.btn_config.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_config.ForeColor = System.Drawing.Color.White;
			this.btn_config.Location = new System.Drawing.Point(105, 11);
			this.btn_config.Name = "btn_config";
			this.btn_config.Size = new System.Drawing.Size(77, 24);
			this.btn_config.TabIndex = 3;
			this.btn_config.Text = "config";
			this.btn_config.UseVisualStyleBackColor = false;
			this.btn_config.Click += new System.EventHandler(this.btn_config_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btn_file_delete);
			this.groupBox2.Controls.Add(this.lv_file);
			this.groupBox2.Controls.Add(this.btn_file_check);
			this.groupBox2.ForeColor = System.Drawing.Color.Silver;
			this.groupBox2.Location = new System.Drawing.Point(3, 11);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
			this.groupBox2.Size = new System.Drawing.Size(321, 238);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "file";
			// 
			// btn_file_delete
			// 
			this.btn_file_delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.btn_file_delete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_file_delete.ForeColor = System.Drawing.Color.White;
			this.btn_file_delete.Location = new System.Drawing.Point(100, 20);
			this.btn_file_delete.Name = "btn_file_delete";
			this.btn_file_delete.Size = new System.Drawing.Size(81, 24);
			this.btn_file_delete.TabIndex = 4;
			this.btn_file_delete.Text = "remove";
			this.btn_file_delete.UseVisualStyleBackColor = false;
			this.btn_file_delete.Click += new System.EventHandler(this.btn_file_delete_Click);
			// 
			// lv_file
			// 
			this.lv_file.AllowDrop = true;
			this.lv_file.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lv_file.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
			this.lv_file.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lv_file.CheckBoxes = true;
			this.lv_file.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_name,
            this.ch_path});
			this.lv_file.ContextMenuStrip = this.menu_file;
			this.lv_file.ForeColor = System.Drawing.Color.White;
			this.lv_file.HideSelection = false;
			this.lv_file.LabelWrap = false;
			this.lv_file.Location = new System.Drawing.Point(13, 50);
			this.lv_file.Name = "lv_file";
			this.lv_file.Size = new System.Drawing.Size(295, 175);
			this.lv_file.TabIndex = 3;
			this.lv_file.UseCompatibleStateImageBehavior = false;
			this.lv_file.View = System.Windows.Forms.View.Details;
			this.lv_file.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lv_file_ItemCheck);
			// 
			// ch_name
			// 
			this.ch_name.Text = "name";
			this.ch_name.Width = 200;
			// 
			// ch_path
			// 
			this.ch_path.Text = "path";
			this.ch_path.Width = 500;
			// 
			// menu_file
			// 
			this.menu_file.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allCheckToolStripMenuItem,
            this.deleteToolStripMenuItem1});
			this.menu_file.Name = "menu_file";
			this.menu_file.Size = new System.Drawing.Size(121, 48);
			// 
			// allCheckToolStripMenuItem
			// 
			this.allCheckToolStripMenuItem.Name = "allCheckToolStripMenuItem";
			this.allCheckToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
			this.allCheckToolStripMenuItem.Text = "all check";
			this.allCheckToolStripMenuItem.Click += new System.EventHandler(this.allCheckToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem1
			// 
			this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
			this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(120, 22);
			this.deleteToolStripMenuItem1.Text = "delete";
			this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
			// 
			// btn_file_check
			// 
			this.btn_file_check.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.btn_file_check.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_file_check.ForeColor = System.Drawing.Color.White;
			this.btn_file_check.Location = new System.Drawing.Point(13, 20);
			this.btn_file_check.Name = "btn_file_check";
			this.btn_file_check.Size = new System.Drawing.Size(81, 24);
			this.btn_file_check.TabIndex = 2;
			this.btn_file_check.Text = "check all";
			this.btn_file_check.UseVisualStyleBackColor = false;
			this.btn_file_check.Click += new System.EventHandler(this.btn_file_check_Click);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenuStrip = this.menu_tray;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "asRandomWall";
			this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDown);
			// 
			// menu_tray
			// 
			this.menu_tray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.changeToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.menu_tray.Name = "menu_tray";
			this.menu_tray.Size = new System.Drawing.Size(117, 70);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.openToolStripMenuItem.Text = "open";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// changeToolStripMenuItem
			// 
			this.changeToolStripMenuItem.Name = "changeToolStripMenuItem";
			this.changeToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.changeToolStripMenuItem.Text = "change!";
			this.changeToolStripMenuItem.Click += new System.EventHandler(this.changeToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.exitToolStripMenuItem.Text = "exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(12, 32);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.gb_preset);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
			this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.splitContainer1.Size = new System.Drawing.Size(502, 252);
			this.splitContainer1.SplitterDistance = 171;
			this.splitContainer1.TabIndex = 5;
			// 
			// form_main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.ClientSize = new System.Drawing.Size(526, 296);
			this.Controls.Add(this.btn_config);
			this.Controls.Add(this.btn_change);
			this.Controls.Add(this.splitContainer1);
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(384, 256);
			this.Name = "form_main";
			this.Opacity = 0.95D;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "asVideoFrameWallpaper";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_main_FormClosing);
			this.Shown += new System.EventHandler(this.form_main_Shown);
			this.Move += new System.EventHandler(this.form_main_Move);
			this.Resize += new System.EventHandler(this.form_main_Resize);
			this.gb_preset.ResumeLayout(false);
			this.menu_preset.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.menu_file.ResumeLayout(false);
			this.menu_tray.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btn_change;
		private System.Windows.Forms.GroupBox gb_preset;
		private System.Windows.Forms.Button btn_config;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ContextMenuStrip menu_preset;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip menu_file;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
		private System.Windows.Forms.ListView lv_preset;
		private System.Windows.Forms.Button btn_preset_new;
		private System.Windows.Forms.Button btn_preset_delete;
		private System.Windows.Forms.ListView lv_file;
		private System.Windows.Forms.ColumnHeader ch_name;
		private System.Windows.Forms.ColumnHeader ch_path;
		private System.Windows.Forms.Button btn_file_check;
		private System.Windows.Forms.Button btn_file_delete;
		private System.Windows.Forms.ToolStripMenuItem allCheckToolStripMenuItem;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ContextMenuStrip menu_tray;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
	}
}
