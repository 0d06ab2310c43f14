/*
 * Scope a template applies to: user, machine or custom.
 */
namespace ADChangePro.Core.Models;

public enum TemplateScope
{
    User,
    Machine,
    Custom
}
