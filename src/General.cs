/*
 * Static helpers for the request checksum and for times that the server sends as milliseconds
 * since the Unix epoch. GetSHA1 gives the lowercase hex SHA-1 that BaseRequest appends to each
 * URL. The two MillisecondsToDateTime overloads and DateTimeToMilliseconds convert between epoch
 * milliseconds and DateTime values in UTC.
 */
using System;
using System.Text;

namespace BigBlueButtonSDK
{
    public class General
    {
        /// <summary>
        /// Convert milliseconds to DateTime
        /// </summary>
        /// <param name="milliseconds">milliseconds</param>
        /// <returns></returns>
        public static DateTime MillisecondsToDateTime(double milliseconds)
        {
            // The result has Kind Utc; for example, 60000 gives one minute past the epoch.
            return DateTime.SpecifyKind(new DateTime(1970,1,1), DateTimeKind.Utc).AddMilliseconds(milliseconds);
        }

        public static string GetSHA1(string strToEncryp)
        {
            System.Text.UTF8Encoding textutf8 = new System.Text.UTF8Encoding();
            byte[] bytes = textutf8.GetBytes(strToEncryp);
            System.Security.Cryptography.SHA1CryptoServiceProvider shapro = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            byte[] hash = shapro.ComputeHash(bytes);
            string encoded = "";
            for (int i = 0; i < hash.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, so 0x0a gives "0a" rather than "a",
                // and the 20-byte hash becomes a 40-character string.
                encoded += Convert.ToString(hash[i], 16).PadLeft(2, '0');
            }

            return encoded.PadLeft(32, '0');
        }
        /// <summary>
        /// Convert milliseconds to DataTime
        /// </summary>
        /// <param name="milliseconds">string value with milliseconds</param>
        /// <returns></returns>
        public static DateTime MillisecondsToDateTime(string milliseconds)
        {
            if (!string.IsNullOrEmpty(milliseconds))
            {
                double milSeconds=0;
                // TryParse uses the current culture; null, empty or unparsable text all yield
                // DateTime.MinValue, which callers see for missing fields.
                if (double.TryParse(milliseconds, out milSeconds))
                {
                    return General.MillisecondsToDateTime(milSeconds);
                }
            }
             return DateTime.MinValue;
        }

        /// <summary>
        /// DateTime to milliseconds
        /// </summary>
        /// <param name="date">DateTime value</param>
        /// <returns></returns>
        public static string DateTimeToMilliseconds(DateTime date)
        {
            // The date is converted to UTC first, and ToUniversalTime treats Unspecified kind as
            // local. TotalMilliseconds may carry a fraction, such as 1500.5, and the number is
            // formatted with the current culture.
            double result= date.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0,0,0, DateTimeKind.Utc)).TotalMilliseconds;
            return result.ToString();
        }
    }
}
