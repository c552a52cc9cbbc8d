/*
 * Serializable print options: a landscape flag that defaults to false (portrait) and a paper kind
 * that defaults to A4.
 */
using System;
using System.Drawing.Printing;

namespace Rallerel.Bestellclient.App.Shared.Settings
{
    [Serializable]
    public class PrintSettings
    {
        private bool _PrintLandscape;

        public bool PrintLandscape
        {
            get { return _PrintLandscape; }
            set { _PrintLandscape = value; }
        }
        private PaperKind _PaperKind = PaperKind.A4;

        public PaperKind PaperKind
        {
            get { return _PaperKind; }
            set { _PaperKind = value; }
        }

    }
}
