/*
 * Models a flat list that holds three kinds of rows: two fixed roots, lists, and article rows
 * whose ParentId points at their list. An entry's kind comes from its data. An entry with an
 * article or a positive ArtikelId is an article, an entry whose Id matches a fixed root is a root,
 * and anything else is a list. The extension methods query and edit such a List<MerklistenEntry>
 * by matching ParentId against a list's Id: they collect a list's articles, find a planer id
 * shared by its children, or remove those children.
 */
using System;
using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Properties;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Panel.Merkliste
{
	[Serializable]
	public class MerklistenEntry
	{
		public MerklistenEntry()
		{ }
		/// <summary>
		/// Creates an article row under list parentId with a fresh Id; Name comes from the article
		/// title and ImageIndex is 3.
		/// </summary>
		public MerklistenEntry(Guid parentId, IArtikel artikel, int planerId)
		{
			this.Id = Guid.NewGuid();
			this.ParentId = parentId;
			this.Name = artikel.Titel;
			this.ImageIndex = 3;
			this.PlanerId = planerId;
			this.Artikel = artikel;
			this.ArtikelId = artikel.Artikelnummer;
		}
		public MerklistenEntry(Guid parentId, IArtikel artikel)
		{
			this.Id = Guid.NewGuid();
			this.ParentId = parentId;
			this.Name = artikel.Titel;
			this.ImageIndex = 3;
			this.Artikel = artikel;
			this.ArtikelId = artikel.Artikelnummer;
		}

		public MerklistenEntry(Guid id, Guid parentId, string name, int imageIndex)
		{
			this.Id = id;
			this.ParentId = parentId;
			this.Name = name;
			this.ImageIndex = imageIndex;
		}
		/// <summary>
		/// Creates a new list with a fresh Id and an empty stored parent; its ParentId getter still
		/// reports one of the fixed roots.
		/// </summary>
		public MerklistenEntry(string name)
		{
			this.Id = Guid.NewGuid();
			this.ParentId = System.Guid.Empty;
			this.Name = name;
			this.ImageIndex = 2;
		}
		private int _ArtikelId;
		public int ArtikelId
		{
			get { return _ArtikelId; }
			set { _ArtikelId = value; }
		}
		private Guid _Id;
		public Guid Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		private Guid _ParentId;
		public Guid ParentId
		{
			// Only an article entry (Artikel set or ArtikelId > 0) returns the stored parent. Any
			// other entry reports a root: PlanerBezogen when PlanerId > 0, otherwise
			// PlanerLos.
			get
			{
				if(this.IsArtikel)
				{
					return _ParentId;
				}
				else
				{
					if(this.PlanerId > 0)
					{
						return MerklistenEntry.PlanerBezogen.Id;
					}
					else
					{
						return MerklistenEntry.PlanerLos.Id;
					}
				}
			}
			set { _ParentId = value; }
		}

		/// <summary>
		/// Artikel is left out of serialization, so after a round trip IsArtikel depends on
		/// ArtikelId &gt; 0 and GetMerklistenArtikel skips those entries.
		/// </summary>
		[NonSerialized]
		private IArtikel _Artikel;
		public Rallerel.Bestellclient.App.Shared.Orm.IArtikel Artikel
		{
			get { return _Artikel; }
			set { _Artikel = value; }
		}
		private int _PlanerId;

		public int PlanerId
		{
			get { return _PlanerId; }
			set { _PlanerId = value; }
		}
		private int _ImageIndex;
		public int ImageIndex
		{
			get { return _ImageIndex; }
			set { _ImageIndex = value; }
		}
		private string _Name;
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		/// <summary>
		/// Example: a list named Bau with PlanerId 7 and no article shows as "Bau [Planer 7]";
		/// article rows show only their name. Setting it writes Name.
		/// </summary>
		public string DisplayText
		{
			get
			{
				if (this.Artikel == null && this.PlanerId > 0)
				{
					return string.Format("{0} [Planer {1}]", this.Name, this.PlanerId);
				}
				else
				{
					return this.Name;
				}
			}
			set { this.Name = value; }
		}
		public bool IsArtikel
		{
			get
			{
				if (this.Artikel != null || this.ArtikelId > 0)
				{
					return true;
				}
				else
				{
					return false;
				}

			}
		}
		public bool IsMerkliste
		{
			get
			{
				if (this.IsArtikel == true || this.IsFixedRootEntry == true)
				{
					return false;
				}
				else
				{
					return true;
				}

			}
		}
		public bool IsFixedRootEntry
		{
			get
			{
				if (this.Id == MerklistenEntry.PlanerLos.Id || this.Id == MerklistenEntry.PlanerBezogen.Id)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}


		/// <summary>
		/// Each access builds a new instance, so roots are compared by Id, as IsFixedRootEntry
		/// does, never by reference.
		/// </summary>
		public static MerklistenEntry PlanerBezogen
		{
			get { return new MerklistenEntry(new System.Guid("{88D62DC2-CCA6-450b-B73A-8A2A8C178C81}"), System.Guid.Empty, "Planerbezoge Listen", 0); }
		}
		public static MerklistenEntry PlanerLos
		{
			get { return new MerklistenEntry(new System.Guid("{3753A050-4B60-499f-87E3-7ED8CA1DEA6F}"), System.Guid.Empty, "Planerlose Listen", 1); }
		}
		public override string ToString()
		{
			return this.Name;
		}
	}
	public static class MerklistenExtensions
	{
		/// <summary>
		/// Artikel einer Merkliste aus der internen Listenliste holen.
		/// </summary>
		public static List<IArtikel> GetMerklistenArtikel(this List<MerklistenEntry> liste, Guid listenId)
		{
			List<IArtikel> a = new List<IArtikel>();
			foreach (MerklistenEntry entry in liste)
			{
				if (entry.ParentId == listenId && entry.Artikel != null)
				{
					a.Add(entry.Artikel);
				}
			}
			return a;
		}
		/// <summary>
		/// Returns the one positive PlanerId shared by all children of listenId and ignores
		/// children with 0. Example: children 5, 0, 5 give 5; children 5 and 7 set -1 and stop,
		/// which is reported as 0, as is a list with no positive child.
		/// </summary>
		public static int GetMerklistenPlanerId(this List<MerklistenEntry> liste, Guid listenId)
		{
			int planerId = 0;
			foreach (MerklistenEntry entry in liste)
			{
				if (entry.ParentId == listenId)
				{
					if (entry.PlanerId > 0)
					{
						if (planerId > 0)
						{
							if (planerId != entry.PlanerId)
							{
								planerId = -1;
								break;
							}
						}
						planerId = entry.PlanerId;
					}
				}
			}
			if (planerId < 0)
			{
				planerId = 0;
			}
			return planerId;
		}
		/// <summary>
		/// Returns the first entry whose Id equals parentId, or null if there is none.
		/// </summary>
		public static MerklistenEntry GetParentEntry(this List<MerklistenEntry> liste, Guid parentId)
		{
			foreach (MerklistenEntry entry in liste)
			{
				if (entry.Id == parentId)
				{
					return entry;
				}
			}
			return null;
		}

		public static List<MerklistenEntry> GetMerklisten(this List<MerklistenEntry> liste)
		{
			List<MerklistenEntry> merklisten = new List<MerklistenEntry>();
			foreach (MerklistenEntry entry in liste)
			{
				if (entry.IsMerkliste)
				{
					merklisten.Add(entry);
				}
			}
			return merklisten;
		}
		/// <summary>
		/// Überprüfen ob diese Merkliste bereits vorhanden ist.
		/// </summary>
		public static bool ContainsMerklistenName(this List<MerklistenEntry> liste, string name)
		{
			// Uses exact string equality against every entry, including article rows, whose Name
			// is the article title.
			foreach (MerklistenEntry entry in liste)
			{
				if (entry.Name == name)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Only list entries count; an article or root with that Id gives false.
		/// </summary>
		public static bool ContainsMerklistenId(this List<MerklistenEntry> liste, Guid id)
		{
			foreach (MerklistenEntry entry in liste)
			{
				if (entry.IsMerkliste)
				{
					if (entry.Id == id)
					{
						return true;
					}
				}
			}
			return false;
		}
		public static bool MerklisteContainsArtikel(this List<MerklistenEntry> liste, Guid merklistenId, int artikelId)
		{
			foreach (MerklistenEntry entry in liste)
			{
				if (entry.ParentId == merklistenId)
				{
					if (entry.ArtikelId == artikelId)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// A list that gets a PlanerId &gt; 0 here afterwards reports PlanerBezogen as its parent,
		/// so this call also decides under which root each list appears through ParentId.
		/// </summary>
		public static void SetPlanerIds(this List<MerklistenEntry> liste)
		{
			foreach (MerklistenEntry entry in liste)
			{
				if (entry.IsMerkliste)
				{
					entry.PlanerId = GetPlanerId(liste, entry.Id);
				}
			}
		}
		/// <summary>
		/// Unlike GetMerklistenPlanerId, children with PlanerId 0 count here. The first child fixes
		/// the value and any different one yields 0. Example: children 5, 5 give 5; children 5, 0
		/// give 0; with no children the value stays -1 and is returned as 0.
		/// </summary>
		public static int GetPlanerId(this List<MerklistenEntry> liste, Guid parentId)
		{
			int planerId = -1;
			foreach (MerklistenEntry entry in liste)
			{
				if (entry.ParentId == parentId)
				{
					if (planerId >= 0)
					{
						if (planerId != entry.PlanerId)
						{
							planerId = 0;
							break;
						}
					}
					else
					{
						planerId = entry.PlanerId;
					}
				}
			}
			if (planerId == -1)
			{
				planerId = 0;
			}
			return planerId;
		}

		public static void RemoveSubEntries(this List<MerklistenEntry> liste, Guid parentId)
		{
			// Walks backwards so that removing an item does not shift the entries still to be
			// visited.
			for (int i = liste.Count - 1; i >= 0; i--)
			{
				MerklistenEntry entry = liste[i];
				if (entry.ParentId == parentId)
				{
					liste.Remove(entry);
				}
			}
		}
	}
}
