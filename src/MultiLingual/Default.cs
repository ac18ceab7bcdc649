namespace MultiLingual
{
	public static class Default
	{
		/// <summary>
		/// The customer or brand code shown as the window text.
		/// </summary>
		public static string CustomerCode = "NorviTra";

		/// <summary>
		/// The language suffix of saved label layouts; it takes the place of ".fmt" in a script's
		/// name to find its layout.
		/// </summary>
		public static string Suffix = ".en";
	}
}
