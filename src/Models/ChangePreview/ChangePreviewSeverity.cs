/*
 * Preview row severity; ChangePreviewItem labels Success as "Retained" and Warning as "Review".
 */
namespace ADChangePro.Core.Models.ChangePreview;

public enum ChangePreviewSeverity
{
    Info,
    Success,
    Warning
}
