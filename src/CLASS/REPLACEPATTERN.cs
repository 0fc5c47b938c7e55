using System;

namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    public class REPLACEPATTERN
    {
        /// <summary>
        /// Each of these characters becomes '-', for example "A/B*C" gives "A-B-C".
        /// </summary>
        private static char[] replacecharacter = {
            '\\', '+','*','/','?','|','"'
        };
        /// <summary>
        /// A null obj makes ToString throw, and an empty string is returned in place of a
        /// cleaned value.
        /// </summary>
        public static string GetReplaceValue(object obj)
        {
            try
            {
                foreach (char c in replacecharacter)
                {
                    obj = obj.ToString().Replace(c, '-');
                }
                return obj.ToString();

            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
