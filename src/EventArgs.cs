/*
 * Three empty event-argument types; none carries data.
 */
using System;

namespace NorviTra
{
	public class ExportEventArgs : EventArgs
	{
	}

	public class SerializationEventArgs : EventArgs
	{
	}

	public class OpenFileEventArgs : EventArgs
	{
	}
}
