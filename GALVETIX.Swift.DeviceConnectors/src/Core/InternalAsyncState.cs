using System.Net.Sockets;

namespace GALVETIX.Swift.DeviceConnectors.Core
{
    /// <summary>
    /// Internal state.
    /// </summary>
	internal class InternalAsyncState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InternalAsyncState"/> class.
        /// </summary>
        /// <param name="socket">The socket.</param>
        /// <param name="buffer">The buffer.</param>
		internal InternalAsyncState(Socket socket, byte[] buffer)
        {
            // Pairs the socket with the buffer it receives into, so an asynchronous callback can
            // get both from one state object.
            Socket = socket;
            // The buffer is stored as a reference, not copied, so the receive writes straight into
            // the caller's array.
            Buffer = buffer;
        }

        /// <summary>
        /// Gets the receiving socket.
        /// </summary>
        /// <value>The receiving socket.</value>
        internal Socket Socket { get; }

        /// <summary>
        /// Gets the buffer.
        /// </summary>
        /// <value>The buffer.</value>
        internal byte[] Buffer { get; }
    }
}
