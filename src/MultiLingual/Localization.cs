using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace MultiLingual
{
	public static class Localization
	{
		/// <summary>
		/// Applies the form's resources for the current UI culture to the form ("$this") and to
		/// every child control by name.
		/// </summary>
		public static void RefreshDialogLanguage(Form form)
		{
			ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
			resources.ApplyResources(form, "$this", CultureInfo.CurrentUICulture);
			RefreshControls(resources, form.Controls);
		}

		private static void RefreshControls(ComponentResourceManager resources, Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				resources.ApplyResources(control, control.Name, CultureInfo.CurrentUICulture);
				RefreshControls(resources, control.Controls);
			}
		}
	}
}
