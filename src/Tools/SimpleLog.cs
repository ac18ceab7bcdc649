/*
 * Every Log overload ends in the message-and-source one, so each call appends exactly one line; an
 * exception is written as its full ToString text.
 */
using System;
using System.IO;

namespace Tools
{
	/// <summary>
	/// Appends time-stamped lines to log.txt beside the program.
	/// </summary>
	public static class SimpleLog
	{
		private static readonly string LogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");

		public static void Log(Exception ex, string source)
		{
			Log(ex.ToString(), source);
		}

		public static void Log(string message, string source)
		{
			// AppendAllText creates the file when it is absent.
			File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + source + "] " + message + Environment.NewLine);
		}

		public static void Log(string message)
		{
			Log(message, "");
		}
	}
}
