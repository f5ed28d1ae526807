using System.Text.RegularExpressions;

namespace PostOp.Shared
{
    /// <summary>
    /// Input checks by regular expression: mobile numbers (11 digits starting with 1), whole
    /// numbers and e-mail addresses.
    /// </summary>
    public static class RegxData
    {
        static readonly Regex mobileRegex = new Regex(@"^1\d{10}$");
        static readonly Regex uintRegex = new Regex(@"^\d+$");
        static readonly Regex emailRegex = new Regex(@"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");

        public static bool IsMobile(string text)
        {
            return text != null && mobileRegex.IsMatch(text);
        }

        public static bool IsUInt(string text)
        {
            return text != null && uintRegex.IsMatch(text);
        }

        public static bool IsEmail(this string text)
        {
            return text != null && emailRegex.IsMatch(text);
        }
    }
}
