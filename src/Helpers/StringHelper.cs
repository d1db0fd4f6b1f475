using System.Linq;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>The text with its placeholder (e.g. "PAGE") replaced by the value.</summary>
        public static string Count(string text, string placeholder, object value) => text.Replace(placeholder, value.ToString());

        public static bool IsNumber(string text) => text.Length > 0 && text.All(char.IsDigit);

        public static string Right(string text, int length) => text.Length <= length ? text : text.Substring(text.Length - length);

        public static string Left(string text, int length) => text.Length <= length ? text : text.Substring(0, length);

        public static string GetBetween(string text, string start, string end)
        {
            var from = (text ?? "").IndexOf(start);
            if (from < 0) return "";
            from += start.Length;
            var to = text.IndexOf(end, from);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        /// <summary>
        /// The phone's digits behind the country code of the phone format ("... &lt;!--62--&gt;"); empty
        /// when initials are given (one a line) and the number starts with none of them.
        /// </summary>
        public static string FormatPhone(string phone, string phoneFormat, string filterInitial)
        {
            var code = GetBetween(phoneFormat, "<!--", "-->");
            var number = new string(phone.Where(char.IsDigit).ToArray());
            if (code.Length > 0 && number.StartsWith(code))
                number = number.Substring(code.Length).TrimStart('0');
            var initials = (filterInitial ?? "").Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
            if (initials.Count > 0 && !initials.Any(number.StartsWith))
                return "";
            return code + number;
        }
    }
}
