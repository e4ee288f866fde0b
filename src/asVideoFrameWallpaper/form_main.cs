/*
 * Keeps a list of wallpaper presets, each holding video files, and starts a separate run of this
 * same program to turn a randomly picked file into the wallpaper. rPresetData holds the presets as
 * dictionaries with "check", "name" and "filedata" keys; "filedata" is an ArrayList of
 * dictionaries with "check" and "path". The two list views mirror that data by index: lv_preset
 * row i is preset i, and lv_file shows the selected preset's files in their stored order. Edits
 * write straight into the dictionaries and call ReserveSave, which saves one minute later; closing
 * the form saves at once. While a change runs, btn_change stays disabled until the child posts
 * WM_APP back or a 60-second pause timer ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MyLib;
using System;



namespace asRandomWall_forMp4
{
	public partial class form_main : Form
	{
		//タスクトレイのクリック操作
		public enum TrayClickType
		{
			/// <summary>
			/// Value 0, compared with the stored int setting: a left click on the tray icon
			/// restores the window.
			/// </summary>
			form,
			/// <summary>
			/// Any other stored value makes a left click on the tray icon run a wallpaper change
			/// instead.
			/// </summary>
			change
		}

		//壁紙の描画方法
		public enum DrawType
		{
			Center,
			LR,
			TB
		}

		/// <summary>
		/// Called with wBar 0 (SB_HORZ) and bShow 0 to hide the preset list's horizontal scroll bar
		/// after each layout pass.
		/// </summary>
		[DllImport("user32", CallingConvention = CallingConvention.StdCall)]
		public static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);

		/// <summary>
		/// Holds the same ArrayList as cSystemData's list data, not a copy, so changes made here
		/// are what Save_List writes.
		/// </summary>
		public ArrayList rPresetData = null;
		/// <summary>
		/// Set while the code fills the lists or restores bounds itself, so the ItemCheck handlers
		/// don't write back and ReserveSave does nothing.
		/// </summary>
		private bool EventThrough = false;

		//タイマー、時間１分後に保存する
		private Timer PauseTimer  = null;
		/// <summary>
		/// Fires RunRandomWall_Timer at the configured interval; SetChangeTimer replaces it.
		/// </summary>
		private Timer ChangeTimer = null;
		private Timer SaveTimer   = null;
		/// <summary>
		/// 1 * 60 * 1000 = 60000 ms, the delay before a reserved save runs.
		/// </summary>
		private int SaveInterval  = 1 * 60 * 1000;
		/// <summary>
		/// True while SaveTimer exists and a save is pending; Save sets it back to false.
		/// </summary>
		private bool isResSave    = false;


		public form_main()
		{
			// Must run first so the controls exist before handlers are attached and LoadForm fills
			// them; reading Handle below forces the window handle to be created.
			InitializeComponent();
			MyLib.DebugIO.dio.Indent();
			MyLib.DebugIO.dio.Out("＊＊初期化＊＊");

			//アセンブリ
			Text = AsmInfo.GetTitle();

			//ハンドル
			GF.MainHandle = Handle;

			//リスト関連
			lv_file.ColumnWidthChanged += lv_file_ColumnWidthChanged;
			lv_file.DragDrop           += lv_file_DragDrop;
			lv_file.DragEnter          += lv_file_DragEnter;

			lv_preset.AfterLabelEdit   += lv_preset_AfterEdit;
			lv_preset.Layout           += lv_preset_Layout;

			//スプリットコンテナ
			splitContainer1.SplitterMoved += splitContainer1_SplitterMoved;

			//ロード
			LoadForm();
		}



		/// <summary>
		/// Saves immediately on close, so edits still waiting on the one-minute timer are written.
		/// </summary>
		private void form_main_FormClosing(object sender, FormClosingEventArgs e)
		{
			Save();
		}
		protected override void WndProc(ref Message m)
		{
			// WM_APP is the start of the range Windows leaves for private application messages;
			// the wParam values below tell them apart.
			const int WM_APP = 0x8000;
			const int WMA_CHANGEEND = 1;
			const int WMA_CHANGELANG = 2;

			//メッセージの種類
			switch (m.Msg)
			{
				case WM_APP:
					// The child process posts this when it has finished, which re-enables the
					// change button early.
					if (((int)m.WParam) == WMA_CHANGEEND)
					{
						MyLib.DebugIO.dio.Out("WMA_CHANGEEND");
						//処理
						ChangeEnd();
					}
					// Reapplies cLangs texts to the controls.
					if (((int)m.WParam) == WMA_CHANGELANG)
					{
						MyLib.DebugIO.dio.Out("WMA_CHANGELANG");
						//言語アップデート
						UpdateFormLang();
					}
					break;
			}

			// Every message, handled or not, still goes through normal form processing.
			base.WndProc(ref m);
		}

		/// <summary>
		/// Rapid events such as dragging the window reuse the one pending timer instead of adding
		/// more, so many changes lead to one save.
		/// </summary>
		private void ReserveSave()
		{
			if(EventThrough) { return; }

			if (!isResSave)
			{
				//1分後に保存
				SaveTimer = new Timer();
				SaveTimer.Enabled = true;
				SaveTimer.Interval = SaveInterval;
				SaveTimer.Tick += TimerSave;
				SaveTimer.Start();
				isResSave = true;
			}
			else
			{
				SaveTimer.Interval = SaveInterval;
			}
		}
		private void TimerSave(object sender, EventArgs e)
		{
			Save();
		}
		private void Save()
		{
			MyLib.DebugIO.dio.Out("saving");

			// Only a reserved save owns a timer to stop; a direct save from closing may have none.
			if(isResSave)
			{
				SaveTimer.Stop();
				SaveTimer.Dispose();
				SaveTimer = null;
			}

			//ウィンドウ以外の保存データ
			cSystemData.DataPackage_Window temp = cSystemData.GetData_Window();


			//should save bounds if the form is minimized
			if (this.WindowState == FormWindowState.Minimized)
				temp.FormBounds = this.RestoreBounds;
			else
				temp.FormBounds = this.Bounds;

			//ListViewのカブラム幅
			temp.lvhW1 = lv_file.Columns[0].Width;
			// With the form minimized, RestoreBounds keeps the normal-state size and position, so
			// the window doesn't reopen at its minimized bounds.
			temp.lvhW2 = lv_file.Columns[1].Width;
			//スプリットコンテナの左右比率
			temp.splX = splitContainer1.SplitterDistance;

			//セーブ
			cSystemData.Save_Window();
			// Writes window data, then list data; list data includes rPresetData with every check
			// and name change.
			cSystemData.Save_List();

			isResSave = false;
		}

		//ロード([cSystemData]を[form_main]に反映)
		private void LoadForm()
		{
			//ロード
			cSystemData.Load_Window();
			// Both loads must come before the GetData_* calls, which read what was loaded.
			cSystemData.Load_List();

			//参照しやすいようにコピー
			cSystemData.DataPackage_System system = cSystemData.GetData_System();
			cSystemData.DataPackage_Window wind   = cSystemData.GetData_Window();
			cSystemData.DataPackage_List list     = cSystemData.GetData_List();


			// Setting Bounds fires Move and Resize, and setting Checked fires ItemCheck; this flag
			// keeps all of them from reserving a save or rewriting data during load.
			EventThrough = true;

			//フォームサイズ(これがなければ)
			if (wind.FormBounds.Width != 0)
			{
				// A stored width of 0 means no saved window data, so CenterScreen is kept;
				// otherwise Manual makes the saved Bounds take effect.
				StartPosition = FormStartPosition.Manual;
				Bounds = wind.FormBounds;

				//ListViewカラム
				lv_file.Columns[0].Width = wind.lvhW1;
				lv_file.Columns[1].Width = wind.lvhW2;

				//スプリットコンテナ
				splitContainer1.SplitterDistance = wind.splX;
			}

			//リスト
			rPresetData = list.PresetData;  //プリセットリストデータ。すべてのネストを集約したもの

			// Rows are added in data order, which keeps lv_preset index i matched to
			// rPresetData[i].
			foreach(Dictionary<string,object> pData in rPresetData)
			{
				//プリセットリストのデータから読み込み
				lv_preset.Items.Add((string)pData["name"]);
				int lastindex = lv_preset.Items.Count - 1;
				lv_preset.Items[lastindex].Checked = (bool)pData["check"];
			}
			EventThrough = false;


			//その他
			if (cLangs.strlist[0] != "")
				UpdateFormLang();  //言語


			//タイマー
			SetChangeTimer(int.Parse(system.TimeSec) * 60 * 1000);  //分カウント


			//ブート時に変更
			if (system.isBootChange)
			{
				// Does what the change button does; a stored time of "5" gives 5 * 60 * 1000 =
				// 300000 ms for the change timer set just above.
				RunRandomWall();            //実行部分
			}

			//[ブート時に最小化]
			if (system.isMiniBoot)
			{
				WindowState = FormWindowState.Minimized;
			}
		}


		//UIアップデート周り-----↓
		private bool CheckFileExtension(string _path)
		{
			// Path.GetExtension returns the extension with its leading dot, and the comparison
			// ignores case, so ".MP4" and ".mp4" match the same entry.
			foreach (GF.EXTDATA edata in GF.aWhiteExt)
			{
				if (string.Equals(Path.GetExtension(_path), edata.ext, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		//言語アップデート
		private void UpdateFormLang()
		{
			// Uses fixed cLangs.strlist slots 0 to 9 and 28; each button shares its text with the
			// matching context menu item, and menu_preset item 2 is rename.
			btn_change.Text = cLangs.strlist[0];
			btn_config.Text = cLangs.strlist[1];

			//preset関連
			btn_preset_new.Text    = menu_preset.Items[0].Text = cLangs.strlist[2];
			btn_preset_delete.Text = menu_preset.Items[1].Text = cLangs.strlist[3];

			//file関連
			btn_file_check.Text  = menu_file.Items[0].Text = cLangs.strlist[4];
			btn_file_delete.Text = menu_file.Items[1].Text = cLangs.strlist[5];

			gb_preset.Text     = cLangs.strlist[6];
			groupBox2.Text     = cLangs.strlist[7];
			lv_file.Columns[0].Text = cLangs.strlist[8];
			lv_file.Columns[1].Text = cLangs.strlist[9];

			menu_preset.Items[2].Text = cLangs.strlist[28];
		}
		//UIアップデート周り-----↑

		//イベント---------------------------------↓
		//右クリック
		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CreatePreset();
		}
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeletePreset();
		}
		/// <summary>
		/// lv_preset allows label edits, so BeginEdit opens the in-place editor; the result arrives
		/// in lv_preset_AfterEdit.
		/// </summary>
		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//選択されていなければ処理終わり
			if (lv_preset.SelectedIndices.Count == 0) return;

			//編集開始
			lv_preset.FocusedItem.BeginEdit();
		}


		private void allCheckToolStripMenuItem_Click(object sender, EventArgs e)
		{
			btn_file_check_Click(sender, e);
		}

		private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			btn_file_delete_Click(sender, e);
		}



		/// <summary>
		/// Brings the window back from the tray: shows it, restores it if minimized, focuses it and
		/// hides the tray icon.
		/// </summary>
		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//表示
			Visible = true;

			//最小化なら元に戻す
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}

			//アクティベート
			Activate();

			//トレイアイコン非表示
			notifyIcon1.Visible = false;
		}

		private void changeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A disabled button means a change is still running or paused, so the tray command is
			// ignored.
			if (btn_change.Enabled)
			{
				RunRandomWall();
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}



		private void notifyIcon1_MouseDown(object sender, MouseEventArgs e)
		{
			DebugIO.dio.Out("notifyIcon1_MouseDown");
			if (e.Button == MouseButtons.Left)
			{
				// Compares the stored setting as an int with the enum value form (0).
				if (cSystemData.GetData_System().TrayClickType == (int)TrayClickType.form)
				{
					openToolStripMenuItem_Click(sender, e);
				}
				else
				{
					changeToolStripMenuItem_Click(sender, e);
				}
			}
		}




		//表示
		private void form_main_Shown(object sender, EventArgs e)
		{
			DebugIO.dio.Out("form_main_Shown");
			//トレイに最初に格納
			if (cSystemData.GetData_System().isMiniBoot)
			{
				// Hides the window at first show when starting minimized; the tray icon appears
				// only through form_main_Resize when isTaskTray is set.
				WindowState = FormWindowState.Minimized;

				this.Hide();
			}
		}

		//リサイズ
		private void form_main_Resize(object sender, EventArgs e)
		{
			DebugIO.dio.Out("form_main_Resize");
			// Minimizing with isTaskTray hides the window and shows the tray icon; returning to
			// normal reserves a save of the new bounds. Maximizing is disabled on this form.
			if (WindowState == FormWindowState.Minimized)
			{
				DebugIO.dio.Out("Minimized");
				//通常のウィンドウ処理終了
				if (cSystemData.GetData_System().isTaskTray)
				{
					//非表示
					Visible = false;

					//トレイアイコン表示
					notifyIcon1.Visible = true;
				}
			}
			else if (WindowState == FormWindowState.Normal)
			{
				ReserveSave();
			}
		}

		//移動
		private void form_main_Move(object sender, EventArgs e)
		{
			DebugIO.dio.Out("form_main_Move");
			if (WindowState == FormWindowState.Normal)
			{
				ReserveSave();
			}
		}




		//ListView関連---------------------------↓
		//プリセットリスト(大枠)--------↓
		//チェック
		private void lv_preset_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before Checked changes, so the new state is read from e.NewValue and
			// stored in the preset at the same index.
			if(EventThrough) { return; }

			Dictionary<string, object> pData = GetPresetData(e.Index);

			if (e.NewValue == CheckState.Checked)
			{
				pData["check"] = true;
			}
			else
			{
				pData["check"] = false;
			}

			ReserveSave();
		}

		//選択Index変更
		private void lv_preset_SelectedIndexChanged(object sender, EventArgs e)
		{
			DebugIO.dio.Out("lv_preset_SelectedIndexChanged");
			// Stays -1 with nothing selected, so UpdateFileList leaves the file list empty.
			int index = -1;

			//選択状態なら
			if (lv_preset.SelectedIndices.Count != 0)
			{
				index = lv_preset.SelectedItems[0].Index;
			}

			//ファイルリスト表示
			UpdateFileList(index);
		}

		//ラベル編集終了
		private void lv_preset_AfterEdit(object sender, LabelEditEventArgs e)
		{
			DebugIO.dio.Out("lv_preset_AfterEdit");

			//編集しなかったら(編集前と同じ文字列など)
			if (e.Label == null)
			{
				return;
			}
			//空の場合
			if (e.Label == "")
			{
				//この編集をキャンセル
				e.CancelEdit = true;
				// Cancelling puts the old name back, so an empty preset name is never stored.
				return;
			}

			//アイテムをデータ配列へ代入
			try
			{
				// An exception here is only logged, and a save is still reserved.
				GetPresetData(lv_preset.SelectedItems[0].Index)["name"] = e.Label;
			}
			catch (Exception ex)
			{
				MyLib.DebugIO.dio.Out(ex.ToString());
			}

			ReserveSave();
		}

		//横スクロールバー非表示
		private void lv_preset_Layout(object sender, EventArgs e)
		{
			// SB_HORZ selects the horizontal bar; bShow 0 hides it.
			const int SB_HORZ = 0;
			ShowScrollBar(lv_preset.Handle, SB_HORZ, 0);
		}
		//プリセットリスト(大枠)--------↑

		//ファイルリスト------↓
		//カラム幅が変わったら保存予約
		private void lv_file_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			ReserveSave();
		}



		//チェック
		private void lv_file_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if(EventThrough) { return; }

			// Files are shown for the selected preset in filedata order, so e.Index addresses the
			// matching file dictionary.
			int preIndex = lv_preset.SelectedItems[0].Index;

			Dictionary<string, object> fData = (Dictionary<string, object>)(((ArrayList)GetPresetData(preIndex)["filedata"])[e.Index]);

			if (e.NewValue == CheckState.Checked)
			{
				fData["check"] = true;
			}
			else
			{
				fData["check"] = false;
			}

			ReserveSave();
		}


		//ドラッグドロップで設定
		private void lv_file_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; anything else shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.All;
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Dropped files go into the selected preset; without a selection the drop is ignored.
		/// </summary>
		private void lv_file_DragDrop(object sender, DragEventArgs e)
		{
			//選択されてなければ終わり
			if (lv_preset.SelectedIndices.Count == 0)
			{
				return;
			}

			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

			for (int i = 0; i < files.Length; i++)
			{
				//対応拡張子じゃないとき
				if (!CheckFileExtension(files[i]))
				{
					DebugIO.dio.Out("登録できない拡張子");
					continue;
				}

				//ファイルリスト(大枠からアイテムを取得)へ直接新規登録
				Dictionary<string, object> fData = new Dictionary<string, object>();
				// New files start checked both in the data and in the list row.
				fData.Add("check", true);
				fData.Add("path", files[i]);
				((ArrayList)GetPresetData(lv_preset.SelectedItems[0].Index)["filedata"]).Add(fData);

				//リスト側登録
				string[] tstr = {
					Path.GetFileName(files[i]),
					files[i]
				};
				lv_file.Items.Add(new ListViewItem(tstr));

				int lastindex = lv_file.Items.Count - 1;

				lv_file.Items[lastindex].Checked = true;
			}

			//アイテム追加あったら名前カラム幅調整
			if (lv_file.Items.Count > 0)
			{
				// Width -2 sizes the name column to fit both its contents and its header.
				lv_file.Columns[0].Width = -2;
			}

			ReserveSave();
		}
		//ファイルリスト------↑
		//ListView関連---------------------------↑




		//ボタン-----------------------------↓
		//ランダムチェンジボタン
		private void btn_change_Click(object sender, EventArgs e)
		{
			RunRandomWall();
		}

		//設定ボタン
		private void btn_config_Click(object sender, EventArgs e)
		{
			//FormConfigの戻り値０は更新なし、１はあり
			object[] ValueToChild = { 0 };

			//設定ウィンドウ表示
			FormConfig widget_config = new FormConfig(ValueToChild);
			// Modal, so ValueToChild[0] is read only after the config window has closed.
			widget_config.ShowDialog();

			//設定が更新されていた場合
			if(string.Format("{0}", ValueToChild[0]) == "1")
			{
				// Reread after the dialog, then the timer and the startup shortcut are reapplied
				// from the new settings.
				cSystemData.DataPackage_System system = cSystemData.GetData_System();

				//time
				SetChangeTimer(int.Parse(system.TimeSec) * 60 * 1000);  //分カウント

				//startup
				SetStartupShortcut(system.isRegistStartUp);
			}
		}


		//プリセット新規ボタン
		private void btn_preset_new_Click(object sender, EventArgs e)
		{
			CreatePreset();
		}
		//プリセット削除ボタン
		private void btn_preset_delete_Click(object sender, EventArgs e)
		{
			DeletePreset();
		}


		//ファイル全選択ボタン
		private void btn_file_check_Click(object sender, EventArgs e)
		{
			// Sets every row to the opposite of the first row: if row 0 is checked, all become
			// unchecked. Each change goes through lv_file_ItemCheck, which updates the data and
			// reserves a save.
			Boolean CheckValue;

			if (lv_file.Items.Count == 0)
			{
				return;
			}
			else
			{
				//先頭itemの反対に全て
				CheckValue = !lv_file.Items[0].Checked;
			}

			//Check All Items
			foreach (ListViewItem item in lv_file.Items)
			{
				item.Checked = CheckValue;
			}
		}

		//ファイル削除ボタン
		private void btn_file_delete_Click(object sender, EventArgs e)
		{
			//何も選択されてない時
			if (lv_file.SelectedIndices.Count == 0)
			{
				return;
			}

			ArrayList iarray = new ArrayList();

			//ListViewから削除インデックスを取得
			foreach (ListViewItem item in lv_file.SelectedItems)
			{
				// SelectedItems lists rows in ascending index order; the reversal below removes
				// the highest first, so with rows 1 and 3 selected, row 3 goes before row 1 and
				// index 1 still names the intended file.
				iarray.Add(item.Index);
			}

			//反転して大きい順にしたほうがよい
			iarray.Reverse();


			//選択状態のプリセットインデックス
			int preIndex  = lv_preset.SelectedItems[0].Index;
			//ファイルリストデータの配列
			ArrayList ary = (ArrayList)GetPresetData(preIndex)["filedata"];

			//アイテム削除
			foreach (int index in iarray)
			{
				// Only the data is changed here; the list is rebuilt from it afterwards.
				ary.RemoveAt(index);
			}

			//表示を更新
			UpdateFileList(lv_preset.SelectedItems[0].Index);

			ReserveSave();
		}

		//ボタン-----------------------------↑

		//スプリットコンテナ---------------------------↓
		private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			ReserveSave();
		}



		//プリセットインデックスからプリセットデータを取得
		private Dictionary<string, object> GetPresetData(int index)
		{
			// The index must be within rPresetData; a list view index is valid because the two
			// stay aligned.
			return (Dictionary<string, object>)rPresetData[index];
		}

		//プリセット新規
		private void CreatePreset()
		{
			//新規開始
			for (int i = 1; i <= 9999; i++)
			{
				// d4 pads to four digits, so i = 1 gives "preset0001"; the first name not already
				// in the list is used.
				string presetName = string.Format("preset{0:d4}", i);

				//プリセットリスト(ListViewコレクション)に名前が存在しなければ
				bool isExist = false;
				foreach(Object o in lv_preset.Items)
				{
					if( ((ListViewItem)o).Text == presetName)
					{
						isExist = true;
						break;
					}
				}

				//存在しなければ新規登録終了
				if (!isExist)
				{
					//データ配列に登録
					Dictionary<string, object> pData = new Dictionary<string,object>();
					pData.Add("check", true);
					pData.Add("name", presetName);
					pData.Add("filedata", new ArrayList());

					// Data and list row are appended together to keep their indexes matched.
					rPresetData.Add(pData);

					//Listに登録
					lv_preset.Items.Add(presetName);
					int lastindex = lv_preset.Items.Count - 1;
					lv_preset.Items[lastindex].Checked = (bool)pData["check"];

					return;
				}
			}

			ReserveSave();
		}
		//プリセット削除
		private void DeletePreset()
		{
			//選択されていなければ終わり
			if (lv_preset.SelectedIndices.Count == 0)
			{
				return;
			}

			// Removing the same index from the data and the list keeps the two aligned.
			int preIndex = lv_preset.SelectedItems[0].Index;

			rPresetData.RemoveAt(preIndex);

			//プリセットリストにも反映
			lv_preset.Items.Remove(lv_preset.SelectedItems[0]);
			ReserveSave();
		}

		//ファイル表示更新
		private void UpdateFileList(int preindex)
		{
			// Clears first, so a negative index leaves an empty file list.
			lv_file.Items.Clear();

			if(preindex < 0) { return; }

			// Setting Checked while rebuilding would otherwise fire lv_file_ItemCheck and reserve
			// a save.
			EventThrough = true;
			foreach(Dictionary<string, object> fData in (ArrayList)(GetPresetData(preindex)["filedata"]))
			{
				string path = (string)fData["path"];

				//ファイルの登録
				string[] s = {
					Path.GetFileName(path),
					path
				};
				lv_file.Items.Add(new ListViewItem(s));
				int lastindex = lv_file.Items.Count - 1;
				lv_file.Items[lastindex].Checked = (bool)fData["check"];
			}
			EventThrough = false;
		}


		//ファイル数取得配列
		private ArrayList GetPresetsFileCountArray(bool _ischeckonly)
		{
			// Returns one count per preset in preset order, so position i matches rPresetData[i];
			// with _ischeckonly an unchecked preset counts 0, otherwise only its checked files
			// count.
			ArrayList rarray = new ArrayList();

			//プリセット数ループ
			for(int i = 0; i < rPresetData.Count; ++i)
			{
				//データをさんしょ
				Dictionary<string, object> refpdata = GetPresetData(i);

				//全てのプリセット数算出時に参照したいだけのプリセットが非チェックの場合
				if(_ischeckonly && (bool)refpdata["check"] == false)
				{
					rarray.Add(0);
					continue;
				}

				//ファイルリストデータの配列
				ArrayList filedatarray = (ArrayList)refpdata["filedata"];


				//ファイル数が欲しいだけの場合
				if (!_ischeckonly)
				{
					rarray.Add(filedatarray.Count);
				}
				//チェック項目のみの場合
				else
				{
					//チェックされてるファイルだけカウントする
					int subcount = 0;
					foreach(Dictionary<string,object> refDic in filedatarray)
					{
						if((bool)refDic["check"])
						{
							++subcount;
						}
					}
					rarray.Add(subcount);
				}
			}
			return rarray;
		}

		//プリセットにあるファイル数を全て足す
		private int GetPresetsFileCountAll(ArrayList _countarray)
		{
			// Total of the per-preset counts, used for the random draw and to detect having
			// nothing to pick.
			int count = 0;
			foreach (int subcount in _countarray)
			{
				count += subcount;
			}
			return count;
		}


		//ランダムでファイル抽選
		private string GetRandFilePath(ArrayList _countarray, ref int _preindex)
		{
			//すべてのチェック項目ファイル数を合計
			int allcount = GetPresetsFileCountAll(_countarray);

			//抽選
			int rnum = new System.Random().Next(allcount);
			// Random.Next(allcount) gives 0 to allcount - 1. With counts [2, 0, 3] and a draw of
			// 3: 3 is not below 2, leaving 1 at index 1; 1 is not below 0, leaving 1 at index 2; 1
			// is below 3, so preset 2 is chosen and rnum 1 selects its second checked file.
			int hitpreindex = 0;

			foreach (int subcount in _countarray)
			{
				//当たってたら止める
				if (rnum < subcount)
				{
					break;
				}

				//当たらなかったら減算してプリセットインデックスを増やす
				rnum -= subcount;
				++hitpreindex;
			}
			MyLib.DebugIO.dio.Out(string.Format("hitpreindex = {0} の {1}", hitpreindex, rnum));

			//ファイルデータを探索
			string spath = "";
			// Unchecked files are skipped, so rnum counts only checked files, matching how the
			// counts were made.
			foreach (Dictionary<string,object> refDic in (ArrayList)GetPresetData(hitpreindex)["filedata"])
			{
				//チェック項目だけ
				if((bool)refDic["check"])
				{
					if (rnum == 0)
					{
						spath = (string)refDic["path"];
						break;
					}
					--rnum;
				}
			}

			// The chosen preset index is handed back through the ref parameter.
			_preindex = hitpreindex;
			return spath;
		}


		//ランダム壁紙生成実行
		private void RunRandomWall()
		{
			MyLib.DebugIO.dio.Out("RunRandomWall");

			//プログレスバー中はいっかい戻る
			if (!btn_change.Enabled)
			{
				MyLib.DebugIO.dio.Out("RunRandomWall ボタン無効中");
				return;
			}
			btn_change.Enabled = false;

			//参照しやすいようにコピー
			cSystemData.DataPackage_System system = cSystemData.GetData_System();

			//チェックされているプリセットのチェックされているファイル数配列
			ArrayList countarray = GetPresetsFileCountArray(true);

			//全部ゼロなら
			if(GetPresetsFileCountAll(countarray) == 0)
			{
				// Nothing checked to pick from, so the button is re-enabled and nothing starts.
				btn_change.Enabled = true;
				return;
			}


			//ファイル抽選
			int preindex = 0;
			string spath = GetRandFilePath(countarray, ref preindex);


			//ボタン押しとけ
			PauseChangeButton(60000);


			//起動
			string assemblypath = Assembly.GetEntryAssembly().Location;
			// Five quoted arguments: the chosen file, the ffmpeg path, this window's handle so the
			// child can post WM_APP back, the function type and the draw type.
			string arg = string.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\" \"{4}\"", spath, system.Path_ffmpeg, this.Handle, system.FuncType, system.DrawType);

			// Starts the entry assembly, this same executable, as the worker process, with no
			// console window and no shell.
			ProcessStartInfo proc = new ProcessStartInfo(assemblypath, arg);
			proc.CreateNoWindow = true;   //コンソールウィンドウ開かない
			proc.UseShellExecute = false; //Shell機能を使用しない

			//外部コマンド実行
			Process.Start(proc);
		}
		//タイマー実行しか
		private void RunRandomWall_Timer(object sender, EventArgs e)
		{
			MyLib.DebugIO.dio.Out("RunRandomWall_Timer");
			// If the button is still disabled from the last change, RunRandomWall returns and this
			// tick is skipped.
			RunRandomWall();
		}

		//プログレスバー停止
		private void PauseChangeButton(int _ms)
		{
			// Creates a new timer for each pause; EndPause ends it on the first tick or when the
			// child posts its end message.
			btn_change.Enabled = false;

			//タイマー有効化
			PauseTimer = new Timer();
			PauseTimer.Enabled = true;
			PauseTimer.Interval = _ms;
			//TimerEventHandlerを作成
			PauseTimer.Tick += EndPauseEv;

			PauseTimer.Start(); //これでタイマーが開始
		}
		private void EndPauseEv(object sender, EventArgs e)
		{
			EndPause();
		}
		private void EndPause()
		{
			// Re-enables the change button, then stops and disposes the pause timer.
			btn_change.Enabled = true;

			//タイマーを停止、解除
			PauseTimer.Stop();
			PauseTimer.Dispose();
		}

		//チェンジタイマー設定
		private void SetChangeTimer(int _ms)
		{
			//タイマー
			//タイマー解除
			if (ChangeTimer != null)
			{
				// The old timer is always stopped and disposed first, so at most one change timer
				// runs.
				ChangeTimer.Stop();
				ChangeTimer.Dispose();
				ChangeTimer = null;
			}
			else
			{
				DebugIO.dio.Out("ChangeTimerない");
			}

			//変更不要
			if(_ms < 1000)
			{
				// An interval of 0 minutes gives 0 ms, so no new timer is made and automatic
				// changes stop.
				return;
			}
			
			ChangeTimer = new Timer();
			ChangeTimer.Enabled = true;
			ChangeTimer.Interval = _ms;
			//TimerEventHandlerを作成
			ChangeTimer.Tick += RunRandomWall_Timer;

			ChangeTimer.Start(); //これでタイマーが開始
		}
		//ボタン-----------------------------↑




		//ショートカット配置 _isstartup
		private void SetStartupShortcut(bool _isstartup)
		{
			//起動ディレクトリ
			string dir = Environment.GetFolderPath(Environment.SpecialFolder.Startup);

			//パラメータ
			string name = "asRandomWall.lnk";
			// The shortcut goes in the current user's Startup folder under a fixed name.
			string path = dir + "\\" + name;

			MyLib.DebugIO.dio.Out(path);

			//ショートカットを削除
			File.Delete(path);


			//配置不要
			if(_isstartup == false)
			{
				return;
			}


			// The shortcut points at this executable, starts in its folder, and uses icon index 0
			// from it.
			string appPath = Application.ExecutablePath;


			//Windows Script Host Object Model
			var shell = new IWshRuntimeLibrary.WshShell();

			//ショートカットの作成
			IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(path);


			//リンク先
			shortcut.TargetPath = appPath;
			//起動時の引数
			shortcut.Arguments = "";
			//作業ディレクトリ
			shortcut.WorkingDirectory = Application.StartupPath;
			//ウィンドウ状態は通常。 1:通常の大きさ、3:最大化、7:最小化
			shortcut.WindowStyle = 1;
			//説明
			shortcut.Description = "";
			//アイコンファイルの指定
			shortcut.IconLocation = Application.ExecutablePath + ",0";
			//ショートカットを作成
			shortcut.Save();


			//解放
			System.Runtime.InteropServices.Marshal.FinalReleaseComObject(shortcut);
			// Both COM objects are released explicitly once the shortcut is saved.
			System.Runtime.InteropServices.Marshal.FinalReleaseComObject(shell);
		}


		//mp4変換側からのメッセージ
		private void ChangeEnd()
        {
            //プログレスバーを隠す
            EndPause();
        }
	}
}
