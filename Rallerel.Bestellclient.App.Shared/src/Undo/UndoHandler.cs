/*
 * Keeps the undo and redo history as two stacks of action entries. Registering an action pushes it
 * on the undo stack and empties the redo stack. Undo and Redo run the top entry's callback with
 * its stored tag and then move the entry to the other stack. Every change raises
 * CanUndoStateChanged, which also covers CanRedo. For example, after adding A and B and undoing
 * once, B can be redone, but adding C clears B for good.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Rallerel.Bestellclient.App.Shared.Undo
{
    public class UndoHandler : Component, IUndoHandler
    {
        // Declaring Events
        public event EventHandler CanUndoStateChanged;

        public UndoHandler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The container takes this handler and disposes it together with itself.
        /// </summary>
        public UndoHandler(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        #region IUndoHandler Members

        public void AddUndoAction(string caption, Action<object> undoCommand, Action<object> redoCommand, object tag)
        {
            this.undoStack.Push(new UndoRedoActions(caption, undoCommand, redoCommand, tag));
            // A new action starts a new branch of history, so anything that was undone can no
            // longer be redone.
            this.redoStack.Clear();
            RaiseCanUndoChanged();
        }

        public void Undo()
        {
            if (undoStack.Count > 0)
            {
                // The entry is popped before its callback runs, so if the callback throws, the
                // entry is on neither stack and no event fires.
                UndoRedoActions undoActions = undoStack.Pop();
                undoActions.UndoAction(undoActions.Tag);
                redoStack.Push(undoActions);
                RaiseCanUndoChanged();
            }
        }

        public void Redo()
        {
            if (redoStack.Count > 0)
            {
                UndoRedoActions undoActions = redoStack.Pop();
                undoActions.RedoAction(undoActions.Tag);
                undoStack.Push(undoActions);
                RaiseCanUndoChanged();
            }
        }

        #endregion

        public bool CanUndo
        {
            get { return (undoStack.Count > 0); }
        }

        public bool CanRedo
        {
            get { return (redoStack.Count > 0); }
        }

        private void RaiseCanUndoChanged()
        {
            if (CanUndoStateChanged != null)
                CanUndoStateChanged(this, new EventArgs());
        }

        #region Component Designer generated code

        /// <summary>
        /// These are initialized here rather than in InitializeComponent, so both constructors get
        /// the stacks.
        /// </summary>
        private System.Collections.Generic.Stack<UndoRedoActions> undoStack = new Stack<UndoRedoActions>();
        private System.Collections.Generic.Stack<UndoRedoActions> redoStack = new Stack<UndoRedoActions>();

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }

}
