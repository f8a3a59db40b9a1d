/*
 * Roles above zero are distinct powers of two; Deactivated is minus one.
 */
namespace Evvitor.Service.Operations.Models.Enums;

public enum BusinessManagerUserRole
{
    Deactivated = -1,
    Access = 0,
    Viewer = 1,
    Editor = 2,
    Approver = 4,
    Analyzer = 8,
    Architect = 16,
    Administrator = 32
}
