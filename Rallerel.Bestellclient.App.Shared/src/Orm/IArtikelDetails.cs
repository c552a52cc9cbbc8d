namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Detailangaben zu einem Artikel (Cover, Darsteller, Regie, Inhalt).
    /// </summary>
    public interface IArtikelDetails
    {
        /// <summary>Id des Artikels</summary>
        int ArtikelId { get; }
        /// <summary>Adresse des Coverbildes</summary>
        string CoverUrl { get; }
        /// <summary>Darsteller</summary>
        string[] Darsteller { get; }
        /// <summary>Regie</summary>
        string[] Regie { get; }
        /// <summary>Inhaltsbeschreibung</summary>
        string Inhaltsbeschreibung { get; }
    }
}
