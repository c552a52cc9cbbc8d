/*
 * Event data describing a permission change: the Right concerned, its PermissionSet before and
 * after, and the affected object, identified by a PermissionObjectType and a Guid. The constructor
 * assigns all five values through public setters, which handlers can also use to replace them.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Permissions
{   
    public class PermissionSetChangedEventArgs:EventArgs
    {
        private Right _right;
        private PermissionSet _oldValue;
        private PermissionSet _newValue;
        private PermissionObjectType _permissionType;
        private Guid  _permissionObjectId;

        /// <summary>
        /// Stores the values without validation; old and new sets are not compared, so handlers may
        /// receive identical values.
        /// </summary>
        public PermissionSetChangedEventArgs (Right right, PermissionSet oldValue,PermissionSet newValue, PermissionObjectType permissionType, Guid permissionObjectId ) :base()
        {
            this.Right = right;
            this.OldValue = oldValue;
            this.NewValue = newValue;
            this.PermissionType  = permissionType ;
            this.PermissionObjectId  = permissionObjectId;

        }

        public Right Right
        {
            get { return _right; }
            set { _right = value; }
        }

        public PermissionSet OldValue
        {
            get { return _oldValue; }
            set { _oldValue = value; }
        }

        public PermissionSet NewValue
        {
            get { return _newValue; }
            set { _newValue = value; }
        }

        public PermissionObjectType PermissionType
        {
            get { return _permissionType; }
            set { _permissionType = value; }
        }

        public Guid PermissionObjectId
        {
            get { return _permissionObjectId; }
            set { _permissionObjectId = value; }
        }
    }
}
