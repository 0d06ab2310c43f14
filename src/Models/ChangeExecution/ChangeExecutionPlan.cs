/*
 * Describes one planned set of directory changes for a selected user and template, tied to the
 * preview it came from, and derives summary counts and flags from its operations.
 */
namespace ADChangePro.Core.Models.ChangeExecution;

public sealed class ChangeExecutionPlan
{
    public string PlanId { get; init; } = string.Empty;

    public ChangeExecutionMode Mode { get; init; } = ChangeExecutionMode.DryRun;

    public DateTimeOffset CreatedUtc { get; init; }

    public DateTimeOffset PreviewGeneratedUtc { get; init; }

    public string PreviewFingerprint { get; init; } = string.Empty;

    public string SelectedUserDistinguishedName { get; init; } = string.Empty;

    public string SelectedUserSamAccountName { get; init; } = string.Empty;

    public string SelectedTemplateId { get; init; } = string.Empty;

    public string SelectedTemplateName { get; init; } = string.Empty;

    public IReadOnlyList<ChangeExecutionOperation> Operations { get; init; } = [];

    public IReadOnlyList<string> Warnings { get; init; } = [];

    /// <summary>
    /// Recomputed on each read by scanning Operations; three operations with two flagged high
    /// impact give 2.
    /// </summary>
    public int HighImpactOperationCount => Operations.Count(operation => operation.IsHighImpact);

    /// <summary>
    /// True if at least one operation needs LDAPS, and false for an empty operation list.
    /// </summary>
    public bool RequiresLdaps => Operations.Any(operation => operation.RequiresLdaps);

    /// <summary>
    /// Fixed to false whatever the operations or mode.
    /// </summary>
    public bool RequiresExplicitConfirmation => false;
}
