using System;
using System.Reflection;

namespace asRandomWall_forMp4
{
    public static class AsmInfo
    {
        private static Assembly Asm = Assembly.GetExecutingAssembly();

        public static string GetProductName()
        {
            return ((AssemblyProductAttribute)Attribute.GetCustomAttribute(Asm, typeof(AssemblyProductAttribute))).Product;
        }

        public static string GetVersion()
        {
            AssemblyName asmName = Asm.GetName();
            return asmName.Version.Major.ToString() + "."
                + asmName.Version.Minor.ToString() + "."
                + asmName.Version.Build.ToString();
        }

        public static string GetTitle()
        {
            return ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Asm, typeof(AssemblyTitleAttribute))).Title;
        }

    }
}
