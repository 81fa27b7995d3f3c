namespace GALVETIX.Swift.WpfControls.Rule
{
    /// <summary>
    /// Интерфейс расширения текстового описания.
    /// </summary>
    public interface IDescription
    {
    /// <summary>
    /// Read-only text; implementers supply it, and callers cannot set it.
    /// </summary>
    string InfoText { get; }

    }
}
