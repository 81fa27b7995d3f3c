using GALVETIX.Common.Interfaces;

namespace GALVETIX.Swift.CPS.MsgBox.Models
{
    /// <summary>
    /// The state of a shown message box: the answer of its control, null while it is open.
    /// </summary>
    public class MessageBoxState : IMessageBoxState
    {
        public MessageBoxCustomControl MessageBoxControl { get; set; }

        public bool? Result
        {
            get { return MessageBoxControl == null ? null : MessageBoxControl.Result; }
        }
    }
}
