using System;

using Rallerel.Herkules.SharedInterfaces.Kernel;

namespace Rallerel.Herkules.SharedInterfaces.Permissions
{
    /// <summary>
    /// Contract through which modules register rights and read or change permissions for users,
    /// groups, terminals, computers and branches.
    /// </summary>
    public interface IPermissionManager
    {
        /// <summary>
        /// Registers a category of permissions which contain specific rights
        /// </summary>
        /// <param name="category">The category containing the rights</param>
        void RegisterRightCategory(RightsCategory category);

        /// <summary>
        /// Registers a right owned by the given module, with the permission it has before any value
        /// is set for it.
        /// </summary>
        void RegisterRight(Right right, PermissionSet defaultPermission, Guid moduleId);

        /// <summary>
        /// Returns a <see cref="PermissionSet"/> which specifies the permissions on a right for the current user
        /// </summary>
        /// <param name="rightId">Which right to get permission for</param>
        PermissionSet CheckPermission(Guid rightId);

        /// <summary>
        /// Returns a <see cref="PermissionSet"/> which specifies the permissions on a right for a user
        /// </summary>
        /// <param name="rightId">Which right to get permission for</param>
        /// <param name="userId">Which user to get permission for</param>
        PermissionSet CheckUserPermission(Guid rightId, Guid userId);

        /// <summary>
        /// Returns the permissions on a right for a user group identified by its id.
        /// </summary>
        PermissionSet CheckUserGroupPermission(Guid rightId, Guid userGroupId);

        /// <summary>
        /// Checks the group object itself and merges the Deny and Allow of its parent groups up to the root.
        /// </summary>
        PermissionSet CheckUserGroupPermission(Guid rightId, UserGroup userGroup);

        /// <summary>
        /// Returns a <see cref="PermissionSet"/> which specifies the permissions on a right for a terminal
        /// </summary>
        /// <param name="rightId">Which right to get permission for</param>
        /// <param name="terminalId">Which terminal to get permission for</param>
        PermissionSet CheckTerminalPermission(Guid rightId, Guid terminalId);

        /// <summary>
        /// Returns a <see cref="PermissionSet"/> which specifies the permissions on a right for the computer
        /// </summary>
        /// <param name="rightId">Which right to get permission for</param>
        PermissionSet CheckComputerPermission(Guid rightId, System.Guid computerId);

        /// <summary>
        /// Returns a <see cref="PermissionSet"/> which specifies the permissions on a right for a branch
        /// </summary>
        /// <param name="rightId">Which right to get permission for</param>
        PermissionSet CheckBranchPermission(Guid rightId, Guid branchId);

        /// <summary>
        /// Raised around loading and storing, so listeners can tell when stored permission values
        /// are being read or written.
        /// </summary>
        event EventHandler OnStartedLoadingDataValues;
        event EventHandler OnFinishedLoadingDataValues;
        event EventHandler OnStartedStoringDataValues;
        event EventHandler OnFinishedStoringDataValues;
        /// <summary>
        /// Raised when a permission set changes, carrying the details in its event arguments.
        /// </summary>
        event EventHandler<PermissionSetChangedEventArgs> OnPermissionSetChanged;


        /// <summary>
        /// Loads the stored permission values.
        /// </summary>
        void LoadDataValues();
        /// <summary>
        /// The flag chooses whether every stored value is loaded.
        /// </summary>
        void LoadDataValues(bool loadAll);
        /// <summary>
        /// Writes the current permission values back to the store.
        /// </summary>
        void StoreDataValues();

        /// <summary>
        /// Sets the permissions a right grants to one object; the type says whether the id names a
        /// computer, terminal, group or user.
        /// </summary>
        void SetPermissionValues(Guid rightId, Guid permissionObjectId, PermissionObjectType permissionType, PermissionSet values);
        /// <summary>
        /// The flag chooses whether the new values are stored at once.
        /// </summary>
        void SetPermissionValues(Guid rightId, Guid permissionObjectId, PermissionObjectType permissionType, PermissionSet values, bool autoStore);
    }
}
