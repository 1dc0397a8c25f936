/*
 * Rich text box whose undo and redo members hand over to a parent UndoRichTextEditor, so that
 * editor's history is used in place of the box's own. The check is an exact type match on the
 * direct parent. Any other parent, including a subclass of UndoRichTextEditor, gets the built-in
 * behavior.
 */
using System.ComponentModel;

namespace telvevik.pikabot.controls
{
    public class RichTextBox : System.Windows.Forms.RichTextBox
    {
        private IContainer components;

        public RichTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These members hide the base ones rather than override them, so code that holds the box
        /// as a System.Windows.Forms.RichTextBox still reaches the built-in undo and redo.
        /// </summary>
        public new void Undo()
        {
            if (this.Parent.GetType() == typeof(UndoRichTextEditor))
            {
                UndoRichTextEditor editor = (UndoRichTextEditor)this.Parent;
                editor.Undo();
                return;
            }
            base.Undo();
        }

        public new void Redo()
        {
            if (this.Parent.GetType() == typeof(UndoRichTextEditor))
            {
                UndoRichTextEditor editor = (UndoRichTextEditor)this.Parent;
                editor.Redo();
                return;
            }
            base.Redo();
        }

        /// <summary>
        /// Uses the same parent check as Undo, so CanUndo and Undo always consult the same history.
        /// </summary>
        public new bool CanUndo
        {
            get
            {
                if (this.Parent.GetType() == typeof(UndoRichTextEditor))
                {
                    UndoRichTextEditor editor = (UndoRichTextEditor)this.Parent;
                    return editor.CanUndo();
                }
                return base.CanUndo;
            }
        }

        public new bool CanRedo
        {
            get
            {
                if (this.Parent.GetType() == typeof(UndoRichTextEditor))
                {
                    UndoRichTextEditor editor = (UndoRichTextEditor)this.Parent;
                    return editor.CanRedo();
                }
                return base.CanRedo;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
