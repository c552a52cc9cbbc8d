using System;
using System.Collections.Generic;
using System.Collections;

namespace Rallerel.Herkules.SharedInterfaces.Misc
{
    /// <summary>
    /// Eventargumente für die Ereignisauslösung
    /// </summary>
    public class ListSourceChangedEventArgs: EventArgs
    {
        private IList _Source;
        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse
        /// </summary>
        public ListSourceChangedEventArgs(IList source)
        {
            // The list is held by reference, not copied, so later changes to it are visible to
            // handlers.
            Source = source;
        }

        /// <summary>
        /// Bestimmt oder ruft die Quellenliste ab
        /// </summary>
        public IList Source
        {
            get
            {
                return _Source;
            }
            set
            {
                _Source = value;
            }
        }

    }
}
