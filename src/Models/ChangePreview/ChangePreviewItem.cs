/*
 * One preview row comparing a current value with a template value, carrying a proposed action,
 * notes and flags, with display labels derived from its category and severity.
 */
namespace ADChangePro.Core.Models.ChangePreview;

public sealed class ChangePreviewItem
{
    public ChangePreviewCategory Category { get; init; }

    /// <summary>
    /// Each category has its own label; an undefined enum value falls to the default arm and shows
    /// "Preview".
    /// </summary>
    public string CategoryLabel => Category switch
    {
        ChangePreviewCategory.AttributesToUpdate => "Attribute change",
        ChangePreviewCategory.AttributesRetained => "Retained / already matching",
        ChangePreviewCategory.TemplateValuesSkipped => "Not touched / deferred",
        ChangePreviewCategory.GroupsToAdd => "Group add",
        ChangePreviewCategory.GroupsToRemove => "Group remove",
        ChangePreviewCategory.GroupsRetained => "Group retained / already present",
        ChangePreviewCategory.GroupsNotEvaluated => "Groups not evaluated",
        ChangePreviewCategory.ManagerChange => "Manager update",
        ChangePreviewCategory.OuMove => "OU move",
        ChangePreviewCategory.HomeProfileSettings => "Home/profile deferred",
        ChangePreviewCategory.Warning => "Warning / unsupported",
        _ => "Preview",
    };

    /// <summary>
    /// Defaults to Info, the first enum value, when not set.
    /// </summary>
    public ChangePreviewSeverity Severity { get; init; }

    /// <summary>
    /// Only Success and Warning have their own labels, and Success shows as "Retained"; Info and
    /// any undefined value show "Info".
    /// </summary>
    public string SeverityLabel => Severity switch
    {
        ChangePreviewSeverity.Success => "Retained",
        ChangePreviewSeverity.Warning => "Review",
        _ => "Info",
    };

    public string Field { get; init; } = string.Empty;

    public string CurrentValue { get; init; } = string.Empty;

    public string TemplateValue { get; init; } = string.Empty;

    public string ProposedAction { get; init; } = string.Empty;

    public string Notes { get; init; } = string.Empty;

    public string LdapAttributeName { get; init; } = string.Empty;

    public bool IsTemplateFieldIntentScalar { get; init; }

    public bool IsExplicitTemplateCustomAttribute { get; init; }

    public bool IsClearValue { get; init; }

    public bool IsVerifiedNoOp { get; init; }
}
