/*
 * Checks small rules in the preview, licensing and directory models. These cover which preview
 * items are counted, which license states allow protected actions, failure results built from
 * nulls, the friendly user label, and attribute lookup by trimmed, case-insensitive name.
 */
using ADChangePro.Core.Models.ChangePreview;
using ADChangePro.Core.Models.Directory;
using ADChangePro.Core.Models.Licensing;

namespace ADChangePro.Core.Tests;

public sealed class ModelTests
{
    [Fact]
    public void PreviewCountsUpdateCandidatesAndWarnings()
    {
        // Three of the six items count as update candidates and two count as warnings. The two
        // warnings match the two items with Warning severity, one of which is an OU move rather
        // than the Warning category.
        var preview = new ChangePreviewResult(
        [
            new ChangePreviewItem { Category = ChangePreviewCategory.AttributesToUpdate },
            new ChangePreviewItem { Category = ChangePreviewCategory.ManagerChange },
            new ChangePreviewItem { Category = ChangePreviewCategory.OuMove, Severity = ChangePreviewSeverity.Warning },
            new ChangePreviewItem { Category = ChangePreviewCategory.GroupsToAdd },
            new ChangePreviewItem { Category = ChangePreviewCategory.AttributesRetained, Severity = ChangePreviewSeverity.Success },
            new ChangePreviewItem { Category = ChangePreviewCategory.Warning, Severity = ChangePreviewSeverity.Warning }
        ]);

        Assert.Equal(3, preview.UpdateCandidateCount);
        Assert.Equal(2, preview.WarningCount);
    }

    [Theory]
    [InlineData(LicenseRuntimeState.Licensed, true)]
    [InlineData(LicenseRuntimeState.TrialActive, true)]
    [InlineData(LicenseRuntimeState.TrialExpired, false)]
    [InlineData(LicenseRuntimeState.LicenseExpired, false)]
    [InlineData(LicenseRuntimeState.InvalidLicense, false)]
    [InlineData(LicenseRuntimeState.ProductNotLicensed, false)]
    public void OnlyLicensedAndActiveTrialAllowProtectedActions(LicenseRuntimeState state, bool expected)
    {
        // Expired, invalid and unlicensed states all deny protected actions; only Licensed and
        // TrialActive allow them.
        Assert.Equal(expected, new RuntimeLicenseStatus { State = state }.AllowsProtectedActions);
    }

    [Fact]
    public void FailureKeepsNullCodeAndMessageOut()
    {
        // Null code and message are passed deliberately, and the result stores both as empty
        // strings, so readers need no null checks.
        var result = DirectoryOperationResult.Failure(null!, null!);

        Assert.Equal(string.Empty, result.ErrorCode);
        Assert.Equal(string.Empty, result.Message);
    }

    [Theory]
    [InlineData("Jane Doe", "jdoe", "Jane Doe -- jdoe")]
    [InlineData(" ", "jdoe", "jdoe")]
    [InlineData("Jane Doe", "", "Jane Doe")]
    public void FriendlyLabelJoinsTheNamesThatAreSet(string displayName, string samAccountName, string expected)
    {
        // Blank or whitespace names are left out of the label. When both names are set, they join
        // as display name, " -- ", then account name.
        var user = new DirectoryUserLookupResult { DisplayName = displayName, SamAccountName = samAccountName };

        Assert.Equal(expected, user.FriendlyLabel);
    }

    [Theory]
    [InlineData(" MAIL ", true, "jane@example.local")]
    [InlineData("department", false, "")]
    [InlineData("  ", false, "")]
    public void TryGetCurrentAttributeValueMatchesTrimmedNamesIgnoringCase(string name, bool found, string expected)
    {
        // The key is stored as lower-case "mail", yet " MAIL " still finds it. A missing or
        // whitespace name returns false with an empty value, not null.
        var user = new DirectoryUserLookupResult();
        user.CurrentAttributeValues["mail"] = "jane@example.local";

        Assert.Equal(found, user.TryGetCurrentAttributeValue(name, out var value));
        Assert.Equal(expected, value);
    }
}
