/*
 * Exception type for failures reaching a server, built from a message alone or with the underlying
 * exception kept as InnerException.
 */
using System;

namespace LorlaNor.utils
{
    /// <summary>
    /// 连接服务器出错
    /// </summary>
    class NetConnectException : Exception
    {
        public NetConnectException(string message)
            : base(message)
        {
        }

        public NetConnectException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
