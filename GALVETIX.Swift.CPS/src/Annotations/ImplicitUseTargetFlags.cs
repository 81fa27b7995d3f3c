namespace GALVETIX.Swift.CPS.Annotations
{
    using System;

    [Flags]
    public enum ImplicitUseTargetFlags
    {

        Default = Itself,

        Itself = 1,

        /// <summary>Members of entity marked with attribute are usable implicitly (for fields, properties, methods).</summary>
        Members = 2,

        /// <summary>
        /// Default is Itself (1); WithMembers combines both bits, giving 3.
        /// </summary>
        WithMembers = Itself | Members,
    }
}
