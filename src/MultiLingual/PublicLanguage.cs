namespace MultiLingual
{
	public static class PublicLanguage
	{
		/// <summary>
		/// Heading of the print preview window.
		/// </summary>
		public static string _Preview = "Print Preview";
	}
}
