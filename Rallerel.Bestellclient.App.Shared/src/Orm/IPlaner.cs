namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Ein Einkaufsplaner des Lieferanten.
    /// </summary>
    public interface IPlaner
    {
        /// <summary>Planernummer</summary>
        int PlanerId { get; }
        /// <summary>Bezeichnung des Planers</summary>
        string Bezeichnung { get; }
    }
}
