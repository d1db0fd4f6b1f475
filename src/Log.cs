using System;

namespace Obsalin
{
    /// <summary>One row of the log grid; sessions save and load it with Newtonsoft.Json.</summary>
    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public bool Color { get; set; }

        public Log() { }

        public Log(string message, string type, bool color)
        {
            Time = DateTime.Now;
            Message = message;
            Type = type;
            Color = color;
        }
    }
}
