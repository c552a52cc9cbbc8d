using System;

namespace Rallerel.Herkules.SharedInterfaces.Factorys
{
    /// <summary>
    /// Kind of user interface a form factory or form manager serves.
    /// </summary>
    public enum DisplayType
    {
        None = 0,
        App = 1
    }

    /// <summary>
    /// A form factory of a presentation layer, registered under its id and display type.
    /// </summary>
    public interface IFormFactory
    {
        Guid FactoryId { get; }
        DisplayType DisplayType { get; }
    }

    /// <summary>
    /// Holds the form factories per display type.
    /// </summary>
    public interface IFormFactoryManager
    {
        /// <summary>The factory with this id in the current display type.</summary>
        IFormFactory this[Guid factoryId] { get; }
        /// <summary>The display type in use.</summary>
        DisplayType DisplayType { get; set; }
        /// <summary>Registers a factory for a display type.</summary>
        void RegisterFormFactory(IFormFactory factory, Guid factoryId, DisplayType type);
    }
}
