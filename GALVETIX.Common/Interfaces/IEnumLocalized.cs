namespace GALVETIX.Common.Interfaces
{
    /// <summary>
    /// An enumeration value shown with its localized text (its ToString) in a list or combo box.
    /// </summary>
    public interface IEnumLocalized
    {
        /// <summary>
        /// The value as a whole number.
        /// </summary>
        int ToInt();
    }
}
