/*
 * Formats JSON text for display by trying two shapes in turn: an object with a "categories" array
 * gives one bracketed line per category followed by bullet lines for its items; otherwise a
 * top-level array, or an object's "items" array, gives one line per item. Blank input yields an
 * empty string, and unparsable text or an unmatched shape returns the input.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
    /// <summary>
    /// Turns a template's or plan's JSON text into lines to read: each category's title and
    /// reminders with its items, or each item with its day after the operation. Other text is
    /// shown as it is.
    /// </summary>
    public class TemplateContentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (string.IsNullOrWhiteSpace(text))
                return string.Empty;
            JToken token;
            try
            {
                token = JToken.Parse(text);
            }
            catch (JsonException)
            {
                return text;
            }
            var lines = new StringBuilder();
            var categories = token.Type == JTokenType.Object ? token["categories"] as JArray : null;
            if (categories != null)
            {
                foreach (var category in categories.OfType<JObject>())
                {
                    // A "reminders" array wins even when empty; "sysReminders" is used only when
                    // "reminders" is missing or not an array, and blank displays are dropped.
                    var reminders = (category["reminders"] as JArray ?? category["sysReminders"] as JArray ?? new JArray())
                        .Select(r => (string)r["display"]).Where(d => !string.IsNullOrEmpty(d));
                    // E.g. title "A" with reminder displays "x" and "y" gives "【A】x，y", and an
                    // item with title "t" and display "d" then gives "· t  d".
                    lines.AppendLine("【" + (string)category["title"] + "】" + string.Join("，", reminders));
                    foreach (var item in (category["items"] as JArray ?? new JArray()).OfType<JObject>())
                        lines.AppendLine("· " + (string)item["title"] + (string.IsNullOrEmpty((string)item["display"]) ? string.Empty : "  " + (string)item["display"]));
                }
                // TrimEnd drops the newline AppendLine leaves after the last line.
                return lines.ToString().TrimEnd();
            }
            var items = token.Type == JTokenType.Array ? token as JArray : token["items"] as JArray;
            if (items == null)
                return text;
            foreach (var item in items.OfType<JObject>())
                lines.AppendLine("术后" + (int?)item["day"] + "天 " + (string)item["title"] + (string.IsNullOrEmpty((string)item["content"]) ? string.Empty : "：" + (string)item["content"]));
            return lines.ToString().TrimEnd();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
