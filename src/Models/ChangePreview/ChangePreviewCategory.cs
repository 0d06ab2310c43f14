/*
 * Groups preview rows; ChangePreviewItem maps each value to a label and ChangePreviewResult counts
 * three of them as update candidates.
 */
namespace ADChangePro.Core.Models.ChangePreview;

public enum ChangePreviewCategory
{
    AttributesToUpdate,
    AttributesRetained,
    TemplateValuesSkipped,
    GroupsToAdd,
    GroupsToRemove,
    GroupsRetained,
    GroupsNotEvaluated,
    ManagerChange,
    OuMove,
    HomeProfileSettings,
    Warning
}
