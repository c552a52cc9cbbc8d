/*
 * Contract for an undo history: each action is registered as an undo and redo callback pair with a
 * caption and a tag, and an event reports state changes.
 */
using System;

namespace Rallerel.Bestellclient.App.Shared.Undo
{
    public delegate void UndoRedoDelegate(object tag);
    public delegate void RedoDelegate(object tag);

    public interface IUndoHandler
    {
        bool CanUndo { get; }
        bool CanRedo { get; }

        void AddUndoAction(string caption, Action<object> undoCommand, Action<object> redoCommand, object tag);
    
        void Undo();
        void Redo();

        event EventHandler CanUndoStateChanged;
    }
}
