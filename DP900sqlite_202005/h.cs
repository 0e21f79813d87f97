using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace DP900sqlite_202005
{
    /// <summary>
    /// Helpers shared by the forms and the drivers.
    /// </summary>
    public static class h
    {
        /// <summary>
        /// A text that is not a number gives 0.
        /// </summary>
        public static decimal StrToDecimal(string text)
        {
            decimal value;
            decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>
        /// Rounded to that many decimal places, e.g. ".5" gives 0.500 with 3.
        /// </summary>
        public static decimal StrToDecimal(string text, int decimals)
        {
            return Math.Round(StrToDecimal(text), decimals);
        }

        public static int StrToInt(string text)
        {
            int value;
            int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static long StrToLong(string text)
        {
            long value;
            long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>
        /// Pauses for ms milliseconds while the windows keep handling their messages.
        /// </summary>
        public static void wait(int ms)
        {
            Stopwatch stopWatch = Stopwatch.StartNew();
            while (stopWatch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The text between the first 'first' and the next 'last' after it, or "" when either is
        /// missing. For example "@0102123S13=52345" with 'S' and '=' gives "13".
        /// </summary>
        public static string GetStringBetweenCharacters(string text, char first, char last)
        {
            int start = text.IndexOf(first);
            int end = start < 0 ? -1 : text.IndexOf(last, start + 1);
            if (end < 0)
                return "";
            return text.Substring(start + 1, end - start - 1);
        }

        /// <summary>
        /// A message box that stays above the other windows; an owner gives it its title.
        /// </summary>
        public static void MessageOnTop(string text, Form owner = null)
        {
            using (Form top = new Form() { TopMost = true })
            {
                MessageBox.Show(top, text, owner == null ? Application.ProductName : owner.Text);
            }
        }
    }
}
