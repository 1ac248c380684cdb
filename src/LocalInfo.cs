using System.Globalization;

public static class LocalInfo {

	/// <summary>
	/// The machine's two-letter language code ("es", "pt"...), "en" when none is set.
	/// </summary>
	public static string getDefaultLang() {
		CultureInfo culture = CultureInfo.CurrentUICulture;
		if ( culture.Equals( CultureInfo.InvariantCulture ) ) return "en";
		return culture.TwoLetterISOLanguageName;
	}
}
