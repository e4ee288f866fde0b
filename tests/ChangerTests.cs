/*
 * Runs the built exe as a process of its own in two ways. Given five quoted arguments, it changes
 * the wallpaper once and reports back to a Receiver window. Given none, it starts the full
 * program, and xdotool drives its change button and tray icon. Results are read from the wallpaper
 * bitmap and the style file in the child's home, and from Mono's registry values file. Colours are
 * compared loosely with Near, since scaling and video encoding can shift them slightly.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using asRandomWall_forMp4;
using Xunit;

namespace asRandomWall.Tests
{
    public class ChangerTests
    {
        /// <summary>
        /// Sums the absolute differences of the three channels and accepts totals under 60. For
        /// example, red (255,0,0) against (240,10,5) gives 15+10+5=30, which is near. Red against
        /// blue gives 255+0+255=510, which is not.
        /// </summary>
        static bool Near(Color a, Color b) => System.Math.Abs(a.R - b.R) + System.Math.Abs(a.G - b.G) + System.Math.Abs(a.B - b.B) < 60;

        /// <summary>
        /// The arguments are the file, the ffmpeg path, the receiver's window handle, the method
        /// and the draw type. The tests pass method 1 in the SystemParametersInfo case and 0 in the
        /// Active Desktop cases.
        /// </summary>
        static void Change(Child child, string file, string ffmpeg, int method, int draw)
        {
            var main = new Receiver();
            var p = child.Start($"\"{file}\" \"{ffmpeg}\" \"{main.Handle}\" \"{method}\" \"{draw}\"");
            // Message boxes are answered for up to 60 s, then the receiver is pumped for up to 5
            // s. Every call, failures included, needs the child to have exited, exactly one
            // message with wParam 1, and no temp.bmp left in the work folder.
            Child.AnswerMessages(p, 60);
            Child.Pump(() => main.WParams.Count > 0, 5);
            Assert.True(p.HasExited);
            Assert.Equal(new[] { 1 }, main.WParams);
            Assert.False(File.Exists(Path.Combine(child.Work, "temp.bmp")));
            main.Dispose();
        }

        [Fact]
        public void PictureWithSystemParametersInfoSetsEachDrawTypesRegistryValues()
        {
            var child = new Child();
            // Picture writes PNG data whatever the name says, so only the upper-case extension
            // differs from red.png.
            var red = child.Picture("RED.PNG", Color.Red);  // an upper-case extension, as cameras write
            // Expected WallpaperStyle for each draw type: Center is "0", LR is "4" and TB is "3".
            // TileWallpaper must be "0" for all three.
            var styles = new Dictionary<form_main.DrawType, string> { { form_main.DrawType.Center, "0" }, { form_main.DrawType.LR, "4" }, { form_main.DrawType.TB, "3" } };
            foreach (var style in styles)
            {
                // Deleting the wallpaper each round makes WallpaperColor read the bitmap this
                // round wrote; a round that wrote none throws.
                File.Delete(child.Wallpaper);
                Change(child, red, "", 1, (int)style.Key);
                Assert.True(Near(Color.Red, child.WallpaperColor()));
                // Maps each value element's name attribute to its text.
                var values = XDocument.Load(child.RegistryValues).Root.Elements("value").ToDictionary(v => (string)v.Attribute("name"), v => v.Value);
                Assert.Equal(style.Value, values["WallpaperStyle"]);
                Assert.Equal("0", values["TileWallpaper"]);
            }
        }

        [Fact]
        public void VideoWithActiveDesktopSetsOneOfItsFramesAndTheStyle()
        {
            var child = new Child();
            Change(child, child.Video("blue"), "/usr/bin/ffmpeg", 0, (int)form_main.DrawType.TB);
            Assert.True(Near(Color.Blue, child.WallpaperColor()));
            // With Active Desktop, the TB draw type shows up as style "4", while the registry case
            // above expects WallpaperStyle "3" for TB.
            Assert.Equal("4", File.ReadAllText(child.Style));
        }

        /// <summary>
        /// The five cases are a missing picture, an empty ffmpeg path, an ffmpeg path that does not
        /// exist, a file ffmpeg cannot read, and a stream with no length. Each must still send its
        /// one message and leave no wallpaper.
        /// </summary>
        [Theory]
        [InlineData("missing.png", "/usr/bin/ffmpeg")]
        [InlineData("clip.mp4", "")]
        [InlineData("clip.mp4", "/nowhere/ffmpeg")]
        [InlineData("broken.mp4", "/usr/bin/ffmpeg")]  // ffmpeg gives no duration
        [InlineData("live.mkv", "/usr/bin/ffmpeg")]    // Duration: N/A
        public void NoWallpaperButTheMainWindowIsStillTold(string file, string ffmpeg)
        {
            var child = new Child();
            // The clip is made in every case, because live.mkv is copied from it with the Matroska
            // muxer's live option.
            var clip = child.Video("blue");
            File.WriteAllText(Path.Combine(child.Work, "broken.mp4"), "not a video");
            System.Diagnostics.Process.Start("ffmpeg", $"-v error -i \"{clip}\" -c copy -live 1 \"{Path.Combine(child.Work, "live.mkv")}\"").WaitForExit();
            Change(child, Path.Combine(child.Work, file), ffmpeg, 0, 0);
            Assert.False(File.Exists(child.Wallpaper));
        }

        // one checked red picture among an unchecked blue one, and a green one in an unchecked preset
        static void SavePresets(Child child)
        {
            // Each entry is a dictionary with "check" and "path", and each preset has "check",
            // "name" and "filedata", in the shape the list package holds.
            var files = new ArrayList
            {
                new Dictionary<string, object> { { "check", false }, { "path", child.Picture("blue.png", Color.Blue) } },
                new Dictionary<string, object> { { "check", true }, { "path", child.Picture("red.png", Color.Red) } },
            };
            var off = new ArrayList { new Dictionary<string, object> { { "check", true }, { "path", child.Picture("green.png", Color.Lime) } } };
            var list = new cSystemData.DataPackage_List();
            list.PresetData.Add(new Dictionary<string, object> { { "check", false }, { "name", "off" }, { "filedata", off } });
            list.PresetData.Add(new Dictionary<string, object> { { "check", true }, { "name", "on" }, { "filedata", files } });
            // Written as the list save file, so the child loads these presets when it starts.
            child.Save("list", list);
        }

        [Fact]
        public void ChangeButtonSetsTheOneCheckedFileAndComesBackWhenTheChangerEnds()
        {
            var child = new Child();
            SavePresets(child);
            var p = child.Start();
            try
            {
                for (int round = 0; round < 2; round++)
                {
                    File.Delete(child.Wallpaper);
                    // Clicks at (30,20) inside the visible main window on every poll until a
                    // wallpaper appears. The second round shows that the button works again once
                    // the first change has finished.
                    Child.Pump(() => { if (File.Exists(child.Wallpaper)) return true; Child.Xdotool("search --onlyvisible --name ^asVideoFrameWallpaper$ mousemove --window %1 30 20 click 1"); return false; }, 20);
                    // Only red.png is checked in a checked preset, so blue (unchecked) and green
                    // (unchecked preset) must never be picked.
                    Assert.True(Near(Color.Red, child.WallpaperColor()));
                    Assert.Equal("3", File.ReadAllText(child.Style));  // the default draw type, LR
                }
            }
            finally
            {
                // Killing in finally keeps the window from outliving a failed assertion.
                p.Kill();
                p.WaitForExit();
            }
        }

        [Fact]
        public void ChangesAtStartStartsMinimisedToTheTrayAndTheTrayClickChanges()
        {
            var child = new Child();
            SavePresets(child);
            // Sets change at start, start minimised, tray icon, and a tray click that changes the
            // wallpaper.
            child.Save("system", new cSystemData.DataPackage_System { isBootChange = true, isMiniBoot = true, isTaskTray = true, TrayClickType = (int)form_main.TrayClickType.change });
            var p = child.Start();
            try
            {
                // No click happens before this, so the first wallpaper must come from the
                // change-at-start setting.
                Child.Pump(() => File.Exists(child.Wallpaper), 20);
                Assert.True(Near(Color.Red, child.WallpaperColor()));

                // minimised into the tray: its icon is there to click
                File.Delete(child.Wallpaper);
                // Clicks (12,12) of the panel window, where the tray icon sits, on every poll
                // until a new wallpaper appears.
                Child.Pump(() => { if (File.Exists(child.Wallpaper)) return true; Child.Xdotool("search --name ^panel$ mousemove --window %1 12 12 click 1"); return false; }, 20);
                Assert.True(Near(Color.Red, child.WallpaperColor()));
            }
            finally
            {
                p.Kill();
                p.WaitForExit();
            }
        }
    
        [Fact]
        public void MinimisingWithTheTrayOptionHidesTheWindowAndTheTrayClickOpensIt()
        {
            var child = new Child();
            // Here a tray click must open the window instead of changing the wallpaper.
            child.Save("system", new cSystemData.DataPackage_System { isTaskTray = true, TrayClickType = (int)form_main.TrayClickType.form });
            var p = child.Start();
            try
            {
                const string visible = "search --onlyvisible --name ^asVideoFrameWallpaper$";
                // Waits until the window is shown first, so the minimise command finds a window to
                // act on.
                Child.Pump(() => Child.Xdotool(visible) != "", 20);
                Child.Xdotool(visible + " windowminimize");  // the window manager's minimise button
                // With the tray option, the minimised window must drop out of the visible search
                // within 10 s.
                Child.Pump(() => Child.Xdotool(visible) == "", 10);
                Assert.Equal("", Child.Xdotool(visible));

                // Clicks the tray icon on each poll until the window is visible again.
                Child.Pump(() => { Child.Xdotool("search --name ^panel$ mousemove --window %1 12 12 click 1"); return Child.Xdotool(visible) != ""; }, 10);
                Assert.NotEqual("", Child.Xdotool(visible));
            }
            finally
            {
                p.Kill();
                p.WaitForExit();
            }
        }
    }
}
