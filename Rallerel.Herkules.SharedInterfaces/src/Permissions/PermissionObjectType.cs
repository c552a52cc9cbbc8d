/*
 * Names the kind of object that a permission value is set on when calling SetPermissionValues.
 */
namespace Rallerel.Herkules.SharedInterfaces.Permissions
{
    public enum PermissionObjectType
    {
        GlobalPermission,
        ComputerPermission,
        TerminalPermission,
        UserGroupPermission,
        UserPermission
    }
}
