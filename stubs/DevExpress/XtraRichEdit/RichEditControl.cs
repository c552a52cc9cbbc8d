// Stand-in for DevExpress (DevExpress.XtraRichEdit), which no package registry serves here.
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.Services.Implementation;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// A rich text editor over RichTextBox with a service list; a registered ISyntaxHighlightService
    /// is run after every change of the text.
    /// </summary>
    public class RichEditControl : RichTextBox
    {
        private readonly ServiceContainer services = new ServiceContainer();

        /// <summary>The registered service of a type, or null.</summary>
        public T GetService<T>() where T : class
        {
            return services.GetService(typeof(T)) as T;
        }

        /// <summary>Registers a service.</summary>
        public void AddService(Type serviceType, object serviceInstance)
        {
            services.AddService(serviceType, serviceInstance);
        }

        /// <summary>Removes a registered service.</summary>
        public void RemoveService(Type serviceType)
        {
            services.RemoveService(serviceType);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ISyntaxHighlightService highlighter = GetService<ISyntaxHighlightService>();
            if (highlighter != null) highlighter.Execute();
        }
    }
}

namespace DevExpress.XtraRichEdit.Services.Implementation
{
    /// <summary>Colours the text of a RichEditControl.</summary>
    public interface ISyntaxHighlightService
    {
        /// <summary>Colours the text after a change.</summary>
        void Execute();

        /// <summary>Colours the whole text now.</summary>
        void ForceExecute();
    }
}

namespace DevExpress.XtraRichEdit.Model
{
    /// <summary>Names the namespace that the code imports; it holds nothing the code uses.</summary>
    internal static class NamespaceMarker
    {
    }
}
