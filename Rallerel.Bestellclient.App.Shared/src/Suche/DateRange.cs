/*
 * Describes an optional date span in which either end may be left open, and renders it as a German
 * label.
 */
using System;
using System.Linq;
using System.Text;

namespace Rallerel.Bestellclient.App.Shared.Suche
{
    public class DateRange
    {
        private DateTime? _StartDate;

        public DateTime? StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        private DateTime? _EndDate;

        public DateTime? EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        /// <summary>
        /// Short dates follow the current culture; with only StartDate set the label reads
        /// "&lt;start&gt; - Offenes Ende", and with neither end set it reads "Offener Anfang -
        /// Offenes Ende".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            if (StartDate.HasValue)
                sb.Append(string.Format("{0} - ",StartDate.Value.ToShortDateString()));
            else
                sb.Append("Offener Anfang - ");

            if (EndDate.HasValue)
                sb.Append(EndDate.Value.ToShortDateString());
            else
                sb.Append("Offenes Ende");

            return sb.ToString();
        }

        
    }
}
