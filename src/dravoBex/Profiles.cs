/*
 * Wraps the Windows INI-file API so callers can read and write one value at a time by section, key
 * and file path. Each call names the file itself and no state is kept between calls, so reads and
 * writes can come in any order.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace dravoBex
{
    class Profiles
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key,
            string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
            string defVal, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
            string defVal, Byte[] retVal, int size, string filePath);

        /// <summary>
        /// Reads into a 200-character buffer with an empty default, so a missing key or file gives
        /// "" and int.Parse then throws a FormatException.
        /// </summary>
        public int Profile_ReadIntValue(string section, string key, string filePath)
        {
            StringBuilder temp = new StringBuilder(200);
            GetPrivateProfileString(section, key, "", temp, 200, filePath);
            return int.Parse(temp.ToString());
        }

        public void Profile_WriteIntValue(string section, string key, int value, string filePath)
        {
            WritePrivateProfileString(section, key, value.ToString(), filePath);
        }


        /// <summary>
        /// A missing key or file yields an empty string, not null; the same 200-character buffer
        /// limits the length returned.
        /// </summary>
        public string Profile_ReadStringValue(string section, string key, string filePath)
        {
            StringBuilder temp = new StringBuilder(200);
            GetPrivateProfileString(section, key, "", temp, 200, filePath);
            return temp.ToString();
        }

        public void Profile_WriteStringValue(string section, string key, string value, string filePath)
        {
            WritePrivateProfileString(section, key, value, filePath);
        }
    }
}
