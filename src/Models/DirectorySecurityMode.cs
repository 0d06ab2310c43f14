/*
 * Directory connection levels: disconnected, read-only LDAP, or full access over LDAPS.
 */
namespace ADChangePro.Core.Models;

public enum DirectorySecurityMode
{
    Disconnected,
    LdapReadOnly,
    LdapsFullAccess
}
