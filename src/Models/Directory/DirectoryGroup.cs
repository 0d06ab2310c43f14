/*
 * Plain data naming a directory group by account name, display name and distinguished name.
 */
namespace ADChangePro.Core.Models.Directory;

public sealed class DirectoryGroup
{
    public string SamAccountName { get; set; } = string.Empty;

    public string DisplayName { get; set; } = string.Empty;

    public string DistinguishedName { get; set; } = string.Empty;
}
