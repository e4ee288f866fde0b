/*
 * Starts the program's main window inside the test process and works it through reflection. Start
 * clears the three save files unless asked to keep them, resets the in-memory data packages, loads
 * the settings and the language they name, then shows form_main and pumps messages once. Get reads
 * private instance fields by name. Click and Raise press a button or call a protected On method,
 * then pump messages so the handlers finish before the test checks anything. Tests run one at a
 * time because all of them share cSystemData's static packages and the same save files.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using asRandomWall_forMp4;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace asRandomWall.Tests
{
    // Starts form_main as Program.Main does, and reaches its parts as a user would.
    static class App
    {
        public static form_main Start(bool fresh = true)
        {
            // Passing fresh: false keeps the files an earlier form saved, so a test can check what
            // a restart restores.
            if (fresh)
            {
                File.Delete(cSystemData.SavePath_Abs_System);
                File.Delete(cSystemData.SavePath_Abs_Window);
                File.Delete(cSystemData.SavePath_Abs_List);
            }
            // The GetData_ methods return a reference, so assigning to the call replaces the
            // stored package, and nothing set by an earlier test in this process carries over.
            cSystemData.GetData_System() = new cSystemData.DataPackage_System();
            cSystemData.GetData_Window() = new cSystemData.DataPackage_Window();
            cSystemData.GetData_List() = new cSystemData.DataPackage_List();

            cSystemData.Load_System();
            cLangs.Load(cSystemData.GetData_System().Lang);
            var form = new form_main();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            // GetField returns null for an unknown name, which makes this throw
            // NullReferenceException. A field of another type throws InvalidCastException.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        // raises a control's event as Windows Forms does (OnDragDrop, OnAfterLabelEdit, ...)
        public static void Raise(object control, string on, EventArgs e)
        {
            // The lookup asks for the overload whose one parameter is exactly e's runtime type, so
            // e must be the exact type the On method declares, for example DragEventArgs for
            // OnDragDrop.
            control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        public static void Drop(form_main form, params string[] files)
        {
            var data = new DataObject(DataFormats.FileDrop, files);
            // The drop has zero key state and coordinates, and allows and effects every drop
            // effect.
            Raise(Get<ListView>(form, "lv_file"), "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }
    }
}
