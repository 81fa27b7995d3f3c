/*
 * Attribute for classes or properties that carries a single Pause flag, set by the constructor's
 * only argument; it may be applied once per target.
 */
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Objects.Decorator.Condition;
using System;

namespace GALVETIX.Swift.EL.Objects.Decorator.Helpers
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class TimeAttribute : Attribute
    {
        /// <summary>
        /// Паузировать/не паузировать
        /// </summary>
        public bool Pause { get; set; }

        public TimeAttribute(bool time)
        {
            Pause = time;
        }

    }
}
