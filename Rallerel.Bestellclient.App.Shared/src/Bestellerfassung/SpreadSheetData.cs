/*
 * Presents an order quantity matrix of branches (FilialListe) and articles (ArtikelListe) as a
 * DevExpress grid of unbound columns. IsTwisted picks the layout: when set, rows are branches and
 * data columns are articles; otherwise rows are articles and data columns are branches. Data
 * columns 0..n-1 are followed by three computed columns: amount, quantity total and row header.
 * CreateGridDataSource must run before cell access so the columns match the current lists and
 * orientation. GetCell and SetCell turn (row, col) into a branch/article pair and read or write
 * quantities through the inherited GetBestellmenge and SetBestellmenge.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Windows.Forms;
using System.Drawing;

namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
	/// <summary>
	/// Exposes IList and ITypedList so the grid can see a row count. The row objects are only their
	/// own indexes, and the cell values come from GetCell.
	/// </summary>
	public class SpreadSheetData : BestellungManager, IList, ITypedList
	{
		/// <summary>
		/// Holds the grid last passed to CreateGridDataSource.
		/// </summary>
		private GridView _View = null;
		private bool _IsTwisted = false;

		/// <summary>
		/// Starts in the orientation stored in the current user settings. Assigning through the
		/// property writes the same value back to those settings.
		/// </summary>
		public SpreadSheetData() : base()
		{
			IsTwisted = UserSettings.CurrentUserSettings.IsBestellerfassungTwisted;
		} 

		/// <summary>
		/// Computes the row indicator width from the widest row label plus 10 pixels. The result is
		/// capped at maxValue and never goes below minValue. Example: minValue 40, maxValue 200,
		/// labels measuring 50 and 90 give 60 and 100, so the result is 100. A null view returns
		/// minValue.
		/// </summary>
		public int GetIndicatorWidth(GridView view, int minValue, int maxValue)
		{
			int result = minValue;
            int val = 0;

			if (view != null)
			{
				if (IsTwisted)
				{
					foreach (IKundendaten filiale in FilialListe)
					{
                        // In twisted mode the row labels are branch texts, so only those are
                        // measured.
                        Size size = TextRenderer.MeasureText(BestellerfassungDisplayConfig.GetFilialDisplayText(filiale), view.Appearance.Row.Font);

                        if (val < size.Width + 10)
                        {
                            val = size.Width + 10;
                        }

						// Once the cap is reached, no later label can change the result, so the
						// loop stops early.
						if (val > maxValue)
						{
							val = maxValue;
							break;
						}
					}
				}
				else
				{
					foreach (IArtikel artikel in ArtikelListe)
					{
                        Size size = TextRenderer.MeasureText(BestellerfassungDisplayConfig.GetArtikelDisplayText(artikel), view.Appearance.Row.Font);

                        if (val < size.Width + 10)
                        {
                            val = size.Width + 10;
                        }

						if (val > maxValue)
						{
							val = maxValue;
							break;
						}
					}
				}
			}

			// Applies the lower bound. This also covers empty lists, where val stays 0.
			if (val > result)
			{
			    result = val;
			}

		    return result;
		}

		/// <summary>
		/// Builds an instance from an XML file containing a serialized
		/// List&lt;DefaultBestellung&gt;. It also fetches each referenced article and branch
		/// address from the current supplier's web service. It returns null if nobody is logged in
		/// or if deserialization yields null.
		/// </summary>
		public static SpreadSheetData Load(string fileName)
		{
			SpreadSheetData result = null;

			// Needs a current supplier with a logged-in web service, because articles and
			// addresses are looked up online. Otherwise it shows the login-required dialog and
			// returns null.
			if (LieferantenManager.Instance.CurrentLieferant != null && LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
			{
				List<DefaultBestellung> data = null;
				// The reader is disposed before any web call. A missing file or malformed XML
				// throws out of this method.
				using (TextReader textreader = new StreamReader(fileName))
				{
					XmlSerializer xmlSerializer = new XmlSerializer(typeof (List<DefaultBestellung>));
					data = (List<DefaultBestellung>) xmlSerializer.Deserialize(textreader);
				}

				if (data != null)
				{
					result = new SpreadSheetData();
					// FilialListe is replaced with an empty list so it holds only branches named
					// in the file. ArtikelListe is kept as the base class created it.
					result.FilialListe = new List<IKundendaten>();
					result.Bestellung = data;

					foreach (DefaultBestellung defaultBestellung in result.Bestellung)
					{
						foreach (
							DefaultBestellPosition defaultBestellPosition in defaultBestellung.DefaultBestellungen)
						{
							// Fetches an article only when it is not already listed, so each
							// article ID is requested once across all orders and positions. When
							// the search returns several hits, only the first is added.
							if (IArtikelListHelper.FindArtikel(result.ArtikelListe, defaultBestellPosition.ArtikelId) ==
							    null)
							{
								ArtikelSuchResult artikelSuchResult =
									LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.FindArtikelById(
										defaultBestellPosition.ArtikelId);

								if (artikelSuchResult.Artikel.Count > 0)
								{
									result.ArtikelListe.Add(artikelSuchResult.Artikel[0]);
								}
							}
						}

						// Fetches the full customer data list again for every order, then picks
						// the entry matching KundenId and FilialId.
						IKundendaten adresse =
							IKundendatenListHelper.FindAdresse(
								LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.GetKundendaten(),
								defaultBestellung.KundenId, defaultBestellung.FilialId);
						// Adds a branch only once, even when several orders in the file share the
						// same KundenId/FilialId pair.
						if (
							IKundendatenListHelper.FindAdresse(result.FilialListe, defaultBestellung.KundenId,
							                                   defaultBestellung.FilialId) == null)
						{
							result.FilialListe.Add(adresse);
						}
					}
				}
			}
			else
			{
				DefaultMessages.ShowAnmeldungErfoderlichDialog();
			}

			return result;
		}

		/// <summary>
		/// Changing the orientation does not rebuild the grid. Call CreateGridDataSource afterwards
		/// so the columns and row count match.
		/// </summary>
		public bool IsTwisted
		{
			get { return _IsTwisted; }
			set
			{
				_IsTwisted = value;
				// Saves the choice in the current user settings, so the next instance starts in
				// the same orientation.
				UserSettings.CurrentUserSettings.IsBestellerfassungTwisted = value;
			}
		}

	    public void AddArtikel(IArtikel artikel)
		{
			ArtikelListe.Add(artikel);
		}

		public void AddFiliale(IKundendaten filiale)
		{
			FilialListe.Add(filiale);
		}

		/// <summary>
		/// Rebuilds every column of the view for the current orientation and stores the view in
		/// View. Column n is the amount, n+1 the quantity total and n+2 the row header, where n is
		/// the number of data columns.
		/// </summary>
		internal void CreateGridDataSource(GridView view, RepositoryItem editor, RepositoryItem summeryEditor,
		                                   RepositoryItem rowHeader, AppearanceDefault totalAppearance)
		{
			// update via BeginUpdate/EndUpdate to make it faster on updating a big amount of the collection elements
			view.BeginDataUpdate();

			// remove any pervious columns
			view.Columns.Clear();

			if (IsTwisted)
			{
				// Row height is the font height times the configured line count for row labels,
				// plus 5 pixels. The header height uses the column-label line count plus one extra
				// font height.
				view.RowHeight = view.Appearance.Row.Font.Height*BestellerfassungDisplayConfig.FilialTextLineCount + 5;
				view.ColumnPanelRowHeight = view.Appearance.HeaderPanel.Font.Height*BestellerfassungDisplayConfig.ArtikelTextLineCount +
				                            view.Appearance.HeaderPanel.Font.Height;
			}
			else
			{
				view.RowHeight = view.Appearance.Row.Font.Height*BestellerfassungDisplayConfig.ArtikelTextLineCount + 5;
				view.ColumnPanelRowHeight = view.Appearance.HeaderPanel.Font.Height*BestellerfassungDisplayConfig.FilialTextLineCount +
				                            view.Appearance.HeaderPanel.Font.Height;
			}

			View = view;

			try
			{
				int columnCount = 0;
				if (IsTwisted)
				{
					columnCount = ArtikelListe.Count;
				}
				else
				{
					columnCount = FilialListe.Count;
				}

				GridColumn rowHeaderColumn = null;

				// Adds three columns beyond the data columns. Their indexes follow from
				// TotalSummeryColumn, TotalColumn and RowHeaderColumn.
				for (int col = 0; col < columnCount + 3; col++)
				{
					// Create new unbound column.
					GridColumn newColumn = new GridColumn();

					// Assign a caption to the new column.
					view.Columns.Add(newColumn);
					newColumn.Caption = GetColumnCaption(col);
					// Field names make each column identifiable: "Gesamtmenge", "Gesamtbetrag",
					// "RowHeader", or a key for a data column.
					newColumn.FieldName = GetColumnFieldName(col);

					// Specify a type for the new column's data.
					newColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;

					// Make the new column visible.
					newColumn.Visible = true;

					// specify which column is summery
					newColumn.SummaryItem.Tag = newColumn;
					// Every column, data columns included, gets a Sum summary by default. The row
					// header switches to Count below.
					newColumn.SummaryItem.SummaryType = SummaryItemType.Sum;

					// set edit box
					newColumn.ColumnEdit = editor;

					// set total columns fixed style, make readonly
					if (IsTotalColumn(col))
					{
						// The computed columns are pinned to the right and cannot be edited, moved
						// or focused, since they are derived from the data cells.
						newColumn.Fixed = FixedStyle.Right;

						// Prevent the user from editing the unbound column.
						newColumn.AppearanceHeader.Assign(totalAppearance);
						newColumn.OptionsColumn.ReadOnly = true;
						newColumn.OptionsColumn.AllowEdit = false;
						newColumn.OptionsColumn.AllowMove = false;
						newColumn.OptionsColumn.AllowFocus = false;
					}

					// total sum column
					if (IsTotalSummeryColumn(col))
					{
						newColumn.Fixed = FixedStyle.Right;

						// Prevent the user from editing the unbound column.
						newColumn.AppearanceHeader.Assign(totalAppearance);
						newColumn.OptionsColumn.ReadOnly = true;
						newColumn.OptionsColumn.AllowEdit = false;
						newColumn.OptionsColumn.AllowMove = false;
						newColumn.OptionsColumn.AllowFocus = false;
						newColumn.ColumnEdit = summeryEditor;
						// The amount column shows its sum in currency format.
						newColumn.SummaryItem.DisplayFormat = "{0:c}";
					}

					// The row header is a string column pinned to the left. Its summary counts
					// rows instead of summing.
					if (IsRowHeaderColumn(col))
					{
						newColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
						newColumn.Fixed = FixedStyle.Left;

						// Prevent the user from editing the unbound column.
						newColumn.AppearanceHeader.Assign(totalAppearance);
						newColumn.OptionsColumn.ReadOnly = true;
						newColumn.OptionsColumn.AllowEdit = false;
						newColumn.OptionsColumn.AllowMove = false;
						newColumn.OptionsColumn.AllowFocus = false;
						newColumn.ColumnEdit = rowHeader;

						// specify which column is count row
						newColumn.SummaryItem.Tag = newColumn;
						newColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
						rowHeaderColumn = newColumn;
					}
				}
			}
			catch (Exception ex)
			{
                // Any exception while building columns is discarded. The view keeps the columns
                // added so far, and the finally block still ends the data update.
                ex.ToString();
			}
			finally
			{
				view.EndDataUpdate();
			}
		}

		public GridView View
		{
			get { return _View; }
			set { _View = value; }
		}

		private string GetArtikelCaption(int artikelIndex)
		{
			if (artikelIndex >= 0 && artikelIndex < ArtikelListe.Count)
			{
				return
					BestellerfassungDisplayConfig.GetArtikelDisplayText(ArtikelListe[artikelIndex]);
			}
			else
			{
				return "";
			}
		}

		private string GetFilialCaption(int filialIndex)
		{
			if (filialIndex >= 0 && filialIndex < FilialListe.Count)
			{
				return
					BestellerfassungDisplayConfig.GetFilialDisplayText(FilialListe[filialIndex]);
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Row labels come from FilialListe when twisted and from ArtikelListe otherwise. An
		/// out-of-range index returns "".
		/// </summary>
		public string GetRowCaption(int rowIndex)
		{
			string result = "";

			if (IsTwisted)
			{
				result = GetFilialCaption(rowIndex);
			}
			else
			{
				result = GetArtikelCaption(rowIndex);
			}

			return result;
		}

		/// <summary>
		/// Data columns are keyed by Artikelnummer when twisted, or by "KundenId;FilialId"
		/// otherwise. Example: KundenId 12 with FilialId 3 gives "12;3". The computed columns are
		/// checked first because their indexes lie past the end of the lists.
		/// </summary>
		private string GetColumnFieldName(int col)
		{
			if (IsTotalColumn(col))
			{
				return "Gesamtmenge";
			}
			else if (IsTotalSummeryColumn(col))
			{
				return "Gesamtbetrag";
			}
			else if (IsRowHeaderColumn(col))
			{
				return "RowHeader";
			}
			else
			{
				if (IsTwisted)
				{
					return ArtikelListe[col].Artikelnummer.ToString();
				}
				else
				{
					return FilialListe[col].KundenId + ";" + FilialListe[col].FilialId;
				}
			}
		}

		private string GetColumnCaption(int col)
		{
			if (IsTotalColumn(col))
			{
				return "Gesamtmenge";
			}
			else if (IsTotalSummeryColumn(col))
			{
				return "Gesamtbetrag";
			}
			else if (IsRowHeaderColumn(col))
			{
				// The row header caption is a single space.
				return " ";
			}
			else
			{
				if (IsTwisted)
				{
					return GetArtikelCaption(col);
				}
				else
				{
					return GetFilialCaption(col);
				}
			}
		}

	    private bool IsTotalColumn(int col)
		{
			return (col == TotalColumn);
		}

		private bool IsTotalSummeryColumn(int col)
		{
			return (col == TotalSummeryColumn);
		}

		private bool IsRowHeaderColumn(int col)
		{
			return (col == RowHeaderColumn);
		}

		/// <summary>
		/// Gives the column order n (amount), n+1 (quantity total), n+2 (row header), where n is
		/// the data column count of the current orientation. With 4 branches in normal mode, these
		/// are 4, 5 and 6.
		/// </summary>
		public int RowHeaderColumn
		{
			get { return TotalColumn + 1; }
		}

		public int TotalColumn
		{
			get { return TotalSummeryColumn + 1; }
		}

		public int TotalSummeryColumn
		{
			get
			{
				if (IsTwisted)
				{
					return ArtikelListe.Count;
				}
				else
				{
					return FilialListe.Count;
				}
			}
		}

		/// <summary>
		/// Writes a quantity for the branch and article at this cell. Writes to either total column
		/// are ignored. val must be a boxed int, or the cast throws.
		/// </summary>
		public void SetCell(int row, int col, object val)
		{
			if (col != TotalColumn && col != TotalSummeryColumn)
			{
				if (IsTwisted)
				{
					SetBestellmenge(FilialListe[row].KundenId, FilialListe[row].FilialId,
					                ArtikelListe[col].Artikelnummer, (int) val);
				}
				else
				{
					SetBestellmenge(FilialListe[col].KundenId, FilialListe[col].FilialId,
					                ArtikelListe[row].Artikelnummer, (int) val);
				}
			}
		}

		/// <summary>
		/// Returns the caption for the row header column, computed totals for the two total
		/// columns, and the stored quantity for data cells. Rows and columns index the two lists
		/// according to IsTwisted.
		/// </summary>
		public object GetCell(int row, int col)
		{
			if (col == RowHeaderColumn)
			{
				return GetRowCaption(row);
			}
			else if (col == TotalColumn)
			{
				return GetRowTotal(row);
			}
			else if (col == TotalSummeryColumn)
			{
				return GetRowTotalSumary(row);
			}
			else
			{
				if (IsTwisted)
				{
					return GetBestellmenge(FilialListe[row].KundenId, FilialListe[row].FilialId,
					                       ArtikelListe[col].Artikelnummer);
				}
				else
				{
					return GetBestellmenge(FilialListe[col].KundenId, FilialListe[col].FilialId,
					                       ArtikelListe[row].Artikelnummer);
				}
			}
		}

		/// <summary>
		/// Picks the article from the focused column when twisted, or from the focused row
		/// otherwise. Any exception, such as an index past the list on a total column, returns
		/// null.
		/// </summary>
		public IArtikel GetFocusedArtikel(int focusedRow, int focusedColumn)
		{
			try
			{
				if (IsTwisted)
				{
					return ArtikelListe[focusedColumn];
				}
				else
				{
					return ArtikelListe[focusedRow];
				}
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// A null cell counts as 0, and any other value is unboxed as int.
		/// </summary>
		private int GetCellInteger(int row, int col)
		{
			object obj = GetCell(row, col);
		    return obj != null ? (int)obj : 0;
		}

		/// <summary>
		/// Sums the quantities in a row's data columns only.
		/// </summary>
		public int GetRowTotal(int row)
		{
			int result = 0;

			if (IsTwisted)
			{
				for (int col = 0; col < ArtikelListe.Count; col++)
				{
					result += GetCellInteger(row, col);
				}
			}
			else
			{
				for (int col = 0; col < FilialListe.Count; col++)
				{
					result += GetCellInteger(row, col);
				}
			}

			return result;
		}

		/// <summary>
		/// Values each quantity at the purchase price minus Rabatt percent. Example: price 20 and
		/// Rabatt 10 give 20 - 20/100*10 = 18, so 5 units cost 90.
		/// </summary>
		public decimal GetRowTotalSumary(int row)
		{
			decimal result;

			if (IsTwisted)
			{
				result = 0;
				for (int col = 0; col < ArtikelListe.Count; col++)
				{
					decimal rabatt = (decimal) ArtikelListe[col].Rabatt;
					// Twisted rows are branches, so each column applies its own article's price
					// and discount.
					result += GetCellInteger(row, col)*(ArtikelListe[col].Einkaufspreis -
					                                    ArtikelListe[col].Einkaufspreis/100*rabatt);
				}

				return result;
			}
			else
			{
				// In normal mode the whole row is one article, so quantities are summed first and
				// priced once.
				int totalMenge = 0;
				result = 0;
				for (int col = 0; col < FilialListe.Count; col++)
				{
					totalMenge += GetCellInteger(row, col);
				}
				decimal rabatt = (decimal) ArtikelListe[row].Rabatt;
				result = totalMenge*(ArtikelListe[row].Einkaufspreis - ArtikelListe[row].Einkaufspreis/100*rabatt);
				return result;
			}
		}

		#region ITypedList Member

		/// <summary>
		/// Returns null for the property descriptors and "" for the list name.
		/// </summary>
		System.ComponentModel.PropertyDescriptorCollection ITypedList.GetItemProperties(
			System.ComponentModel.PropertyDescriptor[] listAccessor)
		{
			return null;
		}

		string ITypedList.GetListName(System.ComponentModel.PropertyDescriptor[] listAccessor)
		{
			return "";
		}

		#endregion

		#region IList Member

        /// <summary>
        /// These IList members report a writable but fixed-size list. Insert, remove and clear do
        /// nothing, Contains always answers true, and IndexOf and Add return -1.
        /// </summary>
        public bool IsReadOnly
		{
			get { return false; }
		}

		public void RemoveAt(int index)
		{
		}

		public void Insert(int index, object value)
		{
		}

		public void Remove(object value)
		{
		}

		public bool Contains(object value)
		{
			return true;
		}

		public void Clear()
		{
		}

		public int IndexOf(object value)
		{
			return -1;
		}

		public int Add(object value)
		{
			return -1;
		}

		public bool IsFixedSize
		{
			get { return true; }
		}

        #endregion

        #region IList Member

        /// <summary>
        /// Reports the collection as synchronized, with the instance itself as SyncRoot. CopyTo
        /// does nothing.
        /// </summary>
        public bool IsSynchronized
        {
        	get { return true; }
        }

        public void CopyTo(Array array, int index)
        {
        }

        public object SyncRoot
        {
        	get { return this; }
        }

        #endregion

        #region IList Member

        /// <summary>
        /// Returns null instead of an enumerator.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
        	return null;
        }

        #endregion

        #region ICollection Member

        /// <summary>
        /// The row count is the number of branches when twisted and the number of articles
        /// otherwise. Assignments are ignored.
        /// </summary>
        public int Count
		{
			get
			{
				if (IsTwisted)
				{
					return FilialListe.Count;
				}
				else
				{
					return ArtikelListe.Count;
				}
			}

            set
            {
            }
		}

		/// <summary>
		/// Each row object is its own index, so a grid row maps directly to the row argument of
		/// GetCell and SetCell. Writes are ignored.
		/// </summary>
		public object this[int index]
		{
			get { return index; }
            set
            {
            }
		}

		#endregion
	}
}
