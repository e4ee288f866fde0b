// Stand-in for the Windows Script Host Object Model interop (IWshRuntimeLibrary) that
// Windows' type library import gives: only the members SetStartupShortcut calls.
// The COM objects behind them are in ole32.c beside this file.
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    [ComImport, Guid("41904400-BE18-11D3-A28B-00104BD35090"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWshShell3
    {
        [DispId(1002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateShortcut([MarshalAs(UnmanagedType.BStr)] string PathLink);
    }

    [ComImport, Guid("41904400-BE18-11D3-A28B-00104BD35090"), CoClass(typeof(WshShellClass))]
    public interface WshShell : IWshShell3
    {
    }

    [ComImport, Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"), ClassInterface(ClassInterfaceType.None)]
    public class WshShellClass
    {
    }

    [ComImport, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWshShortcut
    {
        string TargetPath { [DispId(1005)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        string Arguments { [DispId(1000)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        string WorkingDirectory { [DispId(1008)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        int WindowStyle { [DispId(1006)] set; }
        string Description { [DispId(1001)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        string IconLocation { [DispId(1003)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2001)]
        void Save();
    }
}
