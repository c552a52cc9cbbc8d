using System;

namespace Rallerel.Herkules.SharedInterfaces.Permissions
{
    /// <summary>
    /// Ein Recht, das Modulen erteilt oder verweigert wird.
    /// </summary>
    public class Right
    {
        private Guid _rightId;
        private string _title;
        private string _toolTip;
        private Guid _categoryId;

        public Right(Guid rightId, string title, string toolTip, Guid categoryId)
        {
            _rightId = rightId;
            _title = title;
            _toolTip = toolTip;
            _categoryId = categoryId;
        }

        public Guid RightId { get { return _rightId; } set { _rightId = value; } }
        /// <summary>Bezeichnung des Rechts.</summary>
        public string Title { get { return _title; } set { _title = value; } }
        /// <summary>Beschreibung des Rechts.</summary>
        public string ToolTip { get { return _toolTip; } set { _toolTip = value; } }
        /// <summary>Kategorie, zu der das Recht gehört.</summary>
        public Guid CategoryId { get { return _categoryId; } set { _categoryId = value; } }
    }

    /// <summary>
    /// Eine Kategorie von Rechten; Kategorien bilden über ParentCategoryId einen Baum.
    /// </summary>
    public class RightsCategory
    {
        private Guid _categoryId;
        private string _name;
        private Guid _parentCategoryId;

        public RightsCategory(Guid categoryId, string name)
            : this(categoryId, name, Guid.Empty)
        {
        }

        public RightsCategory(Guid categoryId, string name, Guid parentCategoryId)
        {
            _categoryId = categoryId;
            _name = name;
            _parentCategoryId = parentCategoryId;
        }

        public Guid CategoryId { get { return _categoryId; } set { _categoryId = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        /// <summary>Guid.Empty bei einer Kategorie ohne Elternkategorie.</summary>
        public Guid ParentCategoryId { get { return _parentCategoryId; } set { _parentCategoryId = value; } }
    }

    /// <summary>
    /// Eine Benutzergruppe; ohne eigenes Recht gilt das der Elterngruppe.
    /// </summary>
    public class UserGroup
    {
        private Guid _userGroupId;
        private string _name;
        private UserGroup _parentUserGroup;

        public UserGroup(Guid userGroupId, string name)
        {
            _userGroupId = userGroupId;
            _name = name;
        }

        public Guid UserGroupId { get { return _userGroupId; } set { _userGroupId = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        /// <summary>Null bei einer Gruppe ohne Elterngruppe.</summary>
        public UserGroup ParentUserGroup { get { return _parentUserGroup; } set { _parentUserGroup = value; } }
    }
}
