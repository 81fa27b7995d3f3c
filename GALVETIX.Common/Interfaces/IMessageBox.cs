using GALVETIX.Common.Enums;

namespace GALVETIX.Common.Interfaces
{
    /// <summary>
    /// The program's message box, handed to <see cref="Base.MessageBox"/>.
    /// </summary>
    public interface IMessageBox
    {
        bool IsEmpty { get; }

        void ShowDialogErrorMessage(string errorText, object parent);

        IMessageBoxState ShowMessage(string message, string title, EnumMsgIcons icon, EnumMessageDialogMode mode, EnumMsgBtns btns, object parentControl);
    }
}
