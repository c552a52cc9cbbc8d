/*
 * Defines a request for the quantities a branch has already ordered under a planner, identified by
 * customer, branch and planner id and carrying article/quantity positions, plus plain default
 * implementations of both interfaces.
 */
using System.Collections.Generic;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Anfrage (und Antwort) der bereits bestellten Mengen einer Filiale für einen Planer.
    /// </summary>
    public interface IBestellmengenAnfrage
    {
        int KundenId { get; set; }
        int FilialId { get; set; }
        int PlanerId { get; set; }
        List<IBestellmengenAnfragePosition> MengenPositionen { get; }
    }

    /// <summary>
    /// Eine Artikelmenge einer IBestellmengenAnfrage.
    /// </summary>
    public interface IBestellmengenAnfragePosition
    {
        int ArtikelId { get; set; }
        int Menge { get; set; }
    }

    public class DefaultBestellmengenAnfrage : IBestellmengenAnfrage
    {
        public int KundenId { get; set; }
        public int FilialId { get; set; }
        public int PlanerId { get; set; }

        private List<IBestellmengenAnfragePosition> _MengenPositionen = new List<IBestellmengenAnfragePosition>();
        /// <summary>
        /// Has only a getter, so callers add positions to this list in place; it starts empty
        /// rather than null.
        /// </summary>
        public List<IBestellmengenAnfragePosition> MengenPositionen
        {
            get { return _MengenPositionen; }
        }
    }

    public class DefaultBestellmengenAnfragePosition : IBestellmengenAnfragePosition
    {
        public int ArtikelId { get; set; }
        public int Menge { get; set; }
    }
}
