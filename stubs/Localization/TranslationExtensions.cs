// Stand-in for the maker's Jalvavik.Localization package, which the NuGet registry here does not
// serve: looks a key up in translations.json in the application's base directory.
using System.Text.Json;

namespace Jalvavik.Localization;

public static class TranslationExtensions
{
	private static readonly Lazy<Dictionary<string, string>> _translations = new(() =>
	{
		var path = Path.Combine(AppContext.BaseDirectory, "translations.json");

		return File.Exists(path)
			? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new()
			: new();
	});

	/// <summary>
	/// Returns the key itself when the file or the key is missing.
	/// </summary>
	public static string Translate(this string key)
	{
		return _translations.Value.TryGetValue(key, out var text) ? text : key;
	}
}
