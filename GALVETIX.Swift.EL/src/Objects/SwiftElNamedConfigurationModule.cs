namespace GALVETIX.Swift.EL.Objects
{
    /// <summary>
    /// A module the user names; the modules collection gives it a free name when it has none,
    /// so several of one type can stand in a configuration.
    /// </summary>
    public abstract class SwiftElNamedConfigurationModule : SwiftElConfigurationModule
    {
    }
}
