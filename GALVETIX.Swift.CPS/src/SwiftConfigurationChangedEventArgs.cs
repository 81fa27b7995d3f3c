/*
 * Event arguments with no members beyond those inherited from EventArgs.
 */
using System;

namespace GALVETIX.Swift.CPS
{
    public class SwiftConfigurationChangedEventArgs : EventArgs
    {
        public SwiftConfigurationChangedEventArgs()
        {
        }
    }
}
