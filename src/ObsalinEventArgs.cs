using System;

namespace Obsalin
{
    public class ObsalinEventArgs : EventArgs
    {
        public string Url { get; set; }
    }
}
