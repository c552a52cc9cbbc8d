/*
 * Holds a caption string and an integer timeout, both set once in the constructor and afterwards
 * readable only through get-only properties.
 */
namespace PrileTra
{
    public class CloseState
    {
        private int _Timeout;
        private string _Caption;

        public int Timeout
        {
            get
            {
                return _Timeout;
            }
        }

        public string Caption
        {
            get
            {
                return _Caption;
            }
        }

        /// <summary>
        /// Stores both arguments unchecked, so a null caption or negative timeout is kept as given.
        /// </summary>
        public CloseState(string caption, int timeout)
        {
            _Timeout = timeout;
            _Caption = caption;
        }
    }
}
