/*
 * Declares the COM interop surface for the shell's desktop wallpaper object: the IActiveDesktop
 * interface with its option structs and flag enums, and a helper that creates the object by class
 * ID. Callers obtain an instance from shlobj.GetActiveDesktop, call the interface methods, and
 * read each method's int return as an HRESULT. Setter calls such as SetWallpaper or
 * SetWallpaperOptions are followed by ApplyChanges with AD_Apply flags before the change takes
 * effect.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Windows.Native
{
    #region iactivedesktop.cs

    /// <summary>
    /// No member sets a value, so they run 0 through 5 in declaration order; this order is what
    /// reaches native code through WALLPAPEROPT.dwStyle.
    /// </summary>
    public enum WallPaperStyle
    {
        WPSTYLE_CENTER,
        WPSTYLE_TILE,
        WPSTYLE_STRETCH,
        WPSTYLE_LR,
        WPSTYLE_UD,
        WPSTYLE_MAX
    }

    /// <summary>
    /// Sequential layout keeps the fields in declared order so the struct matches the native layout
    /// when passed by ref.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WALLPAPEROPT
    {
        /// <summary>
        /// Both fields are 4-byte ints (the enum's underlying type is int), so this comes to 8;
        /// callers put it in dwSize before GetWallpaperOptions or SetWallpaperOptions.
        /// </summary>
        public static readonly int SizeOf = Marshal.SizeOf(typeof(WALLPAPEROPT));
        public int dwSize;
        public WallPaperStyle dwStyle;
    }

    /// <summary>
    /// The Guid is the interface ID that the runtime queries for when the created COM object is
    /// cast to this type; the method order must match the native vtable.
    /// </summary>
    [ComImport]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("f490eb00-1240-11d1-9888-006097deacf9")]
    public interface IActiveDesktop
    {
        /// <summary>
        /// PreserveSig makes each method return the raw HRESULT instead of throwing, so callers
        /// must check for negative values themselves.
        /// </summary>
        [PreserveSig]
        int ApplyChanges(AD_Apply dwFlags);
        /// <summary>
        /// cchWallpaper is the StringBuilder capacity in characters, and the native side writes at
        /// most that many, terminator included.
        /// </summary>
        [PreserveSig]
        int GetWallpaper(
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwszWallpaper,
            int cchWallpaper, int dwReserved);
        [PreserveSig]
        int SetWallpaper(
            [MarshalAs(UnmanagedType.LPWStr)] String pwszWallpaper, int dwReserved);
        [PreserveSig]
        int GetWallpaperOptions(ref WALLPAPEROPT pwpo, int dwReserved);
        [PreserveSig]
        int SetWallpaperOptions(ref WALLPAPEROPT pwpo, int dwReserved);
        [PreserveSig]
        int GetPattern(
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwszPattern,
            int cchPattern, int dwReserved);
        [PreserveSig]
        int SetPattern(
            [MarshalAs(UnmanagedType.LPWStr)] String pwszPattern, int dwReserved);
        [PreserveSig]
        int GetDesktopItemOptions(ref COMPONENTSOPT pco, int dwReserved);
        [PreserveSig]
        int SetDesktopItemOptions(ref COMPONENTSOPT pco, int dwReserved);
        [PreserveSig]
        int AddDesktopItem(ref COMPONENT pcomp, int dwReserved);
        [PreserveSig]
        int AddDesktopItemWithUI(IntPtr hwnd, ref COMPONENT pcomp, DtiAddUI dwFlags);
        [PreserveSig]
        int ModifyDesktopItem(ref COMPONENT pcomp, ComponentModify dwFlags);
        [PreserveSig]
        int RemoveDesktopItem(ref COMPONENT pcomp, int dwReserved);
        [PreserveSig]
        int GetDesktopItemCount(out int lpiCount, int dwReserved);
        [PreserveSig]
        int GetDesktopItem(int nComponent, ref COMPONENT pcomp, int dwReserved);
        [PreserveSig]
        int GetDesktopItemByID(IntPtr dwID, ref COMPONENT pcomp, int dwReserved);
        [PreserveSig]
        int GenerateDesktopItemHtml(
            [MarshalAs(UnmanagedType.LPWStr)] String pwszFileName,
            ref COMPONENT pcomp, int dwReserved);
        [PreserveSig]
        int AddUrl(
            IntPtr hwnd,
            [MarshalAs(UnmanagedType.LPWStr)] String pszSource,
            ref COMPONENT pcomp, AddURL dwFlags);
        [PreserveSig]
        int GetDesktopItemBySource(
            [MarshalAs(UnmanagedType.LPWStr)] String pwszSource,
            ref COMPONENT pcomp, int dwReserved);
    }
    #endregion
    #region COMPONENT.cs

    public struct COMPONENTSOPT
    {
    }

    public struct COMPONENT
    {
    }

    public enum ComponentModify
    {
    }

    public enum CompType
    {
        HTMLDOC,
        PICTURE,
        WEBSITE,
        CONTROL,
        CFHTML
    }

    [Flags]
    public enum CompItemState
    {
        NORMAL = 1,
        FULLSCREEN = 2,
        SPLIT = 4,
        /// <summary>
        /// 1 | 2 | 4 = 7, covering NORMAL, FULLSCREEN and SPLIT.
        /// </summary>
        VALIDSIZESTATEBITS = 7,
        /// <summary>
        /// 0xC0000007 is above int.MaxValue, so unchecked lets it wrap into a negative int and keep
        /// the bit pattern.
        /// </summary>
        VALIDSTATEBITS = unchecked((int)0xC0000007),
    }
    #endregion
    #region api.cs

    #region enums
    /// <summary>
    /// Flags: callers combine bits with | when calling ApplyChanges.
    /// </summary>
    [Flags]
    public enum AD_Apply
    {
        SAVE = 0x00000001,
        HTMLGEN = 0x00000002,
        REFRESH = 0x00000004,
        /// <summary>
        /// 1 | 2 | 4 = 7, the save, regenerate and refresh bits together.
        /// </summary>
        ALL = SAVE | HTMLGEN | REFRESH,
        FORCE = 0x00000008,
        BUFFERED_REFRESH = 0x00000010,
        DYNAMICREFRESH = 0x00000020
    }

    public enum DtiAddUI
    {
        DEFAULT = 0x00000000,
        DISPSUBWIZARD = 0x00000001,
        POSITIONITEM = 0x00000002
    }

    [Flags]
    public enum AddURL
    {
        SILENT = 0x0001
    }
    #endregion

    public class shlobj
    {
        public static readonly Guid CLSID_ActiveDesktop = new Guid("75048700-EF1F-11D0-9888-006097DEACF9");

        /// <summary>
        /// Resolves the COM class from its CLSID, then instantiates it; the cast triggers a
        /// QueryInterface for IActiveDesktop and throws InvalidCastException if that fails.
        /// </summary>
        public static IActiveDesktop GetActiveDesktop()
        {
            Type typeActiveDesktop = Type.GetTypeFromCLSID(CLSID_ActiveDesktop);
            return (IActiveDesktop)Activator.CreateInstance(typeActiveDesktop);
        }
    }
    #endregion
}
