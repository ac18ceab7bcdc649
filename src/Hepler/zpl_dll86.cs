/*
 * Same P/Invoke declarations as zpl_dll, but bound to ZPL_SDK86, which DriverOs uses on a 32-bit
 * operating system. They create and destroy a printer handle, open and close a port, send raw data
 * with DirectIO and end a format, each returning the native int result.
 */
using System.Runtime.InteropServices;

namespace NorviTra.Hepler
{
    public class zpl_dll86
    {
        /// <summary>
        /// Handle filled by PrinterCreator through its ref argument and passed to every later call.
        /// </summary>
        public int printer;
        [DllImport("ZPL_SDK86", EntryPoint = "PrinterCreator")]
        public static extern int PrinterCreator(ref int printer, string model);
        [DllImport("ZPL_SDK86", EntryPoint = "PortOpen")]
        public static extern int PortOpen(int printer, string portSetting);
        [DllImport("ZPL_SDK86", EntryPoint = "DirectIO")]
        public static extern int DirectIO(int printer, byte[] writeData, int writeNum, byte[] readData, int readNum, ref int preadedNum);
        [DllImport("ZPL_SDK86", EntryPoint = "ZPL_EndFormat")]
        public static extern int ZPL_EndFormat(int printer);
        [DllImport("ZPL_SDK86", EntryPoint = "PortClose")]
        public static extern int PortClose(int printer);
        [DllImport("ZPL_SDK86", EntryPoint = "PrinterDestroy")]
        public static extern int PrinterDestroy(int printer);
    }
}
