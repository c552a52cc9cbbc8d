/*
 * Holds the allow and deny state of registered rights: categories, rights with their defaults, and
 * per-object entries for branches, computers, terminals, user groups and users. CheckPermission
 * works out the effective set for the active environment. It starts from the default and layers
 * the user, the groups, the terminal, the computer and the branch on top, stopping at the first
 * deny. SetPermissionValues edits one entry, may persist all state through StoreDataValues, and
 * raises OnPermissionSetChanged. LoadDataValues rebuilds the entry lists from the system database
 * for the active objects only. Instances share changes through a multicast message tagged with a
 * per-instance id, and some received messages trigger a reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.Misc;
using Rallerel.Herkules.SharedInterfaces.Permissions;
using Rallerel.Herkules.SharedInterfaces.Network;
using Rallerel.Herkules.SharedInterfaces.Kernel;
using Rallerel.Herkules.Dal.HerkulesSys;

namespace Rallerel.Herkules.Kernel.Permissions
{
    /// <summary>
    /// Each lookup list is searched by object id through GetById, and within a collection the
    /// entries are searched by right id. LoadDataValues replaces the lists with new ones rather
    /// than clearing them, so code holding a reference to an earlier list keeps its old contents.
    /// </summary>
    public class PermissionManager : IPermissionManager
    {
        #region Properties

        /// <summary>
        /// Created new for every instance. SendPermissionSetUpdatedMessage puts it in the message
        /// header, and NetworkMessageHandler compares the header with it, so an instance ignores
        /// messages that carry its own id.
        /// </summary>
        private Guid PermissionManagerInstanceId = Guid.NewGuid();

        /// <summary>
        /// RegisterRightCategory adds an id only once. StoreDataValues writes every category held
        /// here before it writes any right.
        /// </summary>
        private List<RightsCategory> _categories = new List<RightsCategory>();
        public List<RightsCategory> Categories
        {
            get { return _categories; }
            set { _categories = value; }
        }

        /// <summary>
        /// Maps a right id to its default PermissionSet. It is filled only by RegisterRight, where
        /// the first default for an id stays. CheckPermission copies from it, LoadDataValues uses
        /// it for branches without a stored row, and StoreBranchPermission compares against it, so
        /// every right that reaches a branch collection needs an entry here.
        /// </summary>
        private Hashtable _defaultPermissions;
        public Hashtable DefaultPermissions
        {
            get { return _defaultPermissions; }
            private set { _defaultPermissions = value; }
        }

        /// <summary>
        /// One ObjectPermissionCollection per user id, holding that user's PermissionSet entries by
        /// right id. The group, terminal, computer and branch lists below have the same shape, each
        /// keyed by the id of its own kind of object.
        /// </summary>
        private List<ObjectPermissionCollection> _userPermissions = new List<ObjectPermissionCollection>();
        public List<ObjectPermissionCollection> UserPermissions
        {
            get { return _userPermissions; }
            private set { _userPermissions = value; }
        }

        private List<ObjectPermissionCollection> _userGroupPermissions = new List<ObjectPermissionCollection>();
        public List<ObjectPermissionCollection> UserGroupPermissions
        {
            get { return _userGroupPermissions; }
            private set { _userGroupPermissions = value; }
        }

        /// <summary>
        /// Entries per terminal id; after LoadDataValues it holds only the active terminal's rows.
        /// </summary>
        private List<ObjectPermissionCollection> _terminalPermissions = new List<ObjectPermissionCollection>();
        public List<ObjectPermissionCollection> TerminalPermissions
        {
            get { return _terminalPermissions; }
            private set { _terminalPermissions = value; }
        }

        /// <summary>
        /// Entries per computer id; after LoadDataValues it holds only the active computer's rows.
        /// </summary>
        private List<ObjectPermissionCollection> _computerPermissions = new List<ObjectPermissionCollection>();
        public List<ObjectPermissionCollection> ComputerPermissions
        {
            get { return _computerPermissions; }
            private set { _computerPermissions = value; }
        }

        /// <summary>
        /// Entries per branch id, also used for PermissionObjectType.GlobalPermission by
        /// SetPermissionValues and the network message.
        /// </summary>
        private List<ObjectPermissionCollection> _branchPermissions = new List<ObjectPermissionCollection>();
        public List<ObjectPermissionCollection> BranchPermissions
        {
            get { return _branchPermissions; }
            private set { _branchPermissions = value; }
        }

        /// <summary>
        /// Only rights listed here can be changed through SetPermissionValues. LoadDataValues and
        /// StoreDataValues walk this list to know which rights to read and write.
        /// </summary>
        private List<Right> _registeredRights = new List<Right>();
        public List<Right> RegisteredRights
        {
            get { return _registeredRights; }
            private set { _registeredRights = value; }
        }

        /// <summary>
        /// Shared by the indexer and every Check method to fill the Right of each result.
        /// </summary>
        private Right GetRight(Guid rightId)
        {
            return RegisteredRights.GetById(rightId);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Kernel.Instance and its NetworkCommunicationsManager must already exist, because the
        /// constructor subscribes at once and registers NetworkMessageHandler for the update
        /// message type.
        /// </summary>
        public PermissionManager()
        {
            DefaultPermissions = new Hashtable();

            Kernel.Instance.NetworkCommunicationsManager.SubscribeToMessageType(NETWORK_MESSAGE_PERMISSIONMANAGER_PERMISSIONUPDATED, NetworkMessageHandler);
        }

        /// <summary>
        /// Raised through the LoadingDataValues setter when a load begins.
        /// </summary>
        public event EventHandler OnStartedLoadingDataValues;

        public event EventHandler OnFinishedLoadingDataValues;

        /// <summary>
        /// Raised through the StoringDataValues setter when StoreDataValues begins.
        /// </summary>
        public event EventHandler OnStartedStoringDataValues;

        public event EventHandler OnFinishedStoringDataValues;

        /// <summary>
        /// Raised by SetPermissionValues for registered rights only, after any automatic store has
        /// finished.
        /// </summary>
        public event EventHandler<PermissionSetChangedEventArgs> OnPermissionSetChanged;

        private void OnOnPermissionSetChanged(PermissionSetChangedEventArgs ea)
        {
            if (OnPermissionSetChanged != null)
                OnPermissionSetChanged(this, ea);
        }

        /// <summary>
        /// The same string is the subscribed type, the type the handler switches on and the type
        /// SendPermissionSetUpdatedMessage sets, so every instance has to use this value.
        /// </summary>
        public const string NETWORK_MESSAGE_PERMISSIONMANAGER_PERMISSIONUPDATED = "NETWORK_MESSAGE_PERMISSIONMANAGER_PERMISSIONUPDATED";

        public Right this[Guid rightId]
        {
            get { return GetRight(rightId); }
        }

        /// <summary>
        /// A category is added only if no category with the same id is present, so a repeated
        /// registration keeps the first object with its name and parent.
        /// </summary>
        public void RegisterRightCategory(RightsCategory category)
        {
            if (Categories.GetById(category.CategoryId) == null)
            {
                Categories.Add(category);
            }
        }

        /// <summary>
        /// The right and its default are checked separately. The right is added if its id is new,
        /// and the default is keyed by the id of defaultPermission.Right, not of right. A second
        /// call for ids already known changes neither store.
        /// </summary>
        public void RegisterRight(Right right, PermissionSet defaultPermission, Guid moduleId)
        {
            if (RegisteredRights.GetById(right.RightId) == null)
            {
                RegisteredRights.Add(right);
            }
            if (!DefaultPermissions.ContainsKey(defaultPermission.Right.RightId))
            {
                DefaultPermissions.Add(defaultPermission.Right.RightId, defaultPermission);
            }
        }

        /// <summary>
        /// Order of layers: registered default, then the active user's own entry, the user's
        /// groups, terminal, computer and branch. A later layer can only turn Allow or Deny on,
        /// never off, and once Deny is set the remaining layers are skipped. A returned set can
        /// carry both flags, so callers must test Deny. Example: default false/false, no user
        /// entry, one group allows, terminal denies; the result is Allow true, Deny true, and
        /// computer and branch are not read.
        /// </summary>
        public PermissionSet CheckPermission(Guid rightId)
        {
            // Starting value when the right has no registered default: neither allowed nor denied.
            PermissionSet result = new PermissionSet(this[rightId], false, false);

            // Set after each layer to the current Deny; true skips every later layer.
            bool exitIterator = false;

            if (DefaultPermissions.ContainsKey(rightId))
            {
                // A copy, so the layers below do not change the registered default.
                PermissionSet defaultPermission = (PermissionSet)DefaultPermissions[rightId];
                result = new PermissionSet(defaultPermission.Right, defaultPermission.Allow, defaultPermission.Deny);
            }

            #region User / UserGroups
            if (Kernel.Instance.ApplicationEnvironment.ActiveUser != null)
            {
                // Only a stored entry of the user replaces the default. A user who has no entry for
                // the right keeps the registered default.
                PermissionSet userPermissions = CheckUserPermission(rightId, Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId);
                // Looked up again only to learn whether the user has a stored entry.
                // CheckUserPermission returns a false/false set both when the entry is absent and
                // when a stored false/false entry exists, so its result alone cannot tell the two
                // apart.
                ObjectPermissionCollection userCollection = UserPermissions.GetById(Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId);

                if (userCollection != null && userCollection.Collection.GetById(rightId) != null)
                {
                    // A copy, so the layers below do not change the user's stored entry.
                    result = new PermissionSet(this[rightId], userPermissions.Allow, userPermissions.Deny);
                }
                // Groups are read only while the default or the user's entry has not denied.
                if (!result.Deny)
                {
                    if (Kernel.Instance.ApplicationEnvironment.ActiveUser.UserGroups.Count > 0)
                    {

                        // Gathers all groups first and applies them after the loop. Within the
                        // loop a group's Allow counts only if no earlier group denied. With groups
                        // A (allow) then B (deny), both flags end true; with B then A, only Deny
                        // is true. In both cases the result ends up denied.
                        PermissionSet canInherit = new PermissionSet(this[rightId], false, false);

                        foreach (UserGroup userGroup in Kernel.Instance.ApplicationEnvironment.ActiveUser.UserGroups)
                        {
                            // Each group's value already includes its whole ancestor chain, merged
                            // by the UserGroup overload.
                            PermissionSet permission = CheckUserGroupPermission(rightId, userGroup);
                            if (permission != null)
                            {
                                if (permission.Deny)
                                {
                                    canInherit.Deny = true;
                                }
                                if (permission.Allow && !canInherit.Deny)
                                {
                                    canInherit.Allow = true;
                                }
                            }
                        }
                        // Group flags only turn result flags on. A group deny sets Deny, and a
                        // group allow sets Allow even when Deny was set by the same merge.
                        if (canInherit.Deny)
                        {
                            result.Deny = true;
                        }
                        if (canInherit.Allow)
                        {
                            result.Allow = true;
                        }
                    }
                }

                // A deny from the user or from any group stops the terminal, computer and branch
                // layers.
                exitIterator = result.Deny;
            }




            #endregion User / UserGroups

            #region Terminal

            // Skipped when there is no active terminal or an earlier layer denied. A terminal with
            // no loaded entry yields false/false and changes nothing.
            if (!exitIterator && Kernel.Instance.ApplicationEnvironment.ActiveTerminal != null)
            {
                PermissionSet terminalPermissions = CheckTerminalPermission(rightId, Kernel.Instance.ApplicationEnvironment.ActiveTerminal.TerminalId);
                if (terminalPermissions.Allow && !result.Deny)
                {
                    result.Allow = true;
                }
                if (terminalPermissions.Deny)
                {
                    result.Deny = true;
                }

                exitIterator = result.Deny;
            }

            #endregion Terminal

            #region Computer

            // Same merge as the terminal layer, using the active computer's entries.
            if (!exitIterator && Kernel.Instance.ApplicationEnvironment.ActiveComputer != null)
            {
                PermissionSet computerPermissions = CheckComputerPermission(rightId, Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId);
                if (computerPermissions.Allow && !result.Deny)
                {
                    result.Allow = true;
                }
                if (computerPermissions.Deny)
                {
                    result.Deny = true;
                }

                exitIterator = result.Deny;
            }

            #endregion Computer

            #region Branch

            // Same merge for the active branch. After LoadDataValues the branch collection holds a
            // copy of the default for rights with no stored row, so for those rights this layer
            // applies the default once more.
            if (!exitIterator && Kernel.Instance.ApplicationEnvironment.ActiveBranch != null)
            {
                PermissionSet branchPermissions = CheckBranchPermission(rightId, Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId);
                if (branchPermissions.Allow && !result.Deny)
                {
                    result.Allow = true;
                }
                if (branchPermissions.Deny)
                {
                    result.Deny = true;
                }

                exitIterator = result.Deny;
            }

            #endregion Branch

            return result;
        }

        /// <summary>
        /// Returns the user's stored entry for the right, or a new false/false set when the user or
        /// the entry is absent.
        /// </summary>
        public PermissionSet CheckUserPermission(Guid rightId, Guid userId)
        {
            PermissionSet result = new PermissionSet(this[rightId], false, false);

            if (UserPermissions.GetById(userId) != null)
            {
                ObjectPermissionCollection collection = UserPermissions.GetById(userId);
                if (collection.Collection.GetById(rightId) != null)
                {
                    result = collection.Collection.GetById(rightId);
                }
            }
            return result;
        }

        /// <summary>
        /// Checks a group's own entry and then its parent, which in turn merges its own parent, so
        /// the whole chain up to the root is merged.
        /// </summary>
        public PermissionSet CheckUserGroupPermission(Guid rightId, UserGroup userGroup)
        {
            // Neither allowed nor denied when this group has no stored entry, so only its
            // ancestors can set flags.
            PermissionSet result = new PermissionSet(this[rightId], false, false);

            if (UserGroupPermissions.GetById(userGroup.UserGroupId) != null)
            {
                ObjectPermissionCollection collection = UserGroupPermissions.GetById(userGroup.UserGroupId);
                if (collection.Collection.GetById(rightId) != null)
                {
                    // A copy, so the parent merge below does not change the stored group entry.
                    result = new PermissionSet(this[rightId], collection.Collection.GetById(rightId).Allow, collection.Collection.GetById(rightId).Deny);
                }
            }

            // The recursion ends at a group whose ParentUserGroup is null, so its depth equals the
            // length of the chain.
            if (userGroup.ParentUserGroup != null)
            {
                PermissionSet parentPermissions = CheckUserGroupPermission(rightId, userGroup.ParentUserGroup);

                // A parent deny always wins, and a parent allow is added only if neither the group
                // nor its chain denied. Example: own entry allow with parent deny gives Allow true
                // and Deny true; own entry deny with parent allow gives only Deny true.
                if (parentPermissions.Deny)
                {
                    result.Deny = true;
                }
                if (parentPermissions.Allow && !result.Deny)
                {
                    result.Allow = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads only this group's own stored entry, without walking parents as the UserGroup
        /// overload does, and returns false/false when nothing is stored.
        /// </summary>
        public PermissionSet CheckUserGroupPermission(Guid rightId, Guid userGroupId)
        {
            PermissionSet result = new PermissionSet(this[rightId], false, false);

            if (UserGroupPermissions.GetById(userGroupId) != null)
            {
                ObjectPermissionCollection collection = UserGroupPermissions.GetById(userGroupId);
                if (collection.Collection.GetById(rightId) != null)
                {
                    result = collection.Collection.GetById(rightId);
                }
            }
            return result;
        }

        /// <summary>
        /// Stored entry of the terminal for the right, or a new false/false set when none is
        /// loaded; CheckPermission only reads its flags.
        /// </summary>
        public PermissionSet CheckTerminalPermission(Guid rightId, Guid terminalId)
        {
            PermissionSet result = new PermissionSet(this[rightId], false, false);

            if (TerminalPermissions.GetById(terminalId) != null)
            {
                ObjectPermissionCollection collection = TerminalPermissions.GetById(terminalId);
                if (collection.Collection.GetById(rightId) != null)
                {
                    result = collection.Collection.GetById(rightId);
                }
            }
            return result;
        }

        /// <summary>
        /// Same lookup over the computer collections.
        /// </summary>
        public PermissionSet CheckComputerPermission(Guid rightId, Guid computerId)
        {
            PermissionSet result = new PermissionSet(this[rightId], false, false);

            if (ComputerPermissions.GetById(computerId) != null)
            {
                ObjectPermissionCollection collection = ComputerPermissions.GetById(computerId);
                if (collection.Collection.GetById(rightId) != null)
                {
                    result = collection.Collection.GetById(rightId);
                }
            }
            return result;
        }

        /// <summary>
        /// Same lookup over the branch collections, which after LoadDataValues hold an entry for
        /// every registered right of the active branch.
        /// </summary>
        public PermissionSet CheckBranchPermission(Guid rightId, Guid branchId)
        {
            PermissionSet result = new PermissionSet(this[rightId], false, false);

            if (BranchPermissions.GetById(branchId) != null)
            {
                ObjectPermissionCollection collection = BranchPermissions.GetById(branchId);
                if (collection.Collection.GetById(rightId) != null)
                {
                    result = collection.Collection.GetById(rightId);
                }
            }
            return result;
        }

        /// <summary>
        /// Passes autoStore true, so a change to a registered right is followed by a full
        /// StoreDataValues.
        /// </summary>
        public void SetPermissionValues(Guid rightId, Guid permissionObjectId, PermissionObjectType permissionType, PermissionSet values)
        {
            SetPermissionValues(rightId, permissionObjectId, permissionType, values, true);
        }

        /// <summary>
        /// Does nothing at all, not even raising the event, for a right id that is not registered.
        /// An existing entry is updated in place and its former flags are copied into oldValue. An
        /// absent entry is stored as the values object itself after its Right is set, and an absent
        /// object collection is created first. No network message is sent here.
        /// </summary>
        public void SetPermissionValues(Guid rightId, Guid permissionObjectId, PermissionObjectType permissionType, PermissionSet values, bool autoStore)
        {
            if (RegisteredRights.GetById(rightId) != null)
            {
                ObjectPermissionCollection collection;
                PermissionSet permission;
                PermissionSet oldValue = null;

                switch (permissionType)
                {
                    // Global permissions are kept per branch, so the object id is used as a branch
                    // id.
                    case PermissionObjectType.GlobalPermission:
                        if (BranchPermissions.GetById(permissionObjectId) != null)
                        {
                            collection = BranchPermissions.GetById(permissionObjectId);
                            if (collection.Collection.GetById(rightId) != null)
                            {
                                permission = collection.Collection.GetById(rightId);
                                // Copied before the flags change, so the event can report the
                                // former values.
                                oldValue = new PermissionSet(permission.Right, permission.Allow, permission.Deny);
                                permission.Allow = values.Allow;
                                permission.Deny = values.Deny;
                            }
                            else
                            {
                                // The caller's object is added itself, with its Right replaced by
                                // the registered right.
                                values.Right = RegisteredRights.GetById(rightId);
                                collection.Collection.Add(values);
                            }
                        }
                        else
                        {
                            collection = new ObjectPermissionCollection(permissionObjectId);
                            values.Right = RegisteredRights.GetById(rightId);
                            collection.Collection.Add(values);
                            BranchPermissions.Add(collection);
                        }
                        break;
                    // Same steps over the computer lists.
                    case PermissionObjectType.ComputerPermission:
                        if (ComputerPermissions.GetById(permissionObjectId) != null)
                        {
                            collection = ComputerPermissions.GetById(permissionObjectId);
                            if (collection.Collection.GetById(rightId) != null)
                            {
                                permission = collection.Collection.GetById(rightId);
                                oldValue = new PermissionSet(permission.Right, permission.Allow, permission.Deny);
                                permission.Allow = values.Allow;
                                permission.Deny = values.Deny;
                            }
                            else
                            {
                                values.Right = RegisteredRights.GetById(rightId);
                                collection.Collection.Add(values);
                            }
                        }
                        else
                        {
                            collection = new ObjectPermissionCollection(permissionObjectId);
                            values.Right = RegisteredRights.GetById(rightId);
                            collection.Collection.Add(values);
                            ComputerPermissions.Add(collection);
                        }
                        break;
                    // Same steps over the terminal lists.
                    case PermissionObjectType.TerminalPermission:
                        if (TerminalPermissions.GetById(permissionObjectId) != null)
                        {
                            collection = TerminalPermissions.GetById(permissionObjectId);
                            if (collection.Collection.GetById(rightId) != null)
                            {
                                permission = collection.Collection.GetById(rightId);
                                oldValue = new PermissionSet(permission.Right, permission.Allow, permission.Deny);
                                permission.Allow = values.Allow;
                                permission.Deny = values.Deny;
                            }
                            else
                            {
                                values.Right = RegisteredRights.GetById(rightId);
                                collection.Collection.Add(values);
                            }
                        }
                        else
                        {
                            collection = new ObjectPermissionCollection(permissionObjectId);
                            values.Right = RegisteredRights.GetById(rightId);
                            collection.Collection.Add(values);
                            TerminalPermissions.Add(collection);
                        }
                        break;
                    // Same steps over the user group lists.
                    case PermissionObjectType.UserGroupPermission:
                        if (UserGroupPermissions.GetById(permissionObjectId) != null)
                        {
                            collection = UserGroupPermissions.GetById(permissionObjectId);
                            if (collection.Collection.GetById(rightId) != null)
                            {
                                permission = collection.Collection.GetById(rightId);
                                oldValue = new PermissionSet(permission.Right, permission.Allow, permission.Deny);
                                permission.Allow = values.Allow;
                                permission.Deny = values.Deny;
                            }
                            else
                            {
                                values.Right = RegisteredRights.GetById(rightId);
                                collection.Collection.Add(values);
                            }
                        }
                        else
                        {
                            collection = new ObjectPermissionCollection(permissionObjectId);
                            values.Right = RegisteredRights.GetById(rightId);
                            collection.Collection.Add(values);
                            UserGroupPermissions.Add(collection);
                        }
                        break;
                    // Same steps over the user lists.
                    case PermissionObjectType.UserPermission:
                        if (UserPermissions.GetById(permissionObjectId) != null)
                        {
                            collection = UserPermissions.GetById(permissionObjectId);
                            if (collection.Collection.GetById(rightId) != null)
                            {
                                permission = collection.Collection.GetById(rightId);
                                oldValue = new PermissionSet(permission.Right, permission.Allow, permission.Deny);
                                permission.Allow = values.Allow;
                                permission.Deny = values.Deny;
                            }
                            else
                            {
                                values.Right = RegisteredRights.GetById(rightId);
                                collection.Collection.Add(values);
                            }
                        }
                        else
                        {
                            collection = new ObjectPermissionCollection(permissionObjectId);
                            values.Right = RegisteredRights.GetById(rightId);
                            collection.Collection.Add(values);
                            UserPermissions.Add(collection);
                        }
                        break;
                    // An unknown type changes no list, but the store and the event below still
                    // run, with oldValue null.
                    default:
                        break;
                }
                // Writes every category, right and loaded entry, not only the one just changed.
                if (autoStore)
                {
                    StoreDataValues();
                }
                // Subscribers get the entry as it was before (null for a new entry) and the values set.
                OnOnPermissionSetChanged(new PermissionSetChangedEventArgs(RegisteredRights.GetById(rightId), oldValue, values, permissionType, permissionObjectId));
            }
        }

        private bool _loadingDataValues = false;
        public bool LoadingDataValues
        {
            get { return _loadingDataValues; }
            // Setting true raises OnStartedLoadingDataValues when it has subscribers. In every
            // other case OnFinishedLoadingDataValues is raised when it has subscribers.
            // LoadDataValues sets this true at its start and false in its finally block.
            set
            {
                _loadingDataValues = value;
                if (value && OnStartedLoadingDataValues != null)
                {
                    OnStartedLoadingDataValues(this, new EventArgs());
                }
                else if (OnFinishedLoadingDataValues != null)
                {
                    OnFinishedLoadingDataValues(this, new EventArgs());
                }
            }
        }

        private bool _storingDataValues = false;
        public bool StoringDataValues
        {
            get { return _storingDataValues; }
            // Same rule as LoadingDataValues, for the two storing events; StoreDataValues sets it
            // around its writes.
            set
            {
                _storingDataValues = value;
                if (value && OnStartedStoringDataValues != null)
                {
                    OnStartedStoringDataValues(this, new EventArgs());
                }
                else if (OnFinishedStoringDataValues != null)
                {
                    OnFinishedStoringDataValues(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// NetworkMessageHandler calls this overload when an update from another instance concerns
        /// this one.
        /// </summary>
        public void LoadDataValues()
        {
            LoadDataValues(true);
        }

        /// <summary>
        /// Rebuilds all five entry lists from the system database, but only when
        /// DalHerkulesSys.UseHerkulesSys is set; otherwise the lists stay as they are. For each
        /// registered right it reads only the active branch, computer and terminal, the active
        /// user, and that user's groups with all their ancestors.
        /// </summary>
        public void LoadDataValues(bool loadAll)
        {            
            // The old list references are kept so the catch can restore them; a failed load then
            // leaves the state as it was before the call, not partly filled.
            List<ObjectPermissionCollection> previousTerminalPermissions = TerminalPermissions;
            List<ObjectPermissionCollection> previousComputerPermissions = ComputerPermissions;
            List<ObjectPermissionCollection> previousUserGroupPermissions = UserGroupPermissions;
            List<ObjectPermissionCollection> previousUserPermissions = UserPermissions;
            List<ObjectPermissionCollection> previousBranchPermissions = BranchPermissions;
            try
            {
                LoadingDataValues = true;
                if (DalHerkulesSys.UseHerkulesSys)
                {

                    #region Reset collections
                    // New lists are created instead of clearing, so the references saved above
                    // still hold the previous contents.
                    TerminalPermissions = new List<ObjectPermissionCollection>();
                    ComputerPermissions = new List<ObjectPermissionCollection>();
                    UserGroupPermissions = new List<ObjectPermissionCollection>();
                    UserPermissions = new List<ObjectPermissionCollection>();
                    BranchPermissions = new List<ObjectPermissionCollection>();
                    #endregion Reset Collections

                    foreach (Right right in RegisteredRights)
                    {
                        #region Branch

                        // Each collection is created on the first right; every right adds its
                        // entry to it. The same holds for computer, terminal, group and user below.
                        // A layer with no active object is skipped, as in CheckPermission.
                        if (Kernel.Instance.ApplicationEnvironment.ActiveBranch != null)
                        {
                            // The if adds the collection only when it is absent. The braced block
                            // below is not part of the if and runs for every right.
                            if (BranchPermissions.GetById(Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId) == null)
                                BranchPermissions.Add(new ObjectPermissionCollection(Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId));
                            {
                                ObjectPermissionCollection collection = BranchPermissions.GetById(Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId);
                                FilialRechte filialRecht = DalHerkulesSys.GetFilialRecht(right.RightId, Kernel.Instance.ApplicationEnvironment.ApplicationId, Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId);
                                if (filialRecht != null)
                                {
                                    collection.Collection.Add(new PermissionSet(right, filialRecht.IstErlaubt, filialRecht.IstVerweigert));
                                }
                                else
                                {
                                    // If the branch has no stored row, the branch collection gets its
                                    // own copy of the registered default, which later changes leave as it is.
                                    PermissionSet defaultPermission = (PermissionSet)DefaultPermissions[right.RightId];
                                    collection.Collection.Add(new PermissionSet(right, defaultPermission.Allow, defaultPermission.Deny));
                                }
                            }
                        }

                        #endregion Branch

                        #region Computer

                        if (Kernel.Instance.ApplicationEnvironment.ActiveComputer != null)
                        {
                            if (ComputerPermissions.GetById(Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId) == null)
                                ComputerPermissions.Add(new ObjectPermissionCollection(Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId));
                            {
                                ObjectPermissionCollection collection = ComputerPermissions.GetById(Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId);
                                ComputerRechte computerRecht = DalHerkulesSys.GetComputerRecht(right.RightId, Kernel.Instance.ApplicationEnvironment.ApplicationId, Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId);
                                // Unlike branches, a computer with no stored row gets no entry, so
                                // CheckComputerPermission yields false/false for that right.
                                if (computerRecht != null)
                                {
                                    collection.Collection.Add(new PermissionSet(right, computerRecht.IstErlaubt, computerRecht.IstVerweigert));
                                }
                            }
                        }

                        #endregion Computer

                        #region Terminal

                        if (Kernel.Instance.ApplicationEnvironment.ActiveTerminal != null)
                        {
                            if (TerminalPermissions.GetById(Kernel.Instance.ApplicationEnvironment.ActiveTerminal.TerminalId) == null)
                                TerminalPermissions.Add(new ObjectPermissionCollection(Kernel.Instance.ApplicationEnvironment.ActiveTerminal.TerminalId));
                            {
                                ObjectPermissionCollection collection = TerminalPermissions.GetById(Kernel.Instance.ApplicationEnvironment.ActiveTerminal.TerminalId);
                                TerminalRechte terminalRecht = DalHerkulesSys.GetTerminalRecht(right.RightId, Kernel.Instance.ApplicationEnvironment.ApplicationId, Kernel.Instance.ApplicationEnvironment.ActiveTerminal.TerminalId);
                                // As for computers, a terminal without a stored row gets no entry
                                // for the right.
                                if (terminalRecht != null)
                                {
                                    collection.Collection.Add(new PermissionSet(right, terminalRecht.IstErlaubt, terminalRecht.IstVerweigert));
                                }
                            }
                        }

                        #endregion Terminal

                        #region User / UserGroups

                        if (Kernel.Instance.ApplicationEnvironment.ActiveUser != null)
                        {
                            // Each of the user's groups is walked up its parent chain, so every
                            // ancestor gets a collection and its rows as well.
                            foreach (UserGroup userGroup1 in Kernel.Instance.ApplicationEnvironment.ActiveUser.UserGroups)
                            {
                                // UserGroups recursively
                                UserGroup userGroup = userGroup1;
                                do
                                {
                                    if (UserGroupPermissions.GetById(userGroup.UserGroupId) == null)
                                        UserGroupPermissions.Add(new ObjectPermissionCollection(userGroup.UserGroupId));
                                    {
                                        ObjectPermissionCollection collection = UserGroupPermissions.GetById(userGroup.UserGroupId);
                                        BenutzergruppenRechte benutzergruppenRecht = DalHerkulesSys.GetBenutzergruppenRecht(right.RightId, Kernel.Instance.ApplicationEnvironment.ApplicationId, userGroup.UserGroupId);
                                        if (benutzergruppenRecht != null)
                                        {
                                            collection.Collection.Add(new PermissionSet(right, benutzergruppenRecht.IstErlaubt, benutzergruppenRecht.IstVerweigert));
                                        }
                                    }

                                    // Moves to the parent; null ends the do-while after the root
                                    // group.
                                    if (userGroup.ParentUserGroup != null)
                                    {
                                        userGroup = userGroup.ParentUserGroup;
                                    }
                                    else
                                    {
                                        userGroup = null;
                                    }
                                }
                                while (userGroup != null);
                            }
                            // The user's own rows are read after the groups, once per right.
                            if (UserPermissions.GetById(Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId) == null)
                                UserPermissions.Add(new ObjectPermissionCollection(Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId));
                            {
                                ObjectPermissionCollection collection = UserPermissions.GetById(Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId);
                                BenutzerRechte benutzerRecht = DalHerkulesSys.GetBenutzerRecht(right.RightId, Kernel.Instance.ApplicationEnvironment.ApplicationId, Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId);
                                if (benutzerRecht != null)
                                {
                                    collection.Collection.Add(new PermissionSet(right, benutzerRecht.IstErlaubt, benutzerRecht.IstVerweigert));
                                }
                            }
                        }

                        #endregion User / UserGroups
                    }
                }
            }
            catch (Exception ex)
            {
                // Restores the lists saved before the reset, so checks keep working on the
                // previous data while the error is logged.
                TerminalPermissions = previousTerminalPermissions;
                ComputerPermissions = previousComputerPermissions;
                UserGroupPermissions = previousUserGroupPermissions;
                UserPermissions = previousUserPermissions;
                BranchPermissions = previousBranchPermissions;
                Kernel.Instance.Logging.LogMessage(SharedInterfaces.Logging.LogLevel.Error, "Fehler beim Laden der Rechte", ex);
            }
            finally
            {
                // Raises the finished-loading event after success and after a logged failure
                // alike.
                LoadingDataValues = false;
            }
        }

        /// <summary>
        /// Writes categories, then rights, then branch, computer, terminal, group and user entries,
        /// in that order. An exception from any write stops the remaining writes and is logged.
        /// StoreCategory catches its own write failures, so a failing category does not end the
        /// category loop.
        /// </summary>
        public void StoreDataValues()
        {
            try
            {
                StoringDataValues = true;

                foreach (RightsCategory category in Categories)
                {
                    StoreCategory(category.CategoryId);
                }

                foreach (Right right in RegisteredRights)
                {
                    StoreRight(right.RightId);
                }

                foreach (ObjectPermissionCollection branchPermissions in BranchPermissions)
                {
                    StoreBranchPermission(branchPermissions);
                }

                foreach (ObjectPermissionCollection computerPermissions in ComputerPermissions)
                {
                    StoreComputerPermission(computerPermissions);
                }

                foreach (ObjectPermissionCollection terminalPermissions in TerminalPermissions)
                {
                    StoreTerminalPermission(terminalPermissions);
                }

                foreach (ObjectPermissionCollection userGroupPermissions in UserGroupPermissions)
                {
                    StoreUserGroupPermission(userGroupPermissions);
                }
                foreach (ObjectPermissionCollection userPermissions in UserPermissions)
                {
                    StoreUserPermission(userPermissions);
                }
            }
            catch (Exception ex)
            {
                Kernel.Instance.Logging.LogMessage(SharedInterfaces.Logging.LogLevel.Error, "Fehler beim Speichern der Rechte", ex);
            }
            finally
            {
                StoringDataValues = false;
            }
        }

        /// <summary>
        /// Writes the title, tooltip and category id of a registered right; nothing is written
        /// while the system database is off.
        /// </summary>
        private void StoreRight(Guid rightId)
        {
            if (DalHerkulesSys.UseHerkulesSys)
            {
                Right right = RegisteredRights.GetById(rightId);
                DalHerkulesSys.WriteRecht(right.RightId, right.Title, right.ToolTip, right.CategoryId);
            }
        }

        /// <summary>
        /// Writes one category. If writing it fails and the category has a parent, the parent is
        /// stored first, and when that succeeds the write is tried once more. A failure with no
        /// parent, a parent that also fails, or a failed retry is logged. The return value is the
        /// result of the last write, and false when the system database is off.
        /// </summary>
        private bool StoreCategory(Guid categoryId)
        {
            if (DalHerkulesSys.UseHerkulesSys)
            {
                RightsCategory category = Categories.GetById(categoryId);

                bool hasFalseValues = false;
                bool lastResult = false;
                bool parentStored = false;

                // Runs once, and again only after a parent was stored; parentStored limits this to
                // a single retry.
                do
                {
                    hasFalseValues = false;
                    try
                    {
                        if (category != null)
                        {
                            lastResult = DalHerkulesSys.WriteRechteKategorie(category.CategoryId, category.Name, category.ParentCategoryId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The parent is tried only on the first failure. If the retry fails,
                        // parentStored is true, hasFalseValues stays false, the error is logged
                        // and the loop ends. Example: category C with parent P; the first write of
                        // C throws, P stores, C is written again; if that also throws, lastResult
                        // is still false.
                        if (category.ParentCategoryId != Guid.Empty && !parentStored)
                        // RecursiveCall
                        {
                            hasFalseValues = StoreCategory(category.ParentCategoryId);
                            // Only a successful parent store makes the loop repeat.
                            parentStored = hasFalseValues;
                        }
                        if (!hasFalseValues)
                        {
                            Kernel.Instance.Logging.LogMessage(SharedInterfaces.Logging.LogLevel.Error, "Fehler beim Speichern einer Rechtekategorie", ex);
                        }
                    }
                }
                while (hasFalseValues);

                return lastResult;
            }
            return false;
        }

        /// <summary>
        /// One write per entry of the computer collection, under the collection's object id and the
        /// application id; only entries held in memory are written.
        /// </summary>
        private void StoreComputerPermission(ObjectPermissionCollection computerPermissions)
        {
            if (DalHerkulesSys.UseHerkulesSys)
            {
                foreach (PermissionSet permissionSet in computerPermissions)
                {
                    DalHerkulesSys.WriteComputerRecht(permissionSet.Right.RightId, Kernel.Instance.Application.ApplicationId, computerPermissions.CollectionObjectId, permissionSet.Allow, permissionSet.Deny);
                }
            }
        }

        /// <summary>
        /// Same per-entry write for a terminal collection.
        /// </summary>
        private void StoreTerminalPermission(ObjectPermissionCollection terminalPermissions)
        {
            if (DalHerkulesSys.UseHerkulesSys)
            {
                foreach (PermissionSet permissionSet in terminalPermissions)
                {
                    DalHerkulesSys.WriteTerminalRecht(permissionSet.Right.RightId, Kernel.Instance.Application.ApplicationId, terminalPermissions.CollectionObjectId, permissionSet.Allow, permissionSet.Deny);
                }
            }
        }

        /// <summary>
        /// Same per-entry write for a user group collection.
        /// </summary>
        private void StoreUserGroupPermission(ObjectPermissionCollection userGroupPermissions)
        {
            if (DalHerkulesSys.UseHerkulesSys)
            {
                foreach (PermissionSet permissionSet in userGroupPermissions)
                {
                    DalHerkulesSys.WriteBenutzerGruppenRecht(permissionSet.Right.RightId, Kernel.Instance.Application.ApplicationId, userGroupPermissions.CollectionObjectId, permissionSet.Allow, permissionSet.Deny);
                }
            }
        }

        /// <summary>
        /// Same per-entry write for a user collection.
        /// </summary>
        private void StoreUserPermission(ObjectPermissionCollection userPermissions)
        {
            if (DalHerkulesSys.UseHerkulesSys)
            {
                foreach (PermissionSet permissionSet in userPermissions)
                {
                    DalHerkulesSys.WriteBenutzerRecht(permissionSet.Right.RightId, Kernel.Instance.Application.ApplicationId, userPermissions.CollectionObjectId, permissionSet.Allow, permissionSet.Deny);
                }
            }
        }

        /// <summary>
        /// A branch entry equal to the registered default is dropped from the database, and only an
        /// entry that differs is written. This matches LoadDataValues, which gives a branch without
        /// a row the default again.
        /// </summary>
        private void StoreBranchPermission(ObjectPermissionCollection branchPermissions)
        {
            if (DalHerkulesSys.UseHerkulesSys)
            {
                foreach (PermissionSet permissionSet in branchPermissions)
                {
                    // Every right in a branch collection needs a registered default, read here by
                    // right id.
                    PermissionSet defaultPermissionSet = (PermissionSet)DefaultPermissions[permissionSet.Right.RightId];
                    if (permissionSet.Allow != defaultPermissionSet.Allow || permissionSet.Deny != defaultPermissionSet.Deny)
                    {
                        DalHerkulesSys.WriteFilialRecht(permissionSet.Right.RightId, Kernel.Instance.Application.ApplicationId, branchPermissions.CollectionObjectId, permissionSet.Allow, permissionSet.Deny);
                    }
                    else
                    {
                        DalHerkulesSys.DropFilialRecht(permissionSet.Right.RightId, Kernel.Instance.Application.ApplicationId, branchPermissions.CollectionObjectId);
                    }
                }
            }
        }

        /// <summary>
        /// Handles update messages from other instances. GlobalPermission reloads everything.
        /// ComputerPermission reloads only when the message names the active computer. Terminal,
        /// group and user updates are not acted on here.
        /// </summary>
        private void NetworkMessageHandler(object sender, MessageRecievedEventArgs ea)
        {
            NetworkMessageHelper helper = new NetworkMessageHelper(ea.Message);
            if (new Guid(helper.ReadHeaderEntry("PermissionManagerInstanceId")) != PermissionManagerInstanceId)
            // If this message was not send by this PermissionManager
            {
                switch (ea.Message.MessageType)
                {
                    case NETWORK_MESSAGE_PERMISSIONMANAGER_PERMISSIONUPDATED:
                        // The body value is turned back into the enum; Enum.Parse throws when it
                        // is neither a member name nor a number.
                        PermissionObjectType objectType = (PermissionObjectType)Enum.Parse(typeof(PermissionObjectType), helper.ReadBodyEntry("PermissionObjectType"));
                        switch (objectType)
                        {
                            case PermissionObjectType.GlobalPermission:
                                LoadDataValues();
                                break;
                            case PermissionObjectType.ComputerPermission:
                                // Read under the same ComputerId key that
                                // SendPermissionSetUpdatedMessage uses for this type.
                                Guid computerId = new Guid(helper.ReadBodyEntry("ComputerId"));
                                if (Kernel.Instance.ApplicationEnvironment.ActiveComputer != null && computerId == Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId)
                                {
                                    LoadDataValues();
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the update message with the instance id in the header, so that receivers can skip
        /// their own messages, and with the right id, the object type and the object id in the body.
        /// The object id goes under a key named for the object type. With the default case no object
        /// id is added.
        /// </summary>
        public void SendPermissionSetUpdatedMessage(Guid rightId, PermissionObjectType objectType, Guid objectId)
        {
            NetworkMessage message = new NetworkMessage();
            message.MessageType = NETWORK_MESSAGE_PERMISSIONMANAGER_PERMISSIONUPDATED;
            NetworkMessageHelper helper = new NetworkMessageHelper(message);
            helper.AppendHeaderEntry("PermissionManagerInstanceId", PermissionManagerInstanceId);
            helper.AppendBodyEntry("RightId", rightId);
            helper.AppendBodyEntry("PermissionObjectType", objectType);
            // GlobalPermission carries a branch id, as SetPermissionValues keeps global entries in
            // the branch lists.
            switch (objectType)
            {
                case PermissionObjectType.GlobalPermission:
                    helper.AppendBodyEntry("BranchId", objectId);
                    break;
                case PermissionObjectType.ComputerPermission:
                    helper.AppendBodyEntry("ComputerId", objectId);
                    break;
                case PermissionObjectType.TerminalPermission:
                    helper.AppendBodyEntry("TerminalId", objectId);
                    break;
                case PermissionObjectType.UserGroupPermission:
                    helper.AppendBodyEntry("UserGroupId", objectId);
                    break;
                case PermissionObjectType.UserPermission:
                    helper.AppendBodyEntry("UserId", objectId);
                    break;
                default:
                    break;
            }
            // Sent to the multicast group set on the kernel's network manager, where the other
            // instances listen.
            Network.NetworkCommunicationsManager network = (Network.NetworkCommunicationsManager)Kernel.Instance.NetworkCommunicationsManager;
            network.SendMulticastMessage(network.McastAddress, network.LocalIPAddr, network.McastPort, message);
        }

        #endregion Methods
    }
}
