/*
 * Keeps one static registry of form managers keyed by display type and exposes the one matching
 * the current FormStyle. The first manager added picks the style if none was set, so FormManager
 * returns null until a manager for FormStyle is added.
 */
using System.Collections;
using Rallerel.Herkules.SharedInterfaces.GUI;
using Rallerel.Herkules.SharedInterfaces.Factorys;

namespace Rallerel.Herkules.Kernel.GUI
{
    public class FormManagerStorage
    {
        static DisplayType _formStyle = DisplayType.None;
        static Hashtable FormManagers = new Hashtable();
        public static DisplayType FormStyle
        {
            get { return _formStyle; }
            set { _formStyle = value; }
        }
        /// <summary>
        /// будет использоватся в меню  и для остальных Form
        /// </summary>
        /// <param name="formManager"></param>
        /// <param name="type"></param>
        public static void AddFormManager(IFormManager formManager, DisplayType type)
        {
            // Hashtable.Add throws ArgumentException if a manager for this display type is already
            // registered.
            FormManagers.Add(type, formManager);
            if (FormStyle == DisplayType.None)
                FormStyle = type;
        }

        /// <value>The form manager.</value>
        public static IFormManager FormManager
        {
            get
            {
                return (IFormManager)FormManagers[FormStyle];
            }
        }
    }
}
