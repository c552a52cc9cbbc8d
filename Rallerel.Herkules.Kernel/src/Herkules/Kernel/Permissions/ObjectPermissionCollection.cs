using System;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.Permissions;

namespace Rallerel.Herkules.Kernel.Permissions
{
    /// <summary>
    /// Object Permission Container
    /// </summary>
    public class ObjectPermissionCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// ObjectPermissionCollection Constructor
        /// </summary>
        /// <param name="collectionObjectId">the id of the collection container</param>
        public ObjectPermissionCollection(Guid collectionObjectId)
        {
            // The identifier is what GetById matches on, so two collections with the same id make
            // the second unreachable through GetById.
            this.CollectionObjectId = collectionObjectId;
            // Starts empty rather than null, so enumeration and GetById work at once.
            this.Collection = new List<PermissionSet>();
        }

        private Guid _collectionObjectId;
        /// <summary>
        /// Gets or sets the CollectionObjectId
        /// </summary>
        /// <value>The collection object id.</value>
        public Guid CollectionObjectId
        {
            get { return _collectionObjectId; }
            set { _collectionObjectId = value; }
        }

        private List<PermissionSet> _collection;
        /// <summary>
        /// Gets the List<PermissionSet> Collection
        /// </summary>
        /// <value>The collection.</value>
        public List<PermissionSet> Collection
        {
            get { return _collection; }
            // The list itself can only be replaced in the constructor; its contents stay editable
            // through the public getter.
            private set { _collection = value; }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection. 
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.IEnumerator"></see> that can be used to iterate through the collection.
        /// </returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the permission sets in list order; changing the list while enumerating
            // throws.
            return this.Collection.GetEnumerator();
        }
    }

    /// <summary>
    /// ListCollectionExtension class
    /// </summary>
    public static class ListCollectionExtension
    {
        /// <summary>
        /// GetById
        /// </summary>
        /// <param name="liste">the list</param>
        /// <param name="objectId">the Id</param>
        /// <returns>the object, null if none was found</returns>
        public static ObjectPermissionCollection GetById(this List<ObjectPermissionCollection> liste, Guid objectId)
        {
            // Linear search that returns the first match, so with duplicate ids later entries are
            // never found. An empty list returns null.
            foreach (ObjectPermissionCollection element in liste)
            {
                if (element.CollectionObjectId == objectId)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the by id.
        /// </summary>
        /// <param name="liste">The liste.</param>
        /// <param name="objectId">The object id.</param>
        /// <returns></returns>
        public static PermissionSet GetById(this List<PermissionSet> liste, Guid objectId)
        {
            foreach (PermissionSet element in liste)
            {
                // Matches on the right's identifier, not on an id of the permission set itself; a
                // set whose Right is null throws here.
                if (element.Right.RightId == objectId)
                {
                    return element;
                }
            }
            return null;
        }
    }
}
