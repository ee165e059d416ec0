namespace System.Net {
    //
    // This allows a single Ssl implementation to work with both
    // TcpClient based NetworkProtocols and SocketServer based Ssl stream
    // implementation.

    internal interface ISslDataTransport {

        /// <summary>
        /// Implementations must support both the whole-buffer form and the offset and size form of
        /// each call.
        /// </summary>
        int           Receive           (byte[] buffer);
        int           Receive           (byte[] buffer, int offset, int size);
        int           Send              (byte[] buffer);
        int           Send              (byte[] buffer, int offset, int size);
        void          ShutDown          ();
    } // interface ISslDataTransport
}
