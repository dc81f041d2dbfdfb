using System.Windows.Forms;

namespace ElmeDor
{
	internal static class InputLanguageService
	{
		/// <summary>
		/// The system's default input language.
		/// </summary>
		public static InputLanguage GetDefaultLanguage()
		{
			return InputLanguage.DefaultInputLanguage;
		}

		/// <summary>
		/// Makes language the current input language of the calling thread.
		/// </summary>
		public static void SetLanguage(InputLanguage language)
		{
			InputLanguage.CurrentInputLanguage = language;
		}
	}
}
