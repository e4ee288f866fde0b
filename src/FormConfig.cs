/*
 * A settings dialog. The constructor loads the stored system data and copies each field into a
 * control. It also fills the draw-type list and lists the language files found under ./lang. OK
 * writes every control back into the same data object and saves it. When the language changed, OK
 * also reloads the strings and messages the main window. The outcome reaches the caller through
 * the array passed to the constructor, whose first element becomes 1 on OK and 0 on cancel.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using MyLib;

namespace asRandomWall_forMp4
{
    public partial class FormConfig : Form
    {
        /// <summary>
        /// Max is a count sentinel; the loops below use it to create and relabel exactly three
        /// draw-type entries.
        /// </summary>
        private enum DrawType
        {
            Center,
            LR,
            TB,
            Max
        }
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern long SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        /// <summary>
        /// This holds the caller's own array, so writing element 0 lets the caller read the result
        /// after the dialog closes. Closing the window any other way leaves the element unchanged.
        /// </summary>
        private Object[] retobj;

        public FormConfig(params Object[] _arg)
        {
            InitializeComponent();

            cSystemData.Load_System();

            var data = cSystemData.GetData_System();
            //データが変更できるようにセットする
            this.txt_ffpath.Text = data.Path_ffmpeg;
            this.txt_timer.Text = data.TimeSec;
            this.check_bootchange.Checked = data.isBootChange;
            this.check_startup.Checked = data.isRegistStartUp;
            this.check_tray.Checked = data.isTaskTray;
            this.check_miniboot.Checked = data.isMiniBoot;
            this.rad_open.Checked = data.TrayClickType == (int)form_main.TrayClickType.form;
            this.rad_change.Checked = data.TrayClickType == (int)form_main.TrayClickType.change;
            this.rad_act.Checked = data.FuncType == 0;
            this.rad_api.Checked = data.FuncType == 1;

            // Numeric placeholder items come first. Setting SelectedIndex below and assigning
            // Items[i] in UpdateFormLang both need the items to exist, otherwise they would throw.
            for (int i = 0; i < (int)DrawType.Max; i++)
            {
                this.cb_draw.Items.Add(i.ToString());
            }

            // A stored DrawType outside 0 to 2 makes this setter throw.
            this.cb_draw.SelectedIndex = data.DrawType;

            cb_lang.Items.Clear();

            try
            {
                // The path is relative to the working directory and includes subfolders. A missing
                // folder lands in the catch and leaves the list empty.
                foreach (string f in Directory.GetFiles("./lang", "*.txt", SearchOption.AllDirectories))
                {
                    cb_lang.Items.Add(Path.GetFileNameWithoutExtension(f));
                }
            }
            catch
            {
                DebugIO.dio.Out("error");
            }

            // If the stored name is not among the listed files, nothing is selected. The null
            // check in btn_ok_Click then keeps the stored language.
            this.cb_lang.SelectedItem = data.Lang;

            // Controls are relabelled only when a string table with a non-empty first entry is
            // loaded; otherwise the designer texts stay.
            if (cLangs.strlist[0] != "")
            {
                UpdateFormLang();
            }

            //引数を元に戻して
            this.retobj = _arg;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // 0 tells the caller the dialog was cancelled.
            this.retobj[0] = 0;
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            var data = cSystemData.GetData_System();
            //ダイアログの結果を引数に突っ込んで戻す
            data.Path_ffmpeg = this.txt_ffpath.Text;
            data.TimeSec = this.txt_timer.Text;
            data.isBootChange = check_bootchange.Checked;
            data.isRegistStartUp = check_startup.Checked;
            data.isTaskTray = check_tray.Checked;
            data.isMiniBoot = check_miniboot.Checked;
            // The two radio buttons are exclusive, so "not open" is stored as change.
            data.TrayClickType = rad_open.Checked ? (int)form_main.TrayClickType.form : (int)form_main.TrayClickType.change;
            data.DrawType = cb_draw.SelectedIndex;
            data.FuncType = rad_act.Checked ? 0 : 1;

            // The language is reloaded only on a real change, and only then is the main window
            // sent 0x8000 with wParam 2. Program.Main sends the same message with wParam 1.
            if(this.cb_lang.SelectedItem != null && data.Lang!=this.cb_lang.SelectedItem.ToString())
            {
                data.Lang = this.cb_lang.SelectedItem.ToString();
                cLangs.Load(data.Lang);
                SendMessage(GF.MainHandle, 0x8000, 2, 0);
            }

            // Saving comes after every field, including Lang, has been written.
            cSystemData.Save_System();
            //閉じる
            this.retobj[0] = 1;
            this.Close();
        }

        /// <summary>
        /// The string table must hold at least 28 entries. Indexes 10–24 label the controls and
        /// 25–27 replace the draw-type placeholders in order.
        /// </summary>
        private void UpdateFormLang()
        {
            this.btn_openff.Text = cLangs.strlist[10];
            this.btn_cancel.Text = cLangs.strlist[11];
            this.btn_ok.Text = cLangs.strlist[12];

            this.groupBox2.Text = cLangs.strlist[13];
            this.check_startup.Text = cLangs.strlist[14];
            this.check_miniboot.Text = cLangs.strlist[15];
            this.check_tray.Text = cLangs.strlist[16];
            this.groupBox3.Text = cLangs.strlist[17];
            this.rad_open.Text = cLangs.strlist[18];
            this.rad_change.Text = cLangs.strlist[19];
            this.groupBox4.Text = cLangs.strlist[20];
            this.check_bootchange.Text = cLangs.strlist[21];
            this.label4.Text = cLangs.strlist[22];
            this.label1.Text = cLangs.strlist[23];
            this.groupBox6.Text = cLangs.strlist[24];

            for (int i = 0; i < (int)DrawType.Max; i++)
            {
                this.cb_draw.Items[i] = cLangs.strlist[25 + i];
            }

        }

        /// <summary>
        /// Non-digits are stripped, the result is clamped to 1440, and empty input becomes "0". For
        /// example, "12a5" becomes "125" and "0030" becomes "30". MaxLength 4 keeps Parse far from
        /// the int range: "9999" becomes 1440.
        /// </summary>
        private void txt_timer_TextChanged(object sender, EventArgs e)
        {
            string a = Regex.Replace(txt_timer.Text, "[^0-9]", "");       //数値以外を削除

            if (a != "")
            {
                int tmp = Int32.Parse(a);
                if(tmp>1440)
                {
                    tmp = 1440;
                }
                a = tmp.ToString();
            }
            else
            {
                a = "0";
            }

            txt_timer.Text = a;
        }

        private void btn_openff_Click(object sender, EventArgs e)
        {
            OpenFileDialog fp = new OpenFileDialog();

            string ffname = "ffmpeg.exe";
            fp.FileName = ffname;
            //起動ディレクトリを設定する
            fp.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            //制限事項設定
            fp.Filter = "exe file (*.exe)|*.exe";
            fp.Title="select ffmpeg";
            fp.RestoreDirectory = true;

            // The chosen file is kept only if its name is exactly "ffmpeg.exe". The comparison is
            // case-sensitive, so "FFMPEG.EXE" clears the box.
            if (fp.ShowDialog() == DialogResult.OK)
            {
                DebugIO.dio.Out(fp.FileName);
                //正しいパスが返ってきていたら
                if (Path.GetFileName(fp.FileName) == ffname)
                {
                    txt_ffpath.Text = fp.FileName;
                }
                else
                {
                    txt_ffpath.Text = "";
                }
            }
        }

        private void Cb_lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler only logs; the language choice is applied in btn_ok_Click.
            DebugIO.dio.Out("Cb_lang_SelectedIndexChanged");
        }
    }
}
