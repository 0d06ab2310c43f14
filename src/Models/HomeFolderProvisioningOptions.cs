namespace ADChangePro.Core.Models;

/// <summary>
/// Per-change-run options controlling whether and how home folder
/// provisioning should behave.
/// </summary>
public sealed class HomeFolderProvisioningOptions
{
    /// <summary>
    /// When true, a home folder is provisioned for the modified user.
    /// </summary>
    public bool EnableHomeFolderProvisioning { get; set; }

    public bool MatchAducPermissions { get; set; } = true;

    /// <summary>
    /// When true, the final home folder path gets written into the
    /// homeDirectory attribute.
    /// </summary>
    public bool SetHomeDirectoryAttribute { get; set; } = true;

    public bool InheritGlobalDefaults { get; set; } = true;

    public HomeFolderProvisioningOptions Clone() => new()
    {
        EnableHomeFolderProvisioning = EnableHomeFolderProvisioning,
        MatchAducPermissions = MatchAducPermissions,
        SetHomeDirectoryAttribute = SetHomeDirectoryAttribute,
        SetHomeDriveAttribute = SetHomeDriveAttribute,
        HomeDriveLetter = HomeDriveLetter,
        InheritGlobalDefaults = InheritGlobalDefaults,
        AclConfiguration = AclConfiguration?.Clone()
    };

    /// <summary>
    /// Whether the assigned drive letter (e.g. "H:") is written into homeDrive.
    /// </summary>
    public bool SetHomeDriveAttribute { get; set; } = false;

    /// <summary>
    /// The drive letter written when SetHomeDriveAttribute is true. Must be a
    /// single letter followed by a colon, e.g. "H:".
    /// </summary>
    public string? HomeDriveLetter { get; set; }

    /// <summary>
    /// Runtime ACL model for home-folder provisioning.
    /// Additional rules are optional and may be empty.
    /// </summary>
    public HomeFolderAclConfiguration? AclConfiguration { get; set; }
}

public static class HomeFolderProvisioningOptionsNormalizer
{
    public static HomeFolderProvisioningOptions CreateDefaults(bool inheritGlobalDefaults = false)
    {
        return Normalize(null, inheritGlobalDefaults);
    }

    public static HomeFolderProvisioningOptions Normalize(
        HomeFolderProvisioningOptions? source,
        bool? inheritGlobalDefaults = null)
    {
        var normalizedAcl = HomeFolderAclConfigurationFactory.Normalize(
            source?.AclConfiguration,
            source?.MatchAducPermissions);

        return new HomeFolderProvisioningOptions
        {
            EnableHomeFolderProvisioning = source?.EnableHomeFolderProvisioning ?? false,
            MatchAducPermissions = HomeFolderAclConfigurationFactory.IsDefaultAducEquivalent(normalizedAcl),
            SetHomeDirectoryAttribute = source?.SetHomeDirectoryAttribute ?? true,
            SetHomeDriveAttribute = source?.SetHomeDriveAttribute ?? false,
            HomeDriveLetter = NormalizeDriveLetter(source?.HomeDriveLetter),
            InheritGlobalDefaults = inheritGlobalDefaults ?? source?.InheritGlobalDefaults ?? true,
            AclConfiguration = normalizedAcl
        };
    }

    private static string? NormalizeDriveLetter(string? value)
    {
        var normalized = (value ?? string.Empty).Trim().ToUpperInvariant();
        if (string.IsNullOrWhiteSpace(normalized))
        {
            return null;
        }

        if (normalized.Length == 1 && normalized[0] is >= 'A' and <= 'Z')
        {
            normalized += ":";
        }

        if (normalized.Length != 2 || normalized[0] is < 'A' or > 'Z' || normalized[1] != ':')
        {
            return null;
        }

        return normalized;
    }
}
