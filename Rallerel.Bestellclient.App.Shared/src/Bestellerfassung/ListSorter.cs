/*
 * Sorts a list in place by the value of a named property read through reflection, comparing the
 * values as IComparable, and returns the same list instance it was given.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    public static class ListSorter
    {
        public static List<T> Sort<T>(List<T> listToSort,  string propertyName, SortDirection direction)
        {
            try
            {
                // Any exception thrown while sorting is swallowed here, and the list is returned
                // in whatever order it has at that point.
                listToSort.Sort(delegate(T x, T y)
            {
                // The property is looked up on each element's runtime type. If an element lacks
                // the property, the lookup is null and GetValue throws into the empty catch below,
                // so that element's value counts as null.
                PropertyInfo propertyX = x.GetType().GetProperty(propertyName);//column to sort.

                PropertyInfo propertyY = y.GetType().GetProperty(propertyName);//column to sort.

                object valueX = null, valueY = null;
                try
                {
                    valueX = propertyX.GetValue(x, null);
                }
                catch { }

                try
                {
                    valueY = propertyY.GetValue(y, null);
                }
                catch { }

                return SortValues(valueX, valueY, direction);
            });
            }
            catch
            {
                
            }
            return listToSort;
        }

        private static int SortValues(object value1, object value2, SortDirection direction)
        {

            // Nulls sort after non-null values in both directions. For example, (null, 5) returns
            // 1, which puts the null last.
            if (value1 == null || value2 == null)
            {
                if (value1 == null && value2 == null)
                {
                    return 0;
                }
                else if (value1 == null)
                {
                    return 1;
                }
                else
                    return -1;
            }
            else if (value1.GetType().GetInterface("IComparable") != null)
            {
                IComparable comparable1 = (IComparable)value1;
                IComparable comparable2 = (IComparable)value2;
                // Descending order swaps the operands instead of negating the result.
                if (direction == SortDirection.Ascending)
                    return comparable1.CompareTo(comparable2);
                else
                    return comparable2.CompareTo(comparable1);
            }
            else
            {
                // Values whose type does not implement IComparable compare as equal.
                return 0;
            }
        }
    }
}
