/*
 * Kinds of directory change an execution operation can describe, from attributes to group
 * membership.
 */
namespace ADChangePro.Core.Models.ChangeExecution;

public enum ChangeOperationType
{
    AttributeUpdate,
    ManagerUpdate,
    OuMove,
    GroupAdd,
    GroupRemove,
    HomeProfileUpdate
}
