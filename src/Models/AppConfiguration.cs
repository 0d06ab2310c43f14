/*
 * Top-level settings: domain profiles, the active profile's id, an LDAP implementation switch and
 * a shared license path.
 */
namespace ADChangePro.Core.Models;

public sealed class AppConfiguration
{
    public string? ActiveDomainProfileId { get; set; }

    public List<DomainProfile> DomainProfiles { get; set; } = new();

    public bool UseLdapImplementation { get; set; } = false;

    public string? SharedLicensePath { get; set; }
}
