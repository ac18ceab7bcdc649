/*
 * Declares save modes, content formats and the delegate signatures for export, load, open-file and
 * save events.
 */
namespace NorviTra
{
	public enum SaveType
	{
		SaveNew,
		Save,
		SaveAs
	}

	public enum ContentType
	{
		Binary,
		Xml,
		Json
	}

	public delegate void ExportEventHandler(object sender, ExportEventArgs e);

	/// <summary>
	/// Same signature as SaveEventHandler, so one method can handle both events.
	/// </summary>
	public delegate void LoadEventHandler(object sender, SerializationEventArgs e);

	public delegate void OpenFileEventHandler(object sender, OpenFileEventArgs e);

	public delegate void SaveEventHandler(object sender, SerializationEventArgs e);
}
