/*
 * Helpers that spot text that still looks like a template token, and that recognise a fixed set of
 * profile attributes.
 */
using System.Text.RegularExpressions;

namespace ADChangePro.Core.Services;

public static partial class TemplateTokenSafety
{
    /// <summary>
    /// Trimmed, case-insensitive match against homeDirectory, homeDrive and scriptPath; null counts
    /// as empty and returns false.
    /// </summary>
    public static bool IsSupportedProfileAttribute(string? ldapAttributeName)
    {
        var name = (ldapAttributeName ?? string.Empty).Trim();
        return name.Equals("homeDirectory", StringComparison.OrdinalIgnoreCase) ||
               name.Equals("homeDrive", StringComparison.OrdinalIgnoreCase) ||
               name.Equals("scriptPath", StringComparison.OrdinalIgnoreCase);
    }

    public static bool ContainsUnresolvedTemplateToken(string? value)
    {
        return !string.IsNullOrWhiteSpace(value) && TemplateTokenPattern().IsMatch(value);
    }

    /// <summary>
    /// Matches {{x}}, {x}, [x] or %x% with non-empty contents, such as "%USERNAME%"; a brace or
    /// bracket inside the contents prevents a match.
    /// </summary>
    [GeneratedRegex(@"(\{\{[^{}]+\}\}|\{[^{}]+\}|\[[^\[\]]+\]|%[^%\s]+%)", RegexOptions.CultureInvariant)]
    private static partial Regex TemplateTokenPattern();
}
