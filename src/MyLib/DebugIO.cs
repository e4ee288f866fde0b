/*
 * Sends strings to the debug listeners through one shared instance, whose indent affects later
 * output.
 */
using System.Diagnostics;

namespace MyLib
{
    // デバッグ出力
    public class DebugIO
    {
        public static readonly DebugIO dio = new DebugIO();

        public void Out(string _str)
        {
            // Debug.WriteLine is conditional, so this emits nothing unless DEBUG is defined.
            Debug.WriteLine(_str);
        }

        public void Indent()
        {
            // Raises the indent level for every following debug line, not just this instance's.
            Debug.Indent();
        }
    }
}
