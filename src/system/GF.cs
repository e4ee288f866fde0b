/*
 * Keeps program-wide values in one static class: the main window's handle and the list of file
 * extensions the program accepts, each marked as video or picture. GetExtType looks up the
 * extension of a path in that list and returns its kind, or None when the extension is not listed.
 */
using System;
using System.IO;

namespace asRandomWall_forMp4
{
    // グローバル
    public static class GF
    {
        // メインウィンドウのハンドル
        public static IntPtr MainHandle;

        /// <summary>
        /// None is what GetExtType returns for a path that nothing in aWhiteExt matches.
        /// </summary>
        public enum ExtType
        {
            None,
            Video,
            Picture
        }

        public struct EXTDATA
        {
            public string ext;
            public ExtType type;

            public EXTDATA(string _ext, ExtType _type)
            {
                ext = _ext;
                type = _type;
            }
        }

        // 登録できる拡張子(動画はffmpeg、画像はImage.FromFileで読めるもの)
        public static readonly EXTDATA[] aWhiteExt = {
            new EXTDATA(".mp4", ExtType.Video),
            new EXTDATA(".avi", ExtType.Video),
            new EXTDATA(".mov", ExtType.Video),
            new EXTDATA(".wmv", ExtType.Video),
            new EXTDATA(".mkv", ExtType.Video),
            new EXTDATA(".webm", ExtType.Video),
            new EXTDATA(".flv", ExtType.Video),
            new EXTDATA(".mpg", ExtType.Video),
            new EXTDATA(".bmp", ExtType.Picture),
            new EXTDATA(".jpg", ExtType.Picture),
            new EXTDATA(".jpeg", ExtType.Picture),
            new EXTDATA(".png", ExtType.Picture),
            new EXTDATA(".gif", ExtType.Picture),
            new EXTDATA(".tif", ExtType.Picture),
        };

        /// <summary>
        /// The entries are checked in order and the first match wins. Path.GetExtension takes the
        /// text from the last dot, so "a.tar.mp4" gives ".mp4" and a name with no dot gives "",
        /// which matches nothing. The comparison is ordinal and ignores case, so "RED.PNG" gives
        /// ".PNG", which matches ".png" and returns Picture, while "notes.txt" falls through to
        /// None.
        /// </summary>
        public static ExtType GetExtType(string _path)
        {
            foreach (EXTDATA edata in aWhiteExt)
            {
                if (string.Equals(Path.GetExtension(_path), edata.ext, StringComparison.OrdinalIgnoreCase))
                {
                    return edata.type;
                }
            }
            return ExtType.None;
        }
    }
}
