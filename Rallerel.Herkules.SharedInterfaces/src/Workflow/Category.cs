/*
 * Describes a workflow category with its own Guid, a parent Guid and a display name; ParentId ties
 * categories into a hierarchy by id, and every property stays writable after construction.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Workflow
{
    public class Category
    {
        #region privates...

        private Guid _categoryId; 
        
        private Guid _parentId;

        private string _name;       

        #endregion

        #region publics...
        public Category(Guid categoryId, string name)
        {
            CategoryId = categoryId;
            // Set explicitly to Guid.Empty, the same value the field already holds by default.
            ParentId = Guid.Empty;
            Name = name;
        }

        public Category(Guid categoryId, Guid parentId, string name)
        {
            CategoryId = categoryId;
            ParentId = parentId;
            Name = name;
        }
        #endregion

        #region properties...

        public Guid CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }

        public Guid ParentId
        {
            get { return _parentId; }
            set { _parentId = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        #endregion
    }
}
