/*
 * Covers the home folder options normalizer and the ACL factory. Defaults give the four-rule
 * ADUC-equivalent ACL. A legacy MatchAducPermissions of false with no ACL becomes an empty rule
 * set that keeps inheritance. Drive letters are trimmed, upper-cased and given a colon, or become
 * null when invalid. MatchAducPermissions follows whether the enabled rules equal the default.
 */
using ADChangePro.Core.Models;

namespace ADChangePro.Core.Tests;

public sealed class HomeFolderProvisioningOptionsNormalizerTests
{
    [Fact]
    public void DefaultsGiveTheAducEquivalentAcl()
    {
        var options = HomeFolderProvisioningOptionsNormalizer.CreateDefaults();

        Assert.True(options.MatchAducPermissions);
        Assert.False(options.InheritGlobalDefaults);
        Assert.Equal(4, options.AclConfiguration!.Rules.Count);
        Assert.True(HomeFolderAclConfigurationFactory.IsDefaultAducEquivalent(options.AclConfiguration));
    }

    [Fact]
    public void LegacyMatchAducPermissionsFalseWithoutAclGivesNoRules()
    {
        var options = HomeFolderProvisioningOptionsNormalizer.Normalize(
            new HomeFolderProvisioningOptions { MatchAducPermissions = false });

        Assert.False(options.MatchAducPermissions);
        Assert.Empty(options.AclConfiguration!.Rules);
        Assert.True(options.AclConfiguration.PreserveInheritance);
    }

    /// <summary>
    /// After trimming, a drive letter is a single letter with an optional colon; for example " z: "
    /// becomes "z:" and then "Z:". Two letters, a digit or an empty value give null.
    /// </summary>
    [Theory]
    [InlineData("h", "H:")]
    [InlineData(" z: ", "Z:")]
    [InlineData("HH", null)]
    [InlineData("1:", null)]
    [InlineData("", null)]
    public void NormalizesTheDriveLetter(string value, string? expected)
    {
        var options = HomeFolderProvisioningOptionsNormalizer.Normalize(
            new HomeFolderProvisioningOptions { HomeDriveLetter = value });

        Assert.Equal(expected, options.HomeDriveLetter);
    }

    [Fact]
    public void IsDefaultAducEquivalentComparesTheEnabledRules()
    {
        // Switching the first rule's principal type to CreatedUser still counts as
        // default-equivalent. Disabling the fourth rule removes it from the comparison and breaks
        // equivalence.
        var aliased = HomeFolderAclConfigurationFactory.CreateDefaultAducEquivalent();
        aliased.Rules[0].PrincipalType = HomeFolderAclPrincipalType.CreatedUser;
        var missingRule = HomeFolderAclConfigurationFactory.CreateDefaultAducEquivalent();
        missingRule.Rules[3].Enabled = false;

        Assert.True(HomeFolderAclConfigurationFactory.IsDefaultAducEquivalent(aliased));
        Assert.False(HomeFolderAclConfigurationFactory.IsDefaultAducEquivalent(missingRule));
        // Normalize sets MatchAducPermissions to false when the supplied ACL is not
        // default-equivalent.
        Assert.False(HomeFolderProvisioningOptionsNormalizer.Normalize(
            new HomeFolderProvisioningOptions { AclConfiguration = missingRule }).MatchAducPermissions);
    }
}
