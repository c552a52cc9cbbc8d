// Stand-in for DevExpress (DevExpress.Utils tool tips), which no package registry serves here.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    /// <summary>A tool tip made of title, text and separator items.</summary>
    public class SuperToolTip
    {
        private readonly List<object> items = new List<object>();

        /// <summary>The items of the tool tip, in display order.</summary>
        public List<object> Items
        {
            get { return items; }
        }
    }
}
