/*
 * Enumerations for home folder ACL rules: principal, rights, inheritance scope and status.
 */
namespace ADChangePro.Core.Models;

public enum HomeFolderAclPrincipalType
{
    TargetUser,
    /// <summary>
    /// Alias of TargetUser with the same underlying value, so both names compare equal.
    /// </summary>
    CreatedUser = TargetUser,
    BuiltInAdministrators
}

public enum HomeFolderAclRightsPreset
{
    FullControl
}

public enum HomeFolderAclAppliesToPreset
{
    ThisFolderOnly,
    SubfoldersAndFilesOnly,
    ThisFolderSubfoldersAndFiles
}

public enum HomeFolderAclRuleStatus
{
    Enabled,
    Disabled
}
