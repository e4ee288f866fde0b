/*
 * Runs in one of two modes. With no arguments it allows a single instance through a named mutex,
 * loads settings and language strings, and runs the main form. With arguments it only changes the
 * wallpaper once, then messages the window whose handle it was given.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using MyLib;

namespace asRandomWall_forMp4
{
    static class Program
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern long SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                //一個起動に対応するための処理
                try
                {
                    var mutex = new Mutex(false, "asRandomWall");

                    // WaitOne(0) returns immediately; false means another instance holds the
                    // mutex, so this one exits.
                    if (!mutex.WaitOne(0, false))
                    {
                        return;
                    }

                    cSystemData.Load_System();
                    cLangs.Load(cSystemData.GetData_System().Lang);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new form_main());
                    mutex.ReleaseMutex();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    var cl = new cIadChanger();
                    // The arguments are the source, the ffmpeg path, the window handle, the func
                    // type and the draw type; fewer than five throw and are shown.
                    cl.Run(args[0], args[1], int.Parse(args[3]), int.Parse(args[4]));
                    // The message is sent after Run returns, even when Run stopped early.
                    SendMessage((System.IntPtr)int.Parse(args[2]), 0x8000, 1, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
