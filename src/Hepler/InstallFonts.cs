/*
 * Copies a font file into the Windows fonts folder and registers it: AddFontResource makes it
 * available in the current session, and WriteProfileString adds an entry to the fonts section.
 * Only a process running as administrator installs anything.
 */
using System;
using System.Security.Principal;
using System.IO;
using System.Runtime.InteropServices;

namespace NorviTra.Hepler
{
    public class InstallFonts
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int WriteProfileString(string lpszSection, string lpszKeyName, string lpszString);
        [DllImport("gdi32", EntryPoint = "AddFontResource")]
        public static extern int AddFontResource(string lpFileName);

        /// <summary>
        /// Returns false when the user is not an administrator or a file with the same name is
        /// already in the fonts folder. It returns true after installing, and also when an
        /// exception was caught, because the catch falls through to return true.
        /// </summary>
        public static bool InstallFont(string fontFilePath)
        {
            try
            {
                //确认用户组 防止没有权限死循环
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                   return false;//没有管理权限
                }
                // The target is %WINDIR%\fonts plus the source file name only.
                string fontPath =  Path.Combine(Environment.GetEnvironmentVariable("WINDIR"), "fonts", Path.GetFileName(fontFilePath));
                if (File.Exists(fontPath)==false)
                {
                    File.Copy(fontFilePath, fontPath);
                    AddFontResource(fontPath); //添加字体资源
                    // The entry name is the file name without its extension plus "(TrueType)", so
                    // "abc.ttf" gives "abc(TrueType)". The return codes of both native calls are
                    // ignored.
                    WriteProfileString("fonts", Path.GetFileNameWithoutExtension(fontFilePath) + "(TrueType)",  Path.GetFileName(fontFilePath)); 
                }else { return false; }
            }catch (Exception){  }
            return true;
        } 
    }
}
