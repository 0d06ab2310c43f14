/*
 * Checks the dry-run validator against small plans built by two helpers. A complete plan with one
 * allowed attribute update is validated, and missing plan identity fails the plan. Policy states
 * map to step and plan statuses, and unresolved template tokens block only attribute updates that
 * are not clears. Live-mode plans warn about missing LDAPS and high-impact steps. Each test calls
 * ValidateDryRun on a fresh plan and reads OverallStatus, Errors, Warnings and the per-operation
 * results.
 */
using ADChangePro.Core.Interfaces;
using ADChangePro.Core.Models.ChangeExecution;
using ADChangePro.Core.Services;

namespace ADChangePro.Core.Tests;

public sealed class ChangeExecutionValidatorTests
{
    private readonly IChangeExecutionValidator _validator = new ChangeExecutionValidator();

    /// <summary>
    /// By default this is an allowed, non-clearing, low-impact update of department to Sales that
    /// needs no LDAPS. Each test overrides only the value it checks.
    /// </summary>
    private static ChangeExecutionOperation Operation(
        ChangeOperationPolicyState policy = ChangeOperationPolicyState.Allowed,
        ChangeOperationType type = ChangeOperationType.AttributeUpdate,
        string afterValue = "Sales",
        bool isClearValue = false,
        bool isHighImpact = false,
        bool requiresLdaps = false) => new()
    {
        OperationId = "op-1",
        OperationName = "Set department",
        OperationType = type,
        TargetFieldOrObject = "department",
        AfterValue = afterValue,
        IsClearValue = isClearValue,
        PolicyState = policy,
        IsHighImpact = isHighImpact,
        RequiresLdaps = requiresLdaps
    };

    /// <summary>
    /// Sets the fingerprint, user DN and template id, so a plan from here passes the identity
    /// checks. The tests that want a gap build their own plan.
    /// </summary>
    private static ChangeExecutionPlan Plan(
        params ChangeExecutionOperation[] operations) => new()
    {
        PlanId = "plan-1",
        PreviewFingerprint = "abc123",
        SelectedUserDistinguishedName = "CN=Jane Doe,OU=Staff,DC=example,DC=local",
        SelectedTemplateId = "tpl-1",
        Operations = operations
    };

    [Fact]
    public void CompletePlanIsValidated()
    {
        var result = _validator.ValidateDryRun(Plan(Operation()));

        Assert.Equal(ChangeExecutionStatus.Validated, result.OverallStatus);
        Assert.Equal("plan-1", result.PlanId);
        Assert.Empty(result.Errors);
        Assert.Empty(result.Warnings);
        Assert.Equal(ChangeExecutionStatus.Validated, Assert.Single(result.OperationResults).Status);
    }

    [Theory]
    [InlineData("user")]
    [InlineData("template")]
    [InlineData("fingerprint")]
    public void MissingPlanIdentityFailsAndBlocksAllowedOperations(string missing)
    {
        // The second operation is deferred, so the test also shows that a deferred step stays
        // skipped rather than blocked when the plan fails.
        var complete = Plan(Operation(), Operation(ChangeOperationPolicyState.Deferred));
        // This plan is rebuilt without PlanId and with a template name instead of an id. The
        // single expected error proves that a name alone satisfies the template check. The
        // fingerprint case uses whitespace, so blank counts as missing.
        var plan = new ChangeExecutionPlan
        {
            PreviewFingerprint = missing == "fingerprint" ? " " : complete.PreviewFingerprint,
            SelectedUserDistinguishedName = missing == "user" ? string.Empty : complete.SelectedUserDistinguishedName,
            SelectedTemplateName = missing == "template" ? string.Empty : "Sales staff",
            Operations = complete.Operations
        };

        var result = _validator.ValidateDryRun(plan);

        Assert.Equal(ChangeExecutionStatus.Failed, result.OverallStatus);
        Assert.Single(result.Errors);
        // The allowed step is blocked and carries the plan-level message; the deferred step is not
        // touched by the failure.
        Assert.Equal(ChangeExecutionStatus.Blocked, result.OperationResults[0].Status);
        Assert.Equal("Plan-level validation failed.", result.OperationResults[0].ErrorMessage);
        Assert.Equal(ChangeExecutionStatus.Skipped, result.OperationResults[1].Status);
    }

    /// <summary>
    /// A blocked step carries up to the plan status. Deferred and warning steps leave the plan
    /// validated, so a step-level policy warning does not by itself make the plan status Warning.
    /// </summary>
    [Theory]
    [InlineData(ChangeOperationPolicyState.Blocked, ChangeExecutionStatus.Blocked, ChangeExecutionStatus.Blocked)]
    [InlineData(ChangeOperationPolicyState.Deferred, ChangeExecutionStatus.Skipped, ChangeExecutionStatus.Validated)]
    [InlineData(ChangeOperationPolicyState.Warning, ChangeExecutionStatus.Warning, ChangeExecutionStatus.Validated)]
    public void PolicyStateSetsStepAndPlanStatus(
        ChangeOperationPolicyState policy,
        ChangeExecutionStatus stepStatus,
        ChangeExecutionStatus planStatus)
    {
        var result = _validator.ValidateDryRun(Plan(Operation(policy)));

        Assert.Equal(stepStatus, Assert.Single(result.OperationResults).Status);
        Assert.Equal(planStatus, result.OverallStatus);
    }

    [Theory]
    [InlineData(ChangeOperationType.AttributeUpdate, false, ChangeExecutionStatus.Blocked)]
    [InlineData(ChangeOperationType.AttributeUpdate, true, ChangeExecutionStatus.Validated)]
    [InlineData(ChangeOperationType.ManagerUpdate, false, ChangeExecutionStatus.Validated)]
    public void UnresolvedTokenBlocksOnlyAnAttributeUpdateThatIsNotAClear(
        ChangeOperationType type,
        bool isClearValue,
        ChangeExecutionStatus expected)
    {
        // The after value holds a double-brace token. Only the plain attribute update that is not
        // a clear is blocked, and with a single step the plan status matches the step status.
        var operation = Operation(type: type, afterValue: @"\\files\home\{{sAMAccountName}}", isClearValue: isClearValue);

        var result = _validator.ValidateDryRun(Plan(operation));

        Assert.Equal(expected, Assert.Single(result.OperationResults).Status);
        Assert.Equal(expected, result.OverallStatus);
    }

    [Fact]
    public void LiveModeMissingLdapsAndHighImpactOperationsWarn()
    {
        // This plan is in Live mode, with a high-impact step that requires LDAPS, and LDAPS is not
        // reported available because the default flag is used.
        var plan = new ChangeExecutionPlan
        {
            Mode = ChangeExecutionMode.Live,
            PreviewFingerprint = "abc123",
            SelectedUserDistinguishedName = "CN=Jane Doe,DC=example,DC=local",
            SelectedTemplateId = "tpl-1",
            Operations = [Operation(isHighImpact: true, requiresLdaps: true)]
        };

        var result = _validator.ValidateDryRun(plan);

        Assert.Equal(ChangeExecutionStatus.Warning, result.OverallStatus);
        // The result reports DryRun whatever mode the plan asks for.
        Assert.Equal(ChangeExecutionMode.DryRun, result.Mode);
        // Three plan warnings are expected; only the high-impact count text is pinned, and the
        // other two are left unchecked.
        Assert.Equal(3, result.Warnings.Count);
        Assert.Contains("1 high-impact operation(s) should be reviewed before Live mode execution.", result.Warnings);
        Assert.NotEmpty(result.OperationResults[0].WarningMessage);

        // With LDAPS reported available and a plan left at its default mode with no high-impact
        // step, the LDAPS requirement alone raises no warning.
        var withLdaps = _validator.ValidateDryRun(Plan(Operation(requiresLdaps: true)), isLdapsAvailableForFutureLive: true);
        Assert.Equal(ChangeExecutionStatus.Validated, withLdaps.OverallStatus);
    }
}
