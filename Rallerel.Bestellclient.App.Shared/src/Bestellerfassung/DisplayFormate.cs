using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraEditors.Drawing;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors.Controls;


namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    // Add RepositoryItemCustomTextEdit to the DevExpress EditorRegistrationInfo repository.
    // Note the registration script in the static constructor. This constructor is called only once on first access 
    // to the RepositoryItemCustomTextEdit.
    [UserRepositoryItem("RegisterCustomTextEdit")]
    public class RepositoryItemCustomTextEdit : RepositoryItemTextEdit
    {
        #region Editors registration
        /// <summary>
        /// The editor registers under this name, and EditorTypeName in both classes returns it, so
        /// the registry entry and the editors always refer to the same name.
        /// </summary>
        public const string CustomEditName = "CustomTextEdit";

        /// <summary>
        /// Runs once, before the type is first used, so the editor is in the registry before any
        /// repository item of this type exists.
        /// </summary>
        static RepositoryItemCustomTextEdit()
        {
            RegisterCustomTextEdit();
        }
        #endregion
        private bool useDefaultMode;
        public RepositoryItemCustomTextEdit()
            : base()
        {
           
            // New items start in default mode until UseDefaultMode is set otherwise.
            this.useDefaultMode = true;
        }
        public override string EditorTypeName { get { return CustomEditName; } }

        // Register CustomTextEdit the list of available factories.
        public static void RegisterCustomTextEdit()
        {

            // img stays null if the resource is missing or cannot be read; the catch swallows that
            // failure and registration goes ahead without a toolbox image.
            Image img = null;
            try
            {
                img = (Bitmap)Bitmap.FromStream(
                    Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "DevExpress.CustomEditors.CustomEdit.bmp"));
            }
            catch { }
            // Links the name to the editor, the repository item, the view info and the painter.
            // The standard TextEdit view info and painter are reused, so this editor draws like a
            // plain TextEdit.
            EditorRegistrationInfo.Default.Editors.Add(
                new EditorClassInfo(
                   CustomEditName,
                   typeof(CustomTextEdit),
                   typeof(RepositoryItemCustomTextEdit),
                   typeof(TextEditViewInfo),
                   new TextEditPainter(),
                 true, img));
        }
        public bool UseDefaultMode
        {
            get { return this.useDefaultMode; }
            set
            {
                // Only a real change raises OnPropertiesChanged, so setting the same value does
                // not refresh the editors.
                if (this.useDefaultMode != value)
                {
                    this.useDefaultMode = value;
                    this.OnPropertiesChanged();
                }
            }
        }
        // Please note: RepositoryItem.Assign(item) is required for banded grids and the TreeList control.
        // (the base implementation automatically creates the RepositoryItem's clones when needed).
        public override void Assign(RepositoryItem item)
        {
            // BeginUpdate and EndUpdate group the change notifications. The finally block makes
            // sure EndUpdate runs even on the early return or if base.Assign throws.
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemCustomTextEdit source = item as RepositoryItemCustomTextEdit;
                // A source of another type copies only the base settings.
                if (source == null) return;
                // Writes the field directly, so no separate change notification fires inside the
                // update block.
                this.useDefaultMode = source.UseDefaultMode;
            }
            finally
            {
                EndUpdate();
            }
        }
    }
    // the editor overrides the EditorTypeName property, hides the Properties property to enable code completion for this property
    // and selects the whole text when it gets the focus.
    public class CustomTextEdit : TextEdit
    {
        // Registers the editor on first access to the CustomTextEdit type.
        static CustomTextEdit()
        {
            // This type also registers, so the editor is registered whichever of the two types is
            // touched first.
            RepositoryItemCustomTextEdit.RegisterCustomTextEdit();
        }
        public override string EditorTypeName
        {
            get
            {
                return RepositoryItemCustomTextEdit.CustomEditName;
            }
        }
        // to enable code completion for the RepositoryItemCustomTextEdit properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomTextEdit Properties { get { return base.Properties as RepositoryItemCustomTextEdit; } }
        public CustomTextEdit()
            : base()
        {
            // Selecting everything on focus lets the user's first keystroke replace the whole
            // value.
            this.GotFocus += new EventHandler(CustomTextEdit_GotFocus);
        }
        void CustomTextEdit_GotFocus(object sender, EventArgs e)
        {
            this.SelectAll();
        }
    }
}
