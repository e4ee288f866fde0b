/*
 * Drives form_main inside the test process: the preset list, the file list of the selected preset,
 * their buttons and context menus, and saving on close. Each test acts through clicks, label edits
 * and drops, then checks both the ListViews and cSystemData's PresetData. PresetData entries are
 * dictionaries with "check", "name" and "filedata", and each file entry has "check" and "path".
 * Restarts with fresh: false show what Close or a direct save left on disk.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using asRandomWall_forMp4;
using Xunit;

namespace asRandomWall.Tests
{
    public class MainWindowTests
    {
        static string[] Names(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        [Fact]
        public void StartShowsTheLanguageAndTheSavedPresets()
        {
            var form = App.Start();
            // A fresh start has no saved language, so the labels come from the default language.
            Assert.Equal("チェンジ!", App.Get<Button>(form, "btn_change").Text);
            Assert.Equal("名前変更", App.Get<ContextMenuStrip>(form, "menu_preset").Items[2].Text);
            form.Close();
            // The language and one unchecked preset are saved directly through cSystemData, and
            // the restart below must pick up both.
            cSystemData.GetData_System().Lang = "english";
            cSystemData.Save_System();
            var preset = new Dictionary<string, object> { { "check", false }, { "name", "saved" }, { "filedata", new ArrayList() } };
            cSystemData.GetData_List().PresetData = new ArrayList { preset };
            cSystemData.Save_List();

            form = App.Start(fresh: false);
            var presets = App.Get<ListView>(form, "lv_preset");
            Assert.Equal("asVideoFrameWallpaper", form.Text);
            Assert.Equal("change!", App.Get<Button>(form, "btn_change").Text);
            // Index 16 of the loaded strings is the tray option's text.
            Assert.Equal("stay in the tray when minimised", cLangs.strlist[16]);
            Assert.Equal(new[] { "saved" }, Names(presets));
            Assert.False(presets.Items[0].Checked);
            form.Close();
        }

        [Fact]
        public void PresetsAreMadeRenamedCheckedAndDeleted()
        {
            var form = App.Start();
            var presets = App.Get<ListView>(form, "lv_preset");
            var data = cSystemData.GetData_List().PresetData;
            App.Click(form, "btn_preset_new");
            // Item 0 of the preset menu also makes a preset. Names count up as preset plus four
            // digits.
            App.Get<ContextMenuStrip>(form, "menu_preset").Items[0].PerformClick();
            Assert.Equal(new[] { "preset0001", "preset0002" }, Names(presets));

            presets.Items[0].Selected = true;
            // Renaming to "mine" is kept. An empty name is refused by setting CancelEdit, so the
            // stored name stays "mine".
            App.Raise(presets, "OnAfterLabelEdit", new LabelEditEventArgs(0, "mine"));
            var refused = new LabelEditEventArgs(0, "");
            App.Raise(presets, "OnAfterLabelEdit", refused);
            Assert.True(refused.CancelEdit);
            Assert.Equal("mine", ((Dictionary<string, object>)data[0])["name"]);

            // Unchecking writes through to the data at once, with no save.
            presets.Items[1].Checked = false;
            Assert.False((bool)((Dictionary<string, object>)data[1])["check"]);

            App.Click(form, "btn_preset_delete");
            // Deleting removes the selected first preset from both the list and PresetData.
            Assert.Equal(new[] { "preset0002" }, Names(presets));
            Assert.Equal("preset0002", ((Dictionary<string, object>)data.Cast<object>().Single())["name"]);
            App.Click(form, "btn_preset_new");
            // The new preset gets the first free number, here 0001 again, and is appended after
            // the remaining one.
            Assert.Equal(new[] { "preset0002", "preset0001" }, Names(presets));
            form.Close();
        }

        [Fact]
        public void DroppedFilesAreCheckedAndRemoved()
        {
            var form = App.Start();
            var files = App.Get<ListView>(form, "lv_file");
            App.Click(form, "btn_preset_new");
            App.Get<ListView>(form, "lv_preset").Items[0].Selected = true;
            // notes.txt is dropped because GetExtType gives None for it. C.JPG is kept through the
            // case-insensitive match, and the drop order is kept.
            App.Drop(form, "/p/a.png", "/p/notes.txt", "/p/b.mp4", "/p/C.JPG");
            Assert.Equal(new[] { "a.png", "b.mp4", "C.JPG" }, Names(files));
            Assert.All(files.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));

            var filedata = (ArrayList)((Dictionary<string, object>)cSystemData.GetData_List().PresetData[0])["filedata"];
            // All files start checked, so this button unchecks them here, and menu item 0 checks
            // them all again.
            App.Click(form, "btn_file_check");
            Assert.All(filedata.Cast<Dictionary<string, object>>(), f => Assert.False((bool)f["check"]));
            App.Get<ContextMenuStrip>(form, "menu_file").Items[0].PerformClick();
            Assert.All(filedata.Cast<Dictionary<string, object>>(), f => Assert.True((bool)f["check"]));

            files.Items[0].Selected = true;
            // Removes the selected a.png from both the file list and filedata.
            App.Click(form, "btn_file_delete");
            Assert.Equal(new[] { "b.mp4", "C.JPG" }, Names(files));
            Assert.Equal(new[] { "/p/b.mp4", "/p/C.JPG" }, filedata.Cast<Dictionary<string, object>>().Select(f => (string)f["path"]));
            form.Close();
        }

        [Fact]
        public void CloseSavesAndTheNextStartRestores()
        {
            var form = App.Start();
            App.Click(form, "btn_preset_new");
            App.Click(form, "btn_preset_new");
            var presets = App.Get<ListView>(form, "lv_preset");
            // The second preset is unchecked and selected, so the drop below goes into it.
            presets.Items[1].Checked = false;
            presets.Items[1].Selected = true;
            App.Drop(form, "/p/c.jpg");
            // Window bounds, column width and splitter position are all expected back after the
            // restart.
            form.Bounds = new Rectangle(40, 50, 600, 350);
            App.Get<ListView>(form, "lv_file").Columns[1].Width = 123;
            App.Get<SplitContainer>(form, "splitContainer1").SplitterDistance = 200;
            form.Close();

            form = App.Start(fresh: false);
            presets = App.Get<ListView>(form, "lv_preset");
            Assert.Equal(new[] { "preset0001", "preset0002" }, Names(presets));
            Assert.False(presets.Items[1].Checked);
            // Selecting the preset fills the file list once messages are pumped.
            presets.Items[1].Selected = true;
            Application.DoEvents();
            Assert.Equal(new[] { "c.jpg" }, Names(App.Get<ListView>(form, "lv_file")));
            Assert.Equal(new Rectangle(40, 50, 600, 350), form.Bounds);
            Assert.Equal(123, App.Get<ListView>(form, "lv_file").Columns[1].Width);
            Assert.Equal(200, App.Get<SplitContainer>(form, "splitContainer1").SplitterDistance);
            form.Close();
        }
    }
}
