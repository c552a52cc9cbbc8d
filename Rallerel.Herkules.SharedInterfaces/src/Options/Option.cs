/*
 * Holds one configurable option identified by a Guid, whose value falls back to a default given at
 * construction and raises OnValueChanged when replaced. It also carries a control factory delegate
 * and ids linking it to a category and a module. OptionCategorie is a separate record that names a
 * category and points to its parent by Guid, so categories form a tree through ids rather than
 * object references.
 */
using System;
using System.Windows.Forms;
using Rallerel.Herkules.SharedInterfaces.GUI;

namespace Rallerel.Herkules.SharedInterfaces.Options
{
    public class Option
    {
        #region privates...
        private OptionType _defaultOptionType;
        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        private Type _dataType;

        private GUI.OptionControls.CreateOptionControlEventHandler _createOptionControl;

        private Guid _optionId;

        private object _value;
        private object _defaultValue;

        private Guid _categorieId;

        private Guid _moduleId;

        private string _name;

        #endregion

        #region publics...
        public Option(Guid optionId, object defaultValue, OptionType defaultOptionType)
        {
            OptionId = optionId;
            // Written to the field directly because DefaultValue has no setter, which fixes the
            // default for the lifetime of the option.
            _defaultValue = defaultValue;
            DefaultOptionType = defaultOptionType;
        }
        #endregion

        #region properties...
        public OptionType DefaultOptionType
        {
            get { return _defaultOptionType; }
            set { _defaultOptionType = value; }
        }

        public Type DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public GUI.OptionControls.CreateOptionControlEventHandler CreateOptionControl
        {
            get { return _createOptionControl; }
            set { _createOptionControl = value; }
        }

        public Guid OptionId
        {
            get { return _optionId; }
            set { _optionId = value; }
        }

        #region Events...
        public event EventHandler OnValueChanged;
        #endregion

        public object Value
        {
            get
            {
                // A null stored value means no value of its own, so reading returns the default;
                // assigning null reverts the option to its default.
                if (_value == null)
                {
                    return DefaultValue;
                }
                return _value;
            }
            set
            {
                // Both sides are object, so this is a reference comparison: a freshly boxed value
                // type with the same value still counts as a change and raises the event.
                if (_value != value)
                {
                    _value = value;

                    if (OnValueChanged != null)
                    {
                        OnValueChanged(this, new EventArgs());
                    }
                }
            }
        }

        public T GetValue<T>()
        {
            // Plain cast: a boxed value must be unboxed to its exact type, so a boxed int read as
            // long throws InvalidCastException, and a null value read with a value-type T throws
            // NullReferenceException.
            return ((T)Value);
        }

        public object DefaultValue
        {
            get { return _defaultValue; }            
        }

        public Guid CategorieId
        {
            get { return _categorieId; }
            set { _categorieId = value; }
        }

        public Guid ModuleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        #endregion
    }

    public class OptionCategorie
    {
        #region privates...

        private Guid _categorieId;

        private string _name;

        private Guid  _parentCategorieId;
                
        #endregion

        #region publics...
        /// <summary>
        /// Leaves both ids at Guid.Empty and Name null.
        /// </summary>
        public OptionCategorie()
        { 
        }

        public OptionCategorie(Guid categoryId, string bezeichnung)
        {
            CategorieId = categoryId;
            Name = bezeichnung;
        }

        public OptionCategorie(Guid categoryId, string bezeichnung, Guid parentCategoryId)
        {
            CategorieId = categoryId;
            Name = bezeichnung;
            ParentCategorieId = parentCategoryId;
        }
        #endregion

        #region properties...
        public Guid CategorieId
        {
            get { return _categorieId; }
            set { _categorieId = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Guid ParentCategorieId
        {
            get { return _parentCategorieId; }
            set { _parentCategorieId = value; }
        }
        #endregion
    }
}
