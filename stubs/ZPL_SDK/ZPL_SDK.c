/* Stand-in for ZPL_SDK, the SDK of the HM-T300 label printer, a device that is not here.
   Only the calls that DriverOs makes: PrinterCreator fills the handle, and every call answers
   success (0). Built by src/NorviTra.csproj to libZPL_SDK.so beside the program. */

static int lastHandle = 0;

int PrinterCreator(int *printer, const char *model)
{
	*printer = ++lastHandle;
	return 0;
}

int PortOpen(int printer, const char *portSetting)
{
	return 0;
}

int PortClose(int printer)
{
	return 0;
}

int PrinterDestroy(int printer)
{
	return 0;
}
