/*
 * Describes a category of application functions. It is a lookup entry keyed by a Guid with display
 * text, and it adds a function-group title, a tooltip and a list of ApplicationCategoryFunction
 * entries. The list starts empty and callers fill it. Nothing here checks that each added
 * function's ApplicationCategoryId matches this category's id.
 */
using System;
using Rallerel.Herkules.SharedInterfaces.Misc;
using Rallerel.Herkules.SharedInterfaces.Sys;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public class ApplicationCategory : LookUpObject<Guid, string>
    {
        private string _FunctionGroupTitle;
        private string _FunctionGroupToolTip;

        public ApplicationCategory(Guid categoryId, string displayText, string functionGroupTitle, string functionGroupToolTip)
            : base(categoryId, displayText, "{1}")
        {
            FunctionGroupTitle = functionGroupTitle;
            FunctionGroupToolTip = functionGroupToolTip;
        }


        /// <summary>
        /// Returns the Value inherited from the lookup base under a category-specific name.
        /// </summary>
        public Guid CategoryId
        {
            get { return Value; }
        }


        public string FunctionGroupTitle
        {
            get { return _FunctionGroupTitle; }
            set { _FunctionGroupTitle = value; }
        }


        public string FunctionGroupToolTip
        {
            get { return _FunctionGroupToolTip; }
            set { _FunctionGroupToolTip = value; }
        }


        private System.Collections.Generic.List<ApplicationCategoryFunction> _Functions =
            new System.Collections.Generic.List<ApplicationCategoryFunction>();

        /// <summary>
        /// There is no setter, so every caller adds to and removes from this same list instance,
        /// created when the object is constructed.
        /// </summary>
        public System.Collections.Generic.List<ApplicationCategoryFunction> Functions
        {
            get { return _Functions; }
        }
    }
}
