/*
 * A validation event delegate plus contracts that link child objects to parents and let an object
 * validate itself and raise Validated.
 */
using GALVETIX.Swift.EL.Objects.EventArgs;

namespace GALVETIX.Swift.EL.Objects.Validation
{
    #region SwiftValidationEventHandler

    public delegate void SwiftElValidationEventHandler(
        object sender,
        SwiftElValidationEventArgs e);

    #endregion

    #region Interfaces

    public interface IElChild
    {
        /// <summary>
        ///   Устанавливает родительский объект для дочернего
        /// </summary>
        /// <param name="parent"> Родительский объект </param>
        void SetParent(IElParent parent);
    }

    /// <summary>
    /// GetParent returns another IElParent, so a caller can climb a chain of parents by calling it
    /// repeatedly.
    /// </summary>
    public interface IElParent
    {
        IElParent GetParent();
    }

    /// <summary>
    /// Validate returns a ValidationObjectInfo, and Validated is the event through which others
    /// learn of a validation.
    /// </summary>
    public interface ISwiftElValidable
    {
        event SwiftElValidationEventHandler Validated;

        ValidationObjectInfo Validate();
    }

    #endregion
}
