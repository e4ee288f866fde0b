/*
 * Sets the desktop wallpaper from a picture or video file. Run checks that the source exists, has
 * cBmpMaker write temp.bmp, applies it and then deletes it. ChangeWall takes one of two routes:
 * functype 0 uses the Active Desktop COM interface, and any other value writes registry style
 * values and then calls SystemParametersInfo. The draw type picks the style, and unknown values
 * leave it unset.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Runtime.InteropServices;
using Windows.Native;
using System.Windows.Forms;

using MyLib;

namespace asRandomWall_forMp4
{
    class cIadChanger
    {
        #region DLLImport
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, IntPtr ZeroOnly);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessageTimeout(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam, uint fuFlags, uint uTimeout, out IntPtr result);

        //Import SystemParametersInfo
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);
        #endregion

        /// <summary>
        /// This is the same name cBmpMaker writes. The path below is replaced by whatever MakeBmp
        /// returns.
        /// </summary>
        private const string TempWall_FileName = "temp.bmp";

        //それぞれ、イメージとwallpaperのパス
        private string TempWall_Abs = Path.GetFullPath(TempWall_FileName);

        public cIadChanger()
        {
        }

        public void Run(string _srcpath, string _ffpath, int _functype, int _drawtype)
        {
            // A missing source is reported and the method returns without creating a temp file.
            if (!File.Exists(_srcpath))
            {
                MessageBox.Show("there is no specified file\r\n" + _srcpath);

                return;
            }

            cBmpMaker bm = new cBmpMaker();

            // An empty result means MakeBmp has already shown its own message, so Run returns
            // silently.
            TempWall_Abs = bm.MakeBmp(_srcpath, _ffpath);

            if (TempWall_Abs == "")
            {
                return;
            }

            // The temp file is deleted only after ChangeWall returns, so the wallpaper call still
            // has it to read.
            ChangeWall(TempWall_Abs, _functype, _drawtype);

            //tempファイルを消す
            File.Delete(TempWall_Abs);
        }

        /// <summary>
        /// tempファイルの存在しているパスを渡して、desktopのイメージを差し替える
        /// </summary>
        /// <param name="_changepath"></param>
        private void ChangeWall(string _changepath, int _functype, int _drawtype)
        {
            //https://forums.codeguru.com/showthread.php?345489-How-to-set-wallpaper-programmatically

            if (_functype == 0)	//Active Desktopを利用した場合
            {
                //See following link for more information about COM functions:
                //http://www.codeproject.com/csharp/msghook.asp
                IntPtr im = IntPtr.Zero;
                // The reply goes to im and is not used. The 500 ms timeout bounds the wait if the
                // Progman window does not answer.
                SendMessageTimeout(FindWindow("Progman", IntPtr.Zero),
                    0x052C,
                    IntPtr.Zero,
                    IntPtr.Zero,
                    0,
                    500,
                    out im);

                IActiveDesktop _IAD = shlobj.GetActiveDesktop();
                WALLPAPEROPT _WPO = new WALLPAPEROPT();
                // dwSize is set to the struct's size before the options are passed to
                // SetWallpaperOptions.
                _WPO.dwSize = WALLPAPEROPT.SizeOf;
                switch (_drawtype)
                {
                    case (int)form_main.DrawType.Center:
                        //画面中央描画
                        _WPO.dwStyle = WallPaperStyle.WPSTYLE_CENTER;
                        break;
                    case (int)form_main.DrawType.LR:
                        //横並べ描画
                        _WPO.dwStyle = WallPaperStyle.WPSTYLE_LR;
                        break;
                    case (int)form_main.DrawType.TB:
                        //縦並べ描画
                        _WPO.dwStyle = WallPaperStyle.WPSTYLE_UD;
                        break;
                    // For other draw types, dwStyle keeps the value the new struct started with.
                    default:

                        break;
                }

                // Options are set, then the wallpaper path, and ApplyChanges commits both in one
                // step.
                _IAD.SetWallpaperOptions(ref _WPO, 0);

                _IAD.SetWallpaper(_changepath, 0);

                //壁紙をセットする
                _IAD.ApplyChanges(AD_Apply.SAVE | AD_Apply.HTMLGEN | AD_Apply.REFRESH | AD_Apply.FORCE | AD_Apply.BUFFERED_REFRESH);
            }
            else               //SystemParametersInfo関数を利用した場合
            {
                //レジストリを開いて、win.ini相当の所を書き換える
                RegistryKey _rk = Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop", true);

                // The style values are written before the call below, so they are already in the
                // registry when the wallpaper is applied.
                switch (_drawtype)
                {
                    case (int)form_main.DrawType.Center:
                        //画面中央描画
                        _rk.SetValue("WallpaperStyle", "0");
                        _rk.SetValue("TileWallpaper", "0");
                        break;
                    case (int)form_main.DrawType.LR:
                        //横並べ描画
                        _rk.SetValue("WallpaperStyle", "4");
                        _rk.SetValue("TileWallpaper", "0");

                        break;
                    case (int)form_main.DrawType.TB:
                        //縦並べ描画
                        _rk.SetValue("WallpaperStyle", "3");
                        _rk.SetValue("TileWallpaper", "0");
                        break;
                    default:

                        break;
                }

                int SPI_SETDESKWALLPAPER = 20;
                int SPIF_UPDATEINIFILE = 0x01;
                // The two flags combine to 0x03: save the setting to the user profile and
                // broadcast the change.
                int SPIF_SENDWININICHANGE = 0x02;

                //壁紙をセットする
                SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, _changepath, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
            }
		}
	}
}
