/*
 * Pins which strings count as unresolved template tokens: double or single braces, square brackets
 * and percent-wrapped names, but not a lone percent sign, a plain path or null. Supported profile
 * attribute names are matched trimmed and case-insensitively, and profilePath is not among them.
 */
using ADChangePro.Core.Services;

namespace ADChangePro.Core.Tests;

public sealed class TemplateTokenSafetyTests
{
    [Theory]
    [InlineData("{{sAMAccountName}}", true)]
    [InlineData("{givenName}.txt", true)]
    [InlineData(@"\\files\[department]", true)]
    [InlineData("%USERNAME%", true)]
    [InlineData(@"\\files\home\jdoe", false)]
    [InlineData("50 % off", false)]
    [InlineData(null, false)]
    public void FindsUnresolvedTokens(string? value, bool expected)
    {
        Assert.Equal(expected, TemplateTokenSafety.ContainsUnresolvedTemplateToken(value));
    }

    [Theory]
    [InlineData("homeDirectory", true)]
    [InlineData(" HOMEDRIVE ", true)]
    [InlineData("scriptpath", true)]
    [InlineData("profilePath", false)]
    public void SupportsOnlyTheProfileAttributes(string? name, bool expected)
    {
        Assert.Equal(expected, TemplateTokenSafety.IsSupportedProfileAttribute(name));
    }
}
