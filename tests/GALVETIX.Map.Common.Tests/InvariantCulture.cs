using System;
using System.Globalization;
using System.Threading;

namespace GALVETIX.Map.Common.Tests
{
    /// <summary>
    /// Texts of the map use the thread's culture; tests fix it to the invariant one.
    /// </summary>
    internal sealed class InvariantCulture : IDisposable
    {
        private readonly CultureInfo m_culture = Thread.CurrentThread.CurrentCulture;

        public InvariantCulture()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_culture;
        }
    }
}
