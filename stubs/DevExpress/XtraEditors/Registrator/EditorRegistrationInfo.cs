// Stand-in for DevExpress (DevExpress.XtraEditors.Registrator, .Drawing, .ViewInfo, .Mask), which no package registry serves here.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>The registered editors: an editor's settings object is made from the entry of its EditorTypeName.</summary>
    public class EditorRegistrationInfo
    {
        private static readonly EditorRegistrationInfo defaultInfo = new EditorRegistrationInfo();
        private readonly EditorClassInfoCollection editors = new EditorClassInfoCollection();

        /// <summary>The registry.</summary>
        public static EditorRegistrationInfo Default
        {
            get { return defaultInfo; }
        }

        /// <summary>The registered editors.</summary>
        public EditorClassInfoCollection Editors
        {
            get { return editors; }
        }
    }

    /// <summary>The registered editors by name.</summary>
    public class EditorClassInfoCollection : List<EditorClassInfo>
    {
        /// <summary>The editor registered under a name, or null.</summary>
        public EditorClassInfo this[string name]
        {
            get { return Find(e => e.Name == name); }
        }
    }

    /// <summary>A registered editor: name, editor type and settings type.</summary>
    public class EditorClassInfo
    {
        /// <summary>Creates the entry.</summary>
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
            Image = image;
        }

        /// <summary>Name of the editor.</summary>
        public string Name { get; private set; }
        /// <summary>Type of the editor.</summary>
        public Type EditorType { get; private set; }
        /// <summary>Type of its settings.</summary>
        public Type PropertiesType { get; private set; }
        /// <summary>Type of its view info.</summary>
        public Type ViewInfoType { get; private set; }
        /// <summary>Its painter.</summary>
        public BaseEditPainter Painter { get; private set; }
        /// <summary>Shown in designers.</summary>
        public bool DesignTimeVisible { get; private set; }
        /// <summary>Toolbox image.</summary>
        public Image Image { get; private set; }
    }

    /// <summary>Names the static method that registers a settings type's editor.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        /// <summary>Creates the attribute.</summary>
        public UserRepositoryItemAttribute(string registerMethodName)
        {
            RegisterMethodName = registerMethodName;
        }

        /// <summary>Name of the registering method.</summary>
        public string RegisterMethodName { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws an editor (drawing is left to Windows Forms here).</summary>
    public class BaseEditPainter
    {
    }

    /// <summary>Draws a text editor.</summary>
    public class TextEditPainter : BaseEditPainter
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Layout data of an editor.</summary>
    public class BaseEditViewInfo
    {
    }

    /// <summary>Layout data of a text editor.</summary>
    public class TextEditViewInfo : BaseEditViewInfo
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Kind of an input mask.</summary>
    public enum MaskType { None, Numeric, DateTime, RegEx, Simple }

    /// <summary>An input mask.</summary>
    public class MaskProperties
    {
        /// <summary>The mask, e.g. "N00" or "P".</summary>
        public string EditMask { get; set; }

        /// <summary>Kind of the mask.</summary>
        public MaskType MaskType { get; set; }

        /// <summary>Values are shown in the mask's format.</summary>
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
