/*
 * Checks a change execution plan without writing anything and returns a result shaped like a real
 * run. Plan-level checks collect errors and warnings first. Each operation is then checked by
 * ValidateOperation, which is told whether the plan already has errors so it can block otherwise
 * clean steps. The overall status comes from the errors, then the step results, then the warnings.
 */
using ADChangePro.Core.Interfaces;
using ADChangePro.Core.Models.ChangeExecution;

namespace ADChangePro.Core.Services;

public sealed class ChangeExecutionValidator : IChangeExecutionValidator
{
    public ChangeExecutionResult ValidateDryRun(
        ChangeExecutionPlan plan,
        bool isLdapsAvailableForFutureLive = false)
    {
        ArgumentNullException.ThrowIfNull(plan);

        var startedUtc = DateTimeOffset.UtcNow;
        var errors = new List<string>();
        // Starts from a copy of the plan's own warnings, so the additions below leave the plan
        // unchanged.
        var warnings = new List<string>(plan.Warnings);

        if (string.IsNullOrWhiteSpace(plan.SelectedUserDistinguishedName))
        {
            errors.Add("Selected user distinguished name is missing from the execution plan.");
        }

        if (string.IsNullOrWhiteSpace(plan.SelectedTemplateId) &&
            string.IsNullOrWhiteSpace(plan.SelectedTemplateName))
        {
            errors.Add("Selected template identity is missing from the execution plan.");
        }

        if (string.IsNullOrWhiteSpace(plan.PreviewFingerprint))
        {
            errors.Add("Preview fingerprint is missing from the execution plan.");
        }

        // Any mode other than DryRun only adds a warning; the result is still reported as DryRun.
        if (plan.Mode != ChangeExecutionMode.DryRun)
        {
            warnings.Add("Live mode requires LDAPS and is not available in this milestone.");
        }

        if (plan.RequiresLdaps && !isLdapsAvailableForFutureLive)
        {
            warnings.Add("Future live execution would require an available LDAPS write connection.");
        }

        if (plan.HighImpactOperationCount > 0)
        {
            warnings.Add(
                $"{plan.HighImpactOperationCount} high-impact operation(s) should be reviewed before Live mode execution.");
        }

        // All plan errors must be collected before this line, because errors.Count here decides
        // whether clean steps get blocked.
        var results = plan.Operations.Select(operation => ValidateOperation(operation, errors.Count > 0)).ToList();
        var completedUtc = DateTimeOffset.UtcNow;

        // Any plan error gives Failed; otherwise any blocked step gives Blocked, otherwise any
        // plan warning gives Warning, and otherwise the status is Validated. Step-level Warning or
        // Skipped statuses do not affect this.
        var overallStatus = errors.Count > 0 ? ChangeExecutionStatus.Failed :
            results.Any(result => result.Status == ChangeExecutionStatus.Blocked) ? ChangeExecutionStatus.Blocked :
            warnings.Count > 0 ? ChangeExecutionStatus.Warning : ChangeExecutionStatus.Validated;

        // Warnings are de-duplicated ignoring case, and the first spelling of each is kept.
        return new ChangeExecutionResult
        {
            PlanId = plan.PlanId,
            Mode = ChangeExecutionMode.DryRun,
            StartedUtc = startedUtc,
            CompletedUtc = completedUtc,
            OverallStatus = overallStatus,
            OperationResults = results.AsReadOnly(),
            Warnings = warnings.Distinct(StringComparer.OrdinalIgnoreCase).ToList().AsReadOnly(),
            Errors = errors.AsReadOnly()
        };
    }

    private static ChangeExecutionStepResult ValidateOperation(
        ChangeExecutionOperation operation,
        bool planHasErrors)
    {
        var startedUtc = DateTimeOffset.UtcNow;
        var errorMessage = string.Empty;
        var warningMessage = string.Join(" ", operation.Warnings.Where(value => !string.IsNullOrWhiteSpace(value)));

        // Blocked stays Blocked, Deferred becomes Skipped, Warning stays Warning, and any other
        // policy state starts as Validated.
        var status = operation.PolicyState switch
        {
            ChangeOperationPolicyState.Blocked => ChangeExecutionStatus.Blocked,
            ChangeOperationPolicyState.Deferred => ChangeExecutionStatus.Skipped,
            ChangeOperationPolicyState.Warning => ChangeExecutionStatus.Warning,
            _ => ChangeExecutionStatus.Validated
        };

        // Plan errors block only steps that would otherwise be Validated; Skipped, Warning and
        // Blocked steps keep their status.
        if (planHasErrors && status == ChangeExecutionStatus.Validated)
        {
            status = ChangeExecutionStatus.Blocked;
            errorMessage = "Plan-level validation failed.";
        }

        // Runs last and overrides any status, so a leftover token such as "{firstName}" in a new
        // attribute value blocks even a Skipped step. Cleared values are exempt.
        if (!operation.IsClearValue &&
            operation.OperationType == ChangeOperationType.AttributeUpdate &&
            TemplateTokenSafety.ContainsUnresolvedTemplateToken(operation.AfterValue))
        {
            status = ChangeExecutionStatus.Blocked;
            errorMessage = "Template token expansion did not complete. This operation is blocked so unresolved tokens are never written to Active Directory.";
        }

        // The generic review warning is used only when the operation carries no warnings of its
        // own.
        if (operation.IsHighImpact && string.IsNullOrWhiteSpace(warningMessage))
        {
            warningMessage = "High-impact operation should be reviewed before Live mode execution.";
        }

        return new ChangeExecutionStepResult
        {
            OperationId = operation.OperationId,
            OperationName = operation.OperationName,
            TargetFieldOrObject = operation.TargetFieldOrObject,
            BeforeValue = operation.BeforeValue,
            AfterValue = operation.AfterValue,
            Status = status,
            WarningMessage = warningMessage,
            ErrorMessage = errorMessage,
            StartedUtc = startedUtc,
            CompletedUtc = DateTimeOffset.UtcNow
        };
    }
}
