/*
 * Declares three empty sealed marker attributes, two limited to methods and one to parameters.
 * They carry no data, so any effect comes from code that looks for them by type.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace GALVETIX.Swift.CPS.Annotations {
    [AttributeUsage(AttributeTargets.Method)]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public sealed class RazorWriteLiteralMethodAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public sealed class RazorWriteMethodAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Parameter)]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public sealed class RazorWriteMethodParameterAttribute : Attribute { }
}
