/*
 * Defines an upload progress event signature and a struct holding byte counts, progress and speed.
 */
using System.Net.Sockets;
using System.Media;

namespace LorlaNor.utils
{
    public delegate void HTTPClientUploadEvent(object sender, UploadEventArgs e);

    public struct UploadEventArgs
    {
        public long totalBytes;
        public long bytesSent;
        public double sendProgress;
        public double sendSpeed;
    }
}
