/*
 * Loads a type by name, case-insensitively and throwing if it cannot be resolved, and instantiates
 * it as a UIElement, returning null for value types.
 */
using System;
using System.Windows;

namespace GALVETIX.Swift.CPS.Rules
{
    public class AddWindow
    {
        public static UIElement CreateWindow(string name) {
            Type type = Type.GetType(name, true, true);
            return (type.IsValueType) ? null : (UIElement)Activator.CreateInstance(type);
        }

    }
}
