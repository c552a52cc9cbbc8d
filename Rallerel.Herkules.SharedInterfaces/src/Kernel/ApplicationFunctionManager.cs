using System;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.GUI;

namespace Rallerel.Herkules.SharedInterfaces.Kernel
{
    /// <summary>
    /// Holds the application's function categories and the functions filed under them.
    /// </summary>
    public class ApplicationFunctionManager
    {
        private List<ApplicationCategory> _categories = new List<ApplicationCategory>();

        /// <summary>The registered categories in order of registration.</summary>
        public List<ApplicationCategory> Categories { get { return _categories; } }

        /// <summary>Registers a category; a second category with the same id is ignored.</summary>
        public void RegisterCategory(ApplicationCategory category)
        {
            if (GetCategory(category.CategoryId) == null)
                _categories.Add(category);
        }

        /// <summary>Files the function under its category; returns false when the category is not registered.</summary>
        public bool RegisterFunction(ApplicationCategoryFunction function)
        {
            ApplicationCategory category = GetCategory(function.ApplicationCategoryId);
            if (category == null)
                return false;
            category.Functions.Add(function);
            return true;
        }

        /// <summary>The category with this id, or null.</summary>
        public ApplicationCategory GetCategory(Guid categoryId)
        {
            return _categories.Find(c => c.CategoryId == categoryId);
        }
    }
}
