using System;
using System.Text;
using System.Windows.Forms;

namespace TaskPoolTray
{
    public static class Utils
    {
        public static bool isEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static string EncodeBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string DecodeBase64(string encoded)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
        }

        /// <summary>
        /// True for an absolute http or https address.
        /// </summary>
        public static bool IsValidUri(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Last view date of a filter whose tasks the user has not viewed yet.
        /// </summary>
        public static DateTime getDefaultDateTime()
        {
            return DateTime.MinValue;
        }

        /// <summary>
        /// Shows the form on top of other windows, through managed calls only.
        /// </summary>
        public static void ShowInactiveTopmost(Form form)
        {
            form.TopMost = true;
            form.Show();
        }
    }
}
