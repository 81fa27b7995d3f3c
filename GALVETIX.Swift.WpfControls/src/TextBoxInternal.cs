/*
 * Text box that cancels copies started by dragging selected text, so text cannot be dragged out,
 * while copies by keyboard or menu go ahead.
 */
using System.Windows;
using System.Windows.Controls;
    
namespace GALVETIX.Swift.WpfControls
{
    public class TextBoxInternal : TextBox
    {
        public TextBoxInternal()
        {
            DataObject.AddCopyingHandler( this, new DataObjectCopyingEventHandler (NoDragCopyingHandler));
        }

        private void NoDragCopyingHandler(object sender, DataObjectCopyingEventArgs e)
        {
            if (e.IsDragDrop)
            {
                e.CancelCommand();
            }
        }
    }
}
