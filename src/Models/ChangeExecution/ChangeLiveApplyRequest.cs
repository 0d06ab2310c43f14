/*
 * Bundles a plan, its dry-run result, confirmation input and LDAPS readiness; Plan and
 * DryRunResult default to null! and must be set when the request is built.
 */
namespace ADChangePro.Core.Models.ChangeExecution;

public sealed class ChangeLiveApplyRequest
{
    public ChangeExecutionPlan Plan { get; init; } = null!;

    public ChangeExecutionResult DryRunResult { get; init; } = null!;

    public bool IsExplicitlyConfirmed { get; init; }

    public string ConfirmationText { get; init; } = string.Empty;

    public bool IsLdapsReady { get; init; }
}
