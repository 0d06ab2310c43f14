/*
 * Connection settings for one directory domain; by default they use LDAPS on port 636 with a
 * ten-second connect timeout.
 */
namespace ADChangePro.Core.Models.Directory;

public sealed class DirectoryConnectionOptions
{
    public string DomainFqdn { get; set; } = string.Empty;

    public string BaseDn { get; set; } = string.Empty;

    public bool UseLdaps { get; set; } = true;

    public int Port { get; set; } = 636;

    public int ConnectTimeoutSeconds { get; set; } = 10;
}
