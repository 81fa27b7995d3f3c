namespace GALVETIX.Map.Common.Properties
{
    /// <summary>
    /// The localized strings of this library, as the binding source <see cref="Resources.Instance"/>
    /// offers them.
    /// </summary>
    public interface IResources_DO
    {
        string StringForProtectorLocalization { get; }
    }
}
