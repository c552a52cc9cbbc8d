using System;

namespace Rallerel.Bestellclient.App.Shared.Undo
{
    /// <summary>
    /// Eine rückgängig zu machende Aktion: Beschriftung, Rückgängig- und Wiederholen-Befehl und das
    /// Objekt, das beide Befehle erhalten.
    /// </summary>
    public class UndoRedoActions
    {
        public UndoRedoActions(string caption, Action<object> undoAction, Action<object> redoAction, object tag)
        {
            Caption = caption;
            UndoAction = undoAction;
            RedoAction = redoAction;
            Tag = tag;
        }

        public string Caption { get; private set; }
        public Action<object> UndoAction { get; private set; }
        public Action<object> RedoAction { get; private set; }
        public object Tag { get; private set; }
    }
}
