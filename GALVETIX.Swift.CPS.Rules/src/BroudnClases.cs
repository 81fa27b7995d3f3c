/*
 * Adds a Type extension that reports whether a public property with the given name exists.
 */
using System.Reflection;

namespace GALVETIX.Swift.CPS.Rules
{
    public static class BroudnClases
    {
        public static bool HasProperty(this System.Type obj, string propertyName)
        {
            return obj.GetProperty(propertyName) != null;
        }
    }
}
