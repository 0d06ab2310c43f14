/*
 * Holds a fixed snapshot of preview items and counts them by category and severity.
 */
namespace ADChangePro.Core.Models.ChangePreview;

public sealed class ChangePreviewResult
{
    public ChangePreviewResult(IEnumerable<ChangePreviewItem> items)
    {
        Items = items.ToList().AsReadOnly();
    }

    public IReadOnlyList<ChangePreviewItem> Items { get; }

    public bool HasItems => Items.Count > 0;

    /// <summary>
    /// Counts attribute, manager and OU move rows only, so two group adds plus one manager change
    /// give 1.
    /// </summary>
    public int UpdateCandidateCount => Items.Count(item => item.Category is
        ChangePreviewCategory.AttributesToUpdate or
        ChangePreviewCategory.ManagerChange or
        ChangePreviewCategory.OuMove);

    public int WarningCount => Items.Count(item => item.Severity == ChangePreviewSeverity.Warning);
}
