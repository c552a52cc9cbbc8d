/*
 * Gives the option and permission registration lists one shared GetById call, picked by the list's
 * element type at compile time; each overload wraps List.Find with a predicate on that type's own
 * id property.
 */
using System;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.Options;
using Rallerel.Herkules.SharedInterfaces.Permissions;

namespace Rallerel.Herkules.SharedInterfaces.Misc
{
    /// <summary>
    /// Lookups by id in the registration lists; each returns the first match, or null.
    /// </summary>
    public static class GenericListExtensions
    {
        public static Option GetById(this List<Option> liste, Guid objectId)
        {
            return liste.Find(element => element.OptionId == objectId);
        }

        public static OptionCategorie GetById(this List<OptionCategorie> liste, Guid objectId)
        {
            return liste.Find(element => element.CategorieId == objectId);
        }

        public static Right GetById(this List<Right> liste, Guid objectId)
        {
            return liste.Find(element => element.RightId == objectId);
        }

        public static RightsCategory GetById(this List<RightsCategory> liste, Guid objectId)
        {
            // Each overload must compare the property of its own type, such as CategoryId here
            // against CategorieId for option categories, so adding a list type means adding an
            // overload with its own id field.
            return liste.Find(element => element.CategoryId == objectId);
        }
    }
}
