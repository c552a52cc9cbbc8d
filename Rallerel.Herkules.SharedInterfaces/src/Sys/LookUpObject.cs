namespace Rallerel.Herkules.SharedInterfaces.Sys
{
    /// <summary>
    /// A key with a display text; ToString formats them with Format, where {0} is the key and
    /// {1} the text.
    /// </summary>
    public class LookUpObject<TKey, TText>
    {
        private TKey _value;
        private TText _text;
        private string _format;

        public LookUpObject(TKey value, TText text, string format)
        {
            _value = value;
            _text = text;
            _format = format;
        }

        /// <summary>The key.</summary>
        public TKey Value { get { return _value; } }

        /// <summary>The display text.</summary>
        public TText Text { get { return _text; } set { _text = value; } }

        /// <summary>Format of the display string.</summary>
        public string Format { get { return _format; } set { _format = value; } }

        public override string ToString()
        {
            return string.Format(_format, _value, _text);
        }
    }
}
