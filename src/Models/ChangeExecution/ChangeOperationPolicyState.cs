/*
 * Policy verdict for a change operation: allowed, deferred, blocked or warning.
 */
namespace ADChangePro.Core.Models.ChangeExecution;

public enum ChangeOperationPolicyState
{
    Allowed,
    Deferred,
    Blocked,
    Warning
}
