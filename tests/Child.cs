/*
 * Gives each test a fresh temporary work folder, holding a copy of the lang files and a home
 * folder with Mono's registry path already made, and starts the exe there. The helpers write input
 * files (a one-colour PNG, a 20-second ffmpeg colour clip) and save files, read the wallpaper's
 * centre pixel, poll with a timeout, and drive windows through xdotool. Receiver is a form in the
 * test process whose handle is passed to the child, so its WM_APP reply can be counted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;

namespace asRandomWall.Tests
{
    // The program run as its users run it: the exe in a process of its own, with its own working
    // folder and home (Mono's registry, the stand-in desktop), on the tests' X display.
    class Child
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// "N" formats the Guid as 32 hex digits, so each Child gets its own folder.
        /// </summary>
        public readonly string Work = Path.Combine(Path.GetTempPath(), "asRandomWall-" + Guid.NewGuid().ToString("N"));
        public string Home => Path.Combine(Work, "home");
        public string Wallpaper => Path.Combine(Home, ".standin-desktop", "wallpaper.bmp");
        public string Style => Path.Combine(Home, ".standin-desktop", "style");
        public string RegistryValues => Path.Combine(Home, ".mono", "registry", "CurrentUser", "control panel", "desktop", "values.xml");

        public Child()
        {
            // One call creates home and every folder down to the registry values folder.
            Directory.CreateDirectory(Path.GetDirectoryName(RegistryValues));
            Directory.CreateDirectory(Path.Combine(Work, "lang"));
            foreach (var f in Directory.GetFiles(Path.Combine(Bin, "lang")))
                File.Copy(f, Path.Combine(Work, "lang", Path.GetFileName(f)));
        }

        public Process Start(string args = "")
        {
            var info = new ProcessStartInfo(Path.Combine(Bin, "asRandomWall_forMp4.exe"), args);
            info.UseShellExecute = false;
            info.WorkingDirectory = Work;
            info.EnvironmentVariables["HOME"] = Home;
            // Lets the child find native libraries that sit beside the exe.
            info.EnvironmentVariables["LD_LIBRARY_PATH"] = Bin;
            return Process.Start(info);
        }

        // what cSystemData saves, written where the child reads it
        public void Save(string name, object data)
        {
            // Callers pass "system" or "list" with the matching cSystemData package.
            using (var fs = File.Create(Path.Combine(Work, "data\\" + name + ".ast06df")))
                new BinaryFormatter().Serialize(fs, data);
        }

        public string Picture(string name, Color color)
        {
            string path = Path.Combine(Work, name);
            // A 32x24 bitmap cleared to one colour, so any pixel of the wallpaper made from it has
            // that colour.
            using (var bmp = new Bitmap(32, 24))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        public string Video(string color)
        {
            string path = Path.Combine(Work, "clip.mp4");
            // Makes a 64x48 clip, 20 s long, in yuv420p. -y overwrites, so every call writes and
            // returns the same clip.mp4.
            Process.Start("ffmpeg", $"-v error -y -f lavfi -i color=c={color}:s=64x48:d=20 -pix_fmt yuv420p \"{path}\"").WaitForExit();
            return path;
        }

        public Color WallpaperColor()
        {
            // Samples the centre, for example (16,12) of a 32x24 image. Disposing the bitmap
            // releases the file so the test can delete it.
            using (var bmp = new Bitmap(Wallpaper))
                return bmp.GetPixel(bmp.Width / 2, bmp.Height / 2);
        }

        public static void Pump(Func<bool> until, int seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // The condition is checked before each 50 ms wait. A timeout returns quietly, so
            // callers assert afterwards.
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        public static string Xdotool(string args)
        {
            // Returns the window ids xdotool prints, one per line, or "" when a search finds none.
            // Stderr is kept out of the test output.
            var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>
        /// Top-level visible windows only; the pattern ^ matches every name.
        /// </summary>
        static string[] TopWindows() => Xdotool("search --onlyvisible --maxdepth 1 --name ^").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        // answers OK to each message box the process shows, until it ends
        public static void AnswerMessages(Process p, int seconds)
        {
            // Windows open before the process was watched are left alone. Any new top-level window
            // gets Return.
            var before = new HashSet<string>(TopWindows());
            var end = DateTime.Now.AddSeconds(seconds);
            // Each turn waits up to 300 ms for the exit, and the loop ends on exit or after the
            // given seconds.
            while (!p.WaitForExit(300) && DateTime.Now < end)
            {
                foreach (var w in TopWindows().Where(w => !before.Contains(w)))
                    Xdotool($"windowfocus {w} key Return");
                Application.DoEvents();
            }
        }
    }

    // a window that records the WM_APP messages sent to it
    class Receiver : Form
    {
        public readonly List<int> WParams = new List<int>();

        protected override void WndProc(ref Message m)
        {
            // Only WM_APP itself (0x8000) is recorded, not WM_APP plus an offset. Passing every
            // message to the base keeps the form working.
            if (m.Msg == 0x8000)
                WParams.Add((int)m.WParam);
            base.WndProc(ref m);
        }
    }
}
