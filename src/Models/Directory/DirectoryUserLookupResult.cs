namespace ADChangePro.Core.Models.Directory;

/// <summary>
/// Lookup snapshot of one directory user. String fields default to empty rather than null, so
/// callers can compare without null checks.
/// </summary>
public sealed class DirectoryUserLookupResult
{
    public string DistinguishedName { get; set; } = string.Empty;

    public string DisplayName { get; set; } = string.Empty;

    public string SamAccountName { get; set; } = string.Empty;

    public string UserPrincipalName { get; set; } = string.Empty;

    public string GivenName { get; set; } = string.Empty;

    public string Surname { get; set; } = string.Empty;

    public string Title { get; set; } = string.Empty;

    public string Department { get; set; } = string.Empty;

    public string OfficeLocation { get; set; } = string.Empty;

    public string Email { get; set; } = string.Empty;

    public string ManagerDistinguishedName { get; set; } = string.Empty;

    /// <summary>
    /// Best-effort enabled display label for operator review. Unknown means the
    /// lookup did not return userAccountControl and this value was not inferred.
    /// </summary>
    public bool? IsEnabled { get; set; }

    public string CurrentOuPath { get; set; } = string.Empty;

    public IReadOnlyList<string> CurrentGroups { get; set; } = [];

    /// <summary>
    /// False means CurrentGroups was not loaded, which is different from a user with no groups.
    /// </summary>
    public bool HasCurrentGroupMembershipData { get; set; }

    /// <summary>
    /// Optional lookup-time snapshot used only to enrich the in-memory review
    /// grid. These values are not persisted as profile data.
    /// </summary>
    public Dictionary<string, string> CurrentAttributeValues { get; set; }
        = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public string FriendlyLabel
    {
        get
        {
            // Falls back to the account name when the display name is blank, e.g. "Jane Doe --
            // jdoe" or just "jdoe".
            var primary = string.IsNullOrWhiteSpace(DisplayName) ? SamAccountName : DisplayName;
            // With no account name only the primary part is shown, which may itself be empty.
            return string.IsNullOrWhiteSpace(SamAccountName) || string.IsNullOrWhiteSpace(DisplayName)
                ? primary
                : $"{primary} -- {SamAccountName}";
        }
    }

    public string EnabledStatus => IsEnabled switch
    {
        true => "Enabled",
        false => "Disabled",
        _ => "Unknown",
    };

    /// <summary>
    /// Null or whitespace names return false without a lookup. Matching ignores case because the
    /// dictionary uses OrdinalIgnoreCase.
    /// </summary>
    public bool TryGetCurrentAttributeValue(string ldapAttributeName, out string value)
    {
        value = string.Empty;
        var normalized = ldapAttributeName?.Trim() ?? string.Empty;
        if (normalized.Length == 0 || !CurrentAttributeValues.TryGetValue(normalized, out var found))
        {
            return false;
        }

        value = found;
        return true;
    }
}
