/*
 * Formats the local current time as year-month-day and 24-hour hours:minutes:seconds.
 */
namespace Obsalin
{
    public static class Timelog
    {
        public static string CurrentTime => System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
