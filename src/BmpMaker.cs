/*
 * Turns a source file into a BMP named temp.bmp in the current working directory and returns its
 * absolute path, or an empty string when it fails. A picture is re-encoded directly. A video takes
 * two ffmpeg runs. The first run reads the clip's duration from the text ffmpeg writes to its
 * error stream. The second run extracts one frame at a random offset within that duration.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using MyLib;

namespace asRandomWall_forMp4
{
    class cBmpMaker
    {
        public cBmpMaker()
        {
        }

        public string MakeBmp(string _srcpath, string _ffpath)
        {
            string _abs = Path.GetFullPath("temp.bmp");

            var ext = GF.GetExtType(_srcpath);
            switch (ext)
            {
                case GF.ExtType.Video:
                    // ffmpegファイルが指定されていなかったら抜ける
                    if (_ffpath == "")
                    {
                        MessageBox.Show("ffmpeg is not set");

                        // The empty string is the failure signal; cIadChanger.Run checks for it
                        // and stops before changing the wallpaper.
                        return "";
                    }

                    // ffmpegファイルが存在しなかったら抜ける
                    if (!File.Exists(_ffpath))
                    {
                        MessageBox.Show("ffmpeg does not exist");

                        return "";
                    }

                    //ffmpegの呼び出しシーケンス
                    //********************動画時間を取得 ****************************
                    string command = string.Format("-i \"{0}\"", _srcpath);
                    ProcessStartInfo pro1 = new ProcessStartInfo(_ffpath, command);
                    pro1.UseShellExecute = false;
                    //標準エラー出力をリダイレクト
                    pro1.RedirectStandardError = true;
                    //ウィンドウを表示しないようにする
                    pro1.CreateNoWindow = true;

                    //コマンドプロンプトを起動
                    string errMsg = string.Empty;

                    // The error stream is read to the end before WaitForExit, so ffmpeg cannot
                    // stall on a full pipe while this thread waits for it to exit.
                    using (Process p1 = Process.Start(pro1))
                    {
                        //標準エラー出力を取得
                        errMsg = p1.StandardError.ReadToEnd();

                        //ffmpegが終了するまで待つ
                        p1.WaitForExit();

                        //終了
                        p1.Close();
                    }

                    //動画時間を取得
                    int a = errMsg.IndexOf("Duration:");
                    // The search for '.' starts at "Duration:", so it finds the fractional-seconds
                    // separator. For example, "Duration: 00:01:30.52" cuts to "00:01:30". If
                    // "Duration:" is absent, both indexes are -1, time is empty and TryParse fails
                    // below.
                    int b = a < 0 ? -1 : errMsg.IndexOf(".", a);
                    string time = b < 0 ? "" : errMsg.Substring(a, b - a).Replace("Duration: ", "");
                    DebugIO.dio.Out(time);
                    //動画時間を秒に変更(読めなかったら抜ける)
                    TimeSpan ts;
                    if (!TimeSpan.TryParse(time, out ts))
                    {
                        MessageBox.Show("the video's duration can not be read");

                        return "";
                    }
                    // Continuing the example, "00:01:30" parses to 90 seconds.
                    double sum = ts.TotalSeconds;
                    //ランダムに動画の時間を指定する
                    var rand = new Random();
                    // NextDouble is in [0, 1), so the offset runs from 0 up to but not including
                    // the duration. For example, 90 × 0.25 gives 22.5 seconds.
                    double randsum = sum * rand.NextDouble();

                    //********************************************************************

                    //ffmpeg起動set
                    command = string.Format(CultureInfo.InvariantCulture, "-y -ss {1} -i \"{0}\" -vframes 1 -f image2 \"{2}\"", _srcpath, randsum, _abs);
                    // The command above formats the offset with InvariantCulture, so it always
                    // uses '.' as the decimal point whatever the user's locale. It also uses -y so
                    // an existing temp.bmp is overwritten.
                    ProcessStartInfo pro2 = new ProcessStartInfo(_ffpath, command);
                    pro2.UseShellExecute = false;
                    pro2.CreateNoWindow = true;
                    using (Process p2 = Process.Start(pro2))
                    {
                        //ffmpegが終了するまで待つ
                        p2.WaitForExit();

                        //終了
                        p2.Close();
                    }

                    break;

                case GF.ExtType.Picture:
                    // Picture sources skip ffmpeg and are saved as BMP at the same temp path the
                    // video branch writes to.
                    Bitmap bmp = (Bitmap)Image.FromFile(_srcpath);
                    bmp.Save(_abs, System.Drawing.Imaging.ImageFormat.Bmp);

                    break;
            }

            return _abs;
        }
    }
}
