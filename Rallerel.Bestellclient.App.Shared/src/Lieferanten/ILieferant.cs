using System;

namespace Rallerel.Bestellclient.App.Shared.Lieferanten
{
    /// <summary>
    /// Ein Lieferanten-Provider.
    /// </summary>
    public interface ILieferant
    {
        /// <summary>Feste Id des Providers</summary>
        Guid Id { get; }
        /// <summary>Name des Lieferanten</summary>
        string Name { get; }
        /// <summary>Der Webservice des Lieferanten</summary>
        ILieferantenWebService WebService { get; }
        /// <summary>Zeigt die Einstellungen des Providers (z.B. die Webservice-Adresse)</summary>
        void ShowSettingsForm();
    }
}
