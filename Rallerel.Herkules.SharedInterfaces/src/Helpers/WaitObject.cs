using System;
using System.Collections.Generic;
using System.Threading;
namespace Rallerel.Herkules.SharedInterfaces.Helpers
{
    /// <summary>
    /// Datenobjekt für eine WaitObject'erbende Aufgabe
    /// </summary>
    public class WaitObject
    {
        private object _result;
        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse
        /// </summary>
        public WaitObject()
        {

        }
        /// <summary>
        /// Ergebniss der Aufgabe
        /// </summary>
        public object Result {
            get {
                return _result;
            }
            set {
                _result = value;
            }
        }
        private bool _finished = false;
        /// <summary>
        /// Wird die Aufgabe beendet, so sollte dieser Parameter auf true gesetzt sein, bei einem Auslösen OnFinished wird auch dieser Parameter auf True gesetzt werden
        /// </summary>
        public bool Finished
        {
            get
            {
                return _finished;
            }
            set
            {
                _finished = value;
                // The handler runs on the thread that sets Finished, and again on every assignment
                // of true, not only on the first.
                if(value && _onFinished != null)
                _onFinished(this,new EventArgs());
            }
        }
        private EventHandler _onFinished;
        /// <summary>
        /// Wird bei Beendigung der Aufgabe, bzw. wenn Finished auf true gesetzt wird ausgelöst
        /// </summary>
        public event EventHandler OnFinished
        {
            add
            {
                EventHandler old;
                EventHandler post;
                do
                {
                    // The add and remove accessors use a compare-and-swap loop so concurrent
                    // subscribers never overwrite each other's change to the delegate chain.
                    old = _onFinished;
                    post = (EventHandler)Delegate.Combine(old, value);
                } while (!ReferenceEquals(Interlocked.CompareExchange(ref _onFinished, post, old), old));
            }
            remove
            {
                EventHandler old;
                EventHandler post;
                do
                {
                    old = _onFinished;
                    post = (EventHandler)Delegate.Remove(old, value);
                } while (!ReferenceEquals(Interlocked.CompareExchange(ref _onFinished, post, old), old));
            }
        }
    }
}
