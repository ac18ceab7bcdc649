/* Stand-in for the Windows API calls that NorviTra makes (user32, gdi32, kernel32), which do
   not exist here. Built by src/NorviTra.csproj to libWinApi.so beside the program and mapped
   by the <dllmap> entries of src/App.config. */
#include <stdint.h>
#include <stdio.h>

static intptr_t foregroundWindow = 0;

/* user32: the foreground window is the last handle set. */
intptr_t GetForegroundWindow(void)
{
	return foregroundWindow;
}

int SetForegroundWindow(intptr_t hWnd)
{
	foregroundWindow = hWnd;
	return 1;
}

/* gdi32: 1 when the font file can be opened, else 0. */
int AddFontResource(const char *lpFileName)
{
	FILE *file = fopen(lpFileName, "rb");
	if (file == NULL)
	{
		return 0;
	}
	fclose(file);
	return 1;
}

/* kernel32: answers success. */
int WriteProfileString(const char *lpszSection, const char *lpszKeyName, const char *lpszString)
{
	return 1;
}
