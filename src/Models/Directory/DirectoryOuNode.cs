/*
 * Holds a directory entry's distinguished name and name, both defaulting to empty.
 */
namespace ADChangePro.Core.Models.Directory;

public sealed class DirectoryOuNode
{
    public string DistinguishedName { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;
}
