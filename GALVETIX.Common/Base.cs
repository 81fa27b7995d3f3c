using System.Globalization;
using System.Threading;

namespace GALVETIX.Common
{
    /// <summary>
    /// Application-wide values that the libraries read.
    /// </summary>
    public static class Base
    {
        /// <summary>
        /// The culture the user interface is shown in.
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
        }
    }
}
