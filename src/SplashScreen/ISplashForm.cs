/*
 * Declares the single operation a splash form exposes, which takes a new status text.
 */
namespace NorviTra.SplashScreen
{
	public interface ISplashForm
	{
		void SetStatusInfo(string NewStatusInfo);
	}
}
