using System.Collections.Generic;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Holt eine Seite ab start mit höchstens limit Einträgen; args sind die MethodParams der
    /// vorherigen Seite (z.B. der Suchbegriff).
    /// </summary>
    public delegate IPagedResult PagingMethodDelegate(int start, int limit, params object[] args);

    /// <summary>
    /// Eine Seite eines Suchergebnisses, die ihre Nachbarseiten über PagingMethod selbst holen kann.
    /// </summary>
    public interface IPagedResult
    {
        int StartIndex { get; }
        int TotalRecordCount { get; }
        int PageRecordLimit { get; }
        bool HasNextPage { get; }
        bool HasPreviusPage { get; }
        PagingMethodDelegate PagingMethod { get; }
        object[] MethodParams { get; }
    }

    /// <summary>
    /// Eine Seite mit Datensätzen vom Typ T.
    /// </summary>
    public class PagedResult<T> : IPagedResult
    {
        private List<T> _DataRecords = new List<T>();
        /// <summary>Die Datensätze dieser Seite</summary>
        public List<T> DataRecords
        {
            get { return _DataRecords; }
            set { _DataRecords = value; }
        }

        public int StartIndex { get; set; }
        public int TotalRecordCount { get; set; }
        public int PageRecordLimit { get; set; }
        public bool HasNextPage { get; set; }
        public bool HasPreviusPage { get; set; }

        /// <summary>Methode, mit der eine andere Seite derselben Suche geholt wird</summary>
        public PagingMethodDelegate PagingMethod { get; set; }

        /// <summary>Parameter, die PagingMethod nach start und limit erhält</summary>
        public object[] MethodParams { get; set; }
    }
}
