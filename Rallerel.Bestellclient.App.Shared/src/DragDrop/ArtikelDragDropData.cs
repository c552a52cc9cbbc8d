using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.DragDrop
{
    /// <summary>
    /// Inhalt beim Ziehen von Artikeln, z.B. aus einem ArtikelBrowser auf eine Merkliste.
    /// </summary>
    public class ArtikelDragDropData
    {
        public ArtikelDragDropData(List<IArtikel> artikel, int planerId)
        {
            Artikel = artikel;
            PlanerId = planerId;
        }

        public List<IArtikel> Artikel { get; private set; }
        public int PlanerId { get; private set; }
    }
}
