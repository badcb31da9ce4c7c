/*
 * Signals a failed remote data operation; UserLogin catches it to show a connection error, and the
 * second constructor keeps the underlying exception as InnerException.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 远程数据操作出错
    /// </summary>
    class ExecuteSQLException : Exception
    {
        public ExecuteSQLException(string message)
            : base(message)
        {
        }

        public ExecuteSQLException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
