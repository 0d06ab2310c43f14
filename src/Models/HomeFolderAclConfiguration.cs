/*
 * Models the access rules applied to a provisioned home folder. A configuration is a flag for
 * keeping inherited permissions plus a list of rules, and each rule names a principal type, a
 * rights preset, an applies-to preset and an enabled flag. The factory builds the two stock
 * configurations and maps an old boolean setting onto them. Normalize produces copies with no null
 * rules, and IsDefaultAducEquivalent tells whether a configuration grants the same enabled rules
 * as the stock default, in any order.
 */
namespace ADChangePro.Core.Models;

public sealed class HomeFolderAclConfiguration
{
    /// <summary>
    /// Makes a deep copy: null rules are dropped, each remaining rule is cloned, and a null Rules
    /// list becomes an empty list.
    /// </summary>
    public HomeFolderAclConfiguration Clone()
    {
        return new HomeFolderAclConfiguration
        {
            PreserveInheritance = PreserveInheritance,
            Rules = Rules?
                .Where(rule => rule != null)
                .Select(rule => rule!.Clone())
                .ToList() ?? new List<HomeFolderAclRule>()
        };
    }

    public bool PreserveInheritance { get; set; } = true;

    public List<HomeFolderAclRule> Rules { get; set; } = new();
}

public static class HomeFolderAclConfigurationFactory
{
    /// <summary>
    /// Builds four rules, with inheritance kept. The target user and the built-in administrators
    /// each get full control once on the folder itself and once on its subfolders and files.
    /// </summary>
    public static HomeFolderAclConfiguration CreateDefaultAducEquivalent()
    {
        return new HomeFolderAclConfiguration
        {
            PreserveInheritance = true,
            Rules = new List<HomeFolderAclRule>
            {
                new()
                {
                    PrincipalType = HomeFolderAclPrincipalType.TargetUser,
                    Rights = HomeFolderAclRightsPreset.FullControl,
                    AppliesTo = HomeFolderAclAppliesToPreset.ThisFolderOnly,
                    Enabled = true
                },
                new()
                {
                    PrincipalType = HomeFolderAclPrincipalType.TargetUser,
                    Rights = HomeFolderAclRightsPreset.FullControl,
                    AppliesTo = HomeFolderAclAppliesToPreset.SubfoldersAndFilesOnly,
                    Enabled = true
                },
                new()
                {
                    PrincipalType = HomeFolderAclPrincipalType.BuiltInAdministrators,
                    Rights = HomeFolderAclRightsPreset.FullControl,
                    AppliesTo = HomeFolderAclAppliesToPreset.ThisFolderOnly,
                    Enabled = true
                },
                new()
                {
                    PrincipalType = HomeFolderAclPrincipalType.BuiltInAdministrators,
                    Rights = HomeFolderAclRightsPreset.FullControl,
                    AppliesTo = HomeFolderAclAppliesToPreset.SubfoldersAndFilesOnly,
                    Enabled = true
                }
            }
        };
    }

    public static HomeFolderAclConfiguration CreatePreserveInheritanceOnly()
    {
        return new HomeFolderAclConfiguration
        {
            PreserveInheritance = true,
            Rules = new List<HomeFolderAclRule>()
        };
    }

    /// <summary>
    /// Maps the old true/false permission setting: true gives the four-rule default, and false
    /// gives inherited permissions with no explicit rules.
    /// </summary>
    public static HomeFolderAclConfiguration FromLegacyMatchAducPermissions(bool matchAducPermissions)
    {
        return matchAducPermissions
            ? CreateDefaultAducEquivalent()
            : CreatePreserveInheritanceOnly();
    }

    public static HomeFolderAclConfiguration Normalize(
        HomeFolderAclConfiguration? source,
        bool? legacyMatchAducPermissions = null)
    {
        // With no configuration the legacy flag decides, and a missing flag counts as true, so the
        // default rules apply.
        if (source == null)
        {
            return FromLegacyMatchAducPermissions(legacyMatchAducPermissions ?? true);
        }

        // Copies each rule field by field and skips null rules; disabled rules are kept, not
        // filtered out.
        return new HomeFolderAclConfiguration
        {
            PreserveInheritance = source.PreserveInheritance,
            Rules = source.Rules?
                .Where(rule => rule != null)
                .Select(rule => new HomeFolderAclRule
                {
                    PrincipalType = rule!.PrincipalType,
                    Rights = rule.Rights,
                    AppliesTo = rule.AppliesTo,
                    Enabled = rule.Enabled
                })
                .ToList() ?? new List<HomeFolderAclRule>()
        };
    }

    public static bool IsDefaultAducEquivalent(HomeFolderAclConfiguration? source)
    {
        if (source == null)
        {
            return false;
        }

        // Normalizing first removes null rules and a null list, so the comparison below sees only
        // real rules.
        var normalized = Normalize(source);
        var expected = CreateDefaultAducEquivalent();

        if (normalized.PreserveInheritance != expected.PreserveInheritance)
        {
            return false;
        }

        // Disabled rules are ignored and both lists are sorted on all three keys, so order does
        // not matter; the default rules listed in reverse order still match.
        var left = normalized.Rules
            .Where(rule => rule.Enabled)
            .OrderBy(rule => rule.PrincipalType)
            .ThenBy(rule => rule.Rights)
            .ThenBy(rule => rule.AppliesTo)
            .ToList();
        var right = expected.Rules
            .Where(rule => rule.Enabled)
            .OrderBy(rule => rule.PrincipalType)
            .ThenBy(rule => rule.Rights)
            .ThenBy(rule => rule.AppliesTo)
            .ToList();

        // An extra enabled rule, even a duplicate of a default one, changes the count and fails
        // the match.
        if (left.Count != right.Count)
        {
            return false;
        }

        for (var i = 0; i < left.Count; i++)
        {
            if (left[i].PrincipalType != right[i].PrincipalType ||
                left[i].Rights != right[i].Rights ||
                left[i].AppliesTo != right[i].AppliesTo ||
                left[i].Enabled != right[i].Enabled)
            {
                return false;
            }
        }

        return true;
    }
}

public sealed class HomeFolderAclRule
{
    public HomeFolderAclPrincipalType PrincipalType { get; set; }

    public HomeFolderAclRightsPreset Rights { get; set; }

    public HomeFolderAclAppliesToPreset AppliesTo { get; set; }

    public bool Enabled { get; set; } = true;

    public HomeFolderAclRule Clone()
    {
        return new HomeFolderAclRule
        {
            PrincipalType = PrincipalType,
            Rights = Rights,
            AppliesTo = AppliesTo,
            Enabled = Enabled
        };
    }
}
