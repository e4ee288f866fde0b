/*
 * Works the settings dialog that form_main opens from btn_config, then checks what it changed.
 * Configure starts a 100 ms timer before the click and disposes of it after, so the tick has to
 * run while the dialog is up, inside the loop the click is still running. The tick finds the
 * visible FormConfig, applies the test's changes and presses OK or Cancel. Tests then reload
 * cSystemData or look at form_main to check what OK saved, what Cancel left, the minutes filter,
 * browsing for ffmpeg, relabelling and the startup shortcut.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using asRandomWall_forMp4;
using Xunit;

namespace asRandomWall.Tests
{
    public class ConfigTests
    {
        // works the config dialog while form_main shows it, as the user would, then OK or Cancel
        static void Configure(form_main form, Action<FormConfig> work, string close = "btn_ok")
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FormConfig>().FirstOrDefault();
                // Ticks before the dialog is shown do nothing. Stopping before work makes it run
                // once, even if work pumps messages.
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                work(dialog);
                App.Click(dialog, close);
            };
            timer.Start();
            App.Click(form, "btn_config");
            timer.Dispose();
        }

        static T Get<T>(FormConfig dialog, string field) => App.Get<T>(dialog, field);

        [Fact]
        public void OkSavesEverySettingAndCancelKeepsThem()
        {
            var form = App.Start();
            Configure(form, d =>
            {
                Get<TextBox>(d, "txt_ffpath").Text = "/opt/ffmpeg.exe";
                // The minutes are kept as text: TimeSec is compared with the string "15" below.
                Get<TextBox>(d, "txt_timer").Text = "15";
                Get<CheckBox>(d, "check_bootchange").Checked = true;
                Get<CheckBox>(d, "check_tray").Checked = true;
                Get<CheckBox>(d, "check_miniboot").Checked = true;
                Get<RadioButton>(d, "rad_change").Checked = true;
                Get<RadioButton>(d, "rad_api").Checked = true;
                Get<ComboBox>(d, "cb_draw").SelectedIndex = 2;
            });
            // Resetting first means the checks read what OK wrote to the file, not what is left in
            // memory.
            cSystemData.GetData_System() = new cSystemData.DataPackage_System();
            cSystemData.Load_System();
            var data = cSystemData.GetData_System();
            // Expected, in order: the ffmpeg path, minutes "15", change at start on, startup
            // registration off (left alone), tray on, start minimised on, tray click "change",
            // FuncType 1 from rad_api, and DrawType 2 from combo index 2.
            Assert.Equal(new object[] { "/opt/ffmpeg.exe", "15", true, false, true, true, (int)form_main.TrayClickType.change, 1, 2 },
                new object[] { data.Path_ffmpeg, data.TimeSec, data.isBootChange, data.isRegistStartUp, data.isTaskTray, data.isMiniBoot, data.TrayClickType, data.FuncType, data.DrawType });

            Configure(form, d =>
            {
                Assert.Equal("/opt/ffmpeg.exe", Get<TextBox>(d, "txt_ffpath").Text);
                Assert.True(Get<RadioButton>(d, "rad_change").Checked);
                Assert.True(Get<RadioButton>(d, "rad_api").Checked);
                // Index 2 shows this label in the default language.
                Assert.Equal("縦並べ描画", Get<ComboBox>(d, "cb_draw").Text);
                Get<TextBox>(d, "txt_ffpath").Text = "";
                Get<CheckBox>(d, "check_tray").Checked = false;
                Get<RadioButton>(d, "rad_open").Checked = true;
                Get<RadioButton>(d, "rad_act").Checked = true;
            }, "btn_cancel");
            // The same values must come back, because Cancel wrote nothing.
            cSystemData.Load_System();
            data = cSystemData.GetData_System();
            Assert.Equal(new object[] { "/opt/ffmpeg.exe", true, (int)form_main.TrayClickType.change, 1 },
                new object[] { data.Path_ffmpeg, data.isTaskTray, data.TrayClickType, data.FuncType });
            form.Close();
        }

        [Fact]
        public void MinutesKeepDigitsOnlyUpTo1440AndSetTheChangeTimer()
        {
            var form = App.Start();
            Configure(form, d =>
            {
                var minutes = Get<TextBox>(d, "txt_timer");
                // Non-digits are dropped ("1x2" gives "12"), text with no digits becomes "0", and
                // values are capped at 1440, which is 24×60 minutes.
                minutes.Text = "1x2";
                Assert.Equal("12", minutes.Text);
                minutes.Text = "abc";
                Assert.Equal("0", minutes.Text);
                minutes.Text = "99999";
                Assert.Equal("1440", minutes.Text);
                minutes.Text = "3";
            });
            var timer = App.Get<Timer>(form, "ChangeTimer");
            Assert.True(timer.Enabled);
            // 3 minutes is 3×60×1000 = 180000 ms.
            Assert.Equal(3 * 60 * 1000, timer.Interval);

            Configure(form, d => Get<TextBox>(d, "txt_timer").Text = "0");
            // 0 minutes leaves no change timer at all.
            Assert.Null(App.Get<Timer>(form, "ChangeTimer"));
            form.Close();
        }

        [Fact]
        public void BrowsingTakesOnlyAFileNamedFfmpegExe()
        {
            // Two empty files in a new temporary folder; only their names matter to the dialog.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (var name in new[] { "ffmpeg.exe", "other.exe" })
                File.WriteAllText(Path.Combine(dir, name), "");
            var form = App.Start();
            foreach (var name in new[] { "ffmpeg.exe", "other.exe" })
            {
                Configure(form, d =>
                {
                    // Browse arms its own timer before btn_openff's click opens the file dialog.
                    Browse(Path.Combine(dir, name));
                    App.Click(d, "btn_openff");
                    // The box takes the path for ffmpeg.exe but stays empty for other.exe.
                    Assert.Equal(name == "ffmpeg.exe" ? Path.Combine(dir, name) : "", Get<TextBox>(d, "txt_ffpath").Text);
                });
            }
            // The last OK, after other.exe was refused, leaves the saved path empty.
            Assert.Equal("", cSystemData.GetData_System().Path_ffmpeg);
            form.Close();
        }

        // answers the next file dialog with the path, typed into its file name box
        static void Browse(string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The file dialog is itself an open form, taken as the last visible one that is
                // neither the settings dialog nor the main window.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is FormConfig) && !(f is form_main));
                if (dialog == null) return;
                timer.Stop();
                // The file name box is the first editable drop-down combo. The Open button is
                // matched with its "&" mnemonic removed.
                var name = Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                timer.Dispose();
            };
            timer.Start();
        }

        /// <summary>
        /// Walks every descendant depth first, each control before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        [Fact]
        public void NewLanguageRelabelsTheOpenMainWindow()
        {
            var form = App.Start();
            Configure(form, d => Get<ComboBox>(d, "cb_lang").SelectedItem = "english");
            // The main window may be relabelled only after OK returns, so this polls for up to 5
            // s.
            Child.Pump(() => App.Get<Button>(form, "btn_change").Text == "change!", 5);
            Assert.Equal("change!", App.Get<Button>(form, "btn_change").Text);
            Assert.Equal("preset", App.Get<GroupBox>(form, "gb_preset").Text);
            form.Close();
        }

        [Fact]
        public void StartupCheckedWritesTheShortcutAndUncheckedRemovesIt()
        {
            // The startup folder plus asRandomWall.lnk. The shortcut is read as Name=value lines.
            string lnk = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\asRandomWall.lnk";
            var form = App.Start();
            Configure(form, d => Get<CheckBox>(d, "check_startup").Checked = true);
            var shortcut = File.ReadAllLines(lnk);
            Assert.Contains("TargetPath=" + Application.ExecutablePath, shortcut);
            Assert.Contains("WorkingDirectory=" + Application.StartupPath, shortcut);
            Assert.Contains("IconLocation=" + Application.ExecutablePath + ",0", shortcut);
            // WindowStyle 1 opens the program in a normal window.
            Assert.Contains("WindowStyle=1", shortcut);

            Configure(form, d => Get<CheckBox>(d, "check_startup").Checked = false);
            Assert.False(File.Exists(lnk));
            form.Close();
        }
    }
}
