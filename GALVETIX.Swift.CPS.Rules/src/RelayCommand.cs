using System;

namespace GALVETIX.Swift.CPS.Rules
{
    /// <summary>
    /// Command whose method and condition take the same parameter type.
    /// </summary>
    public class RelayCommand<T> : MyCommand<T, T>
    {
        public RelayCommand(Action<T> function)
            : base(function)
        {
        }

        public RelayCommand(Action<T> function, Func<T, bool> predicate)
            : base(function, predicate)
        {
        }
    }
}
