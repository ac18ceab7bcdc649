/*
 * P/Invoke declarations for the native library ZPL_SDK, which DriverOs uses on a 64-bit operating
 * system. They create and destroy a printer handle, open and close a port, send raw data with
 * DirectIO and end a format. Each returns the native int result unchanged.
 */
using System.Runtime.InteropServices;

namespace NorviTra.Hepler
{
    public class zpl_dll
    {
        /// <summary>
        /// Handle filled by PrinterCreator through its ref argument and passed to every later call.
        /// </summary>
        public int printer;
        [DllImport("ZPL_SDK", EntryPoint = "PrinterCreator")]
        public static extern int PrinterCreator(ref int printer, string model);
        [DllImport("ZPL_SDK", EntryPoint = "PortOpen")]
        public static extern int PortOpen(int printer, string portSetting);
        [DllImport("ZPL_SDK", EntryPoint = "DirectIO")]
        public static extern int DirectIO(int printer, byte[] writeData, int writeNum, byte[] readData, int readNum, ref int preadedNum);
        [DllImport("ZPL_SDK", EntryPoint = "ZPL_EndFormat")]
        public static extern int ZPL_EndFormat(int printer);
        [DllImport("ZPL_SDK", EntryPoint = "PortClose")]
        public static extern int PortClose(int printer);
        [DllImport("ZPL_SDK", EntryPoint = "PrinterDestroy")]
        public static extern int PrinterDestroy(int printer);
    }
}
