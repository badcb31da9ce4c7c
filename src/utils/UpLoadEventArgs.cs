/*
 * Carries the upload item whose progress changed to UpLoadChange handlers.
 */
using System;

namespace LorlaNor.utils
{
    public class UpLoadEventArgs : EventArgs
    {
        public Object picture;
        public UpLoadEventArgs(Object spicture)
        {
            picture = spicture;
        }
    }
}
