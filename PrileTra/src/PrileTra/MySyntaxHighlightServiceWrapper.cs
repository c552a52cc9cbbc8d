/*
 * Colors keywords in a DevExpress RichEditControl. Each run first turns the whole text black, then
 * selects every occurrence of every keyword and turns it blue, and finally puts the caret back.
 * The keyword list is fixed at construction.
 */
namespace PrileTra
{
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.Services.Implementation;

    /// <summary>
    /// 关键字变色服务：把 RichEditControl 中的关键字显示为蓝色，其余文字为黑色
    /// </summary>
    public class MySyntaxHighlightServiceWrapper : ISyntaxHighlightService
    {
        private readonly RichEditControl _RichEditCtrl;
        private readonly List<string> _Keywords = new List<string>();

        /// <summary>
        /// bAddEmptyCharEnd 为 true 时每个关键字后加一个空格，只匹配整词
        /// </summary>
        public MySyntaxHighlightServiceWrapper(RichEditControl oRichEditCtrl, List<string> sKeywords, bool bAddEmptyCharEnd)
        {
            _RichEditCtrl = oRichEditCtrl;
            if (sKeywords != null)
            {
                foreach (string sKey in sKeywords)
                {
                    // With the flag set, keyword "if" is stored as "if ", so it is colored only
                    // where a space follows it and not at the very end of the text.
                    _Keywords.Add(bAddEmptyCharEnd ? sKey + " " : sKey);
                }
            }
        }

        /// <summary>
        /// 文本改变后变色
        /// </summary>
        public void Execute()
        {
            ForceExecute();
        }

        /// <summary>
        /// 立即对全部文本变色
        /// </summary>
        public void ForceExecute()
        {
            // Only the caret position is kept, so a selection the user had is reduced to an empty
            // one at its start.
            int currentPos = _RichEditCtrl.SelectionStart;
            _RichEditCtrl.SelectAll();
            _RichEditCtrl.SelectionColor = Color.Black;
            string text = _RichEditCtrl.Text;
            foreach (string sKey in _Keywords)
            {
                // IndexOf with an empty key returns the start index each time, so the loop would
                // step past the end of the text and throw.
                if (sKey.Length == 0) continue;
                int index = text.IndexOf(sKey);
                while (index >= 0)
                {
                    _RichEditCtrl.Select(index, sKey.Length);
                    _RichEditCtrl.SelectionColor = Color.Blue;
                    // Searching again from index + 1 also finds overlapping matches. For example,
                    // "aa" in "aaa" colors positions 0-1 and then 1-2.
                    index = text.IndexOf(sKey, index + 1);
                }
            }
            _RichEditCtrl.Select(currentPos, 0);
        }
    }
}
