/*
 * Connects to a label printer through a native SDK and manages related printer settings. The
 * constructor chooses the 64-bit or 32-bit wrapper from the operating system's bitness, creates a
 * printer handle for a fixed model string and opens the USB port. Dispose must be called
 * afterwards to close the port and destroy the handle, through the same branch. SetDriverKey
 * writes two setval commands as one binary value under the printer's driver data key.
 * SettingToString and SettingFromString convert PrinterSettings to and from Base64 with
 * BinaryFormatter, and a binder limits which types can be read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using System.Management;
using System.IO;
using Microsoft.Win32;

namespace NorviTra.Hepler
{
    public class DriverOs
    {
        zpl_dll dll;
        zpl_dll86 dll86;
        /// <summary>
        /// This is the operating system's bitness, not the process's, and it decides which native
        /// library all later calls use.
        /// </summary>
        bool is64BitOs = System.Environment.Is64BitOperatingSystem;
        /// <summary>
        /// Only the PortOpen result is left here, because it overwrites the PrinterCreator code.
        /// </summary>
        int print = 0;//打印状态
        public DriverOs()
        {
            if (is64BitOs){
                dll = new zpl_dll();
                print = zpl_dll.PrinterCreator(ref dll.printer, "HM-T300");
                print = zpl_dll.PortOpen(dll.printer, "USB");
            }else{
                dll86 = new zpl_dll86();
                print = zpl_dll86.PrinterCreator(ref dll86.printer, "HM-T300");
                print = zpl_dll86.PortOpen(dll86.printer, "USB");
            }
        }


        //关闭连接
        public void Dispose()
        {
            if (is64BitOs){
                zpl_dll.PortClose(dll.printer);
                zpl_dll.PrinterDestroy(dll.printer);
            }else{
                zpl_dll86.PortClose(dll86.printer);
                zpl_dll86.PrinterDestroy(dll86.printer);
            }
        } 
 
        /// <summary>
        /// 访问注册表写入
        /// </summary>
        /// <param name="name">标签类型</param>
        /// <param name="value">打印份数</param>
        /// <returns>false when the driver key could not be written</returns>
        public bool SetDriverKey(string name=null,string value=null)
        {
            try
            {
                // An unknown name gives null, which is joined into the command as an empty quoted
                // value.
                string template = GetHoles(name);
                // Quotes and line breaks are removed so the value cannot end the quoted argument
                // or the command line early. "3\r\n" becomes "3".
                string pieces = value == null ? null : value.Replace("\"", "").Replace("\r", "").Replace("\n", "");
                // Encoding as ASCII turns any character outside ASCII into '?'.
                byte[] str1 = System.Text.Encoding.ASCII.GetBytes("\u001B\u001C& V1 setval \"template\" \"" + template + "\"\r\n");
                byte[] str2 = System.Text.Encoding.ASCII.GetBytes("\u001B\u001C& V1 setval \"job_pieces\" \"" + pieces + "\"\r\n");
                byte[] result = new byte[str1.Length + str2.Length];
                str1.CopyTo(result, 0);//把str1，从结果的0开始复制，复制str1.Length的长度
                str2.CopyTo(result, str1.Length);
                // When both arguments are null, the value is set to an empty byte array, which
                // clears the stored commands.
                if (name == null && value == null) { result = new byte[0]; }
                RegistryKey regPrinter = Registry.LocalMachine;
                // Needs write access to HKLM and an existing PTT-00AH queue. A missing key makes
                // subKey null; any failure here returns false.
                RegistryKey subKey = regPrinter.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Print\Printers\PTT-00AH\PrinterDriverData", true);
                // A byte array is stored as a binary registry value.
                subKey.SetValue("LANRETIASetting", result); 
                regPrinter.Close();
                subKey.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 通过标签类型取值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetHoles(string name)
        {
            // Returns a fixed string for each label type name, matched exactly and
            // case-sensitively, and null for any other name.
            switch (name)
            {
                case "ZC5":
                    return "ZC5,0,3,000000100011";
                case "ZS3.5":
                    return "ZS3.5,0,4,100011100000";
                case "ZS5":
                    return "ZS5,0,4,100101100000";
                case "ZS6":
                    return "ZS6,0,4,101001100000";
                case "ZS8":
                    return "ZS8,0,4,110001100000";
                case "ZS10":
                    return "ZS10,0,4,100110100000";
                case "ZS12":
                    return "ZS12,0,4,101010100000";
                case "ZSF3.5":
                    return "ZSF3.5,0,4,110010100000";
                case "ZSF5":
                    return "ZSF5,0,4,101100100000";
                case "ZSF6":
                    return "ZSF6,0,4,110100100000";
                case "ZSF8":
                    return "ZSF8,0,4,111000100000";
                case "ZSF10":
                    return "ZSF10,0,4,100111000000";
                case "ZSF12":
                    return "ZSF12,0,4,101011000000";
                default: return null;
            }
        }
 
        /// <summary>
        /// 摘要:   
        ///     将指定的对象序列化为 base-64 格式字符串。
        /// 
        /// 参数:
        ///   settings:
        ///     需要序列化的打印设置。
        /// 
        /// 返回结果:
        ///     序列化对象的 base-64 字符串表示形式。
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static string SettingToString(PrinterSettings settings)
        {
            // A null argument gives null, not an exception.
            if (settings == null) { return null; }
            // Convert.ToBase64String 将指定的 8 位无符号整数数组的值转换为它的等效 String 表示形式
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (MemoryStream rems = new MemoryStream())
            {
                bf.Serialize(rems, settings);
                return Convert.ToBase64String(rems.ToArray());
            }
        }

        /// <summary>
        /// 摘要:   
        ///     将指定的 base-64 编码的字符串还原到序列化之前的状态。
        /// 
        /// 参数:
        ///   base64:
        ///     序列化的打印设置的 base-64 编码的字符串表示形式。
        /// 
        /// 返回结果:
        ///     已还原的打印设置。
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        public static PrinterSettings SettingFromString(string base64)
        {
            // Any failure gives a new default PrinterSettings instead of an exception. This covers
            // null or invalid Base64, a disallowed type, or data that is not PrinterSettings.
            try
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Binder = new PrinterSettingsBinder();
                using (MemoryStream rems = new MemoryStream(Convert.FromBase64String(base64)))
                {
                    return (PrinterSettings)bf.Deserialize(rems);
                }
            }
            catch (Exception)
            {
                return new PrinterSettings();
            }
        }

        /// <summary>
        /// 只允许还原打印设置相关的类型
        /// </summary>
        private sealed class PrinterSettingsBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Allows only primitive types, string and types in System.Drawing.Printing, and arrays
            /// of these, judged by their element type; "System.Int32[]" is allowed. A type that
            /// cannot be resolved or is not allowed throws, which ends deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName);
                Type e = (t != null && t.IsArray) ? t.GetElementType() : t;
                if (e != null && (e.IsPrimitive || e == typeof(string) || e.Namespace == "System.Drawing.Printing"))
                {
                    return t;
                }
                throw new System.Runtime.Serialization.SerializationException(typeName);
            }
        }
    }
}
