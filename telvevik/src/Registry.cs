/*
 * Reads and writes the program's settings under HKEY_CURRENT_USER\Software\<company>\<product>\<key>
 * (under Mono, the files of its registry in the user's home). A value that is missing or of the
 * wrong kind reads as the default given.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace telvevik
{
    public static class Registry
    {
        private static RegistryKey Open(string key)
        {
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + Application.CompanyName + "\\" + Application.ProductName + "\\" + key);
        }

        private static object Get(string key, string name)
        {
            using (RegistryKey k = Open(key))
            {
                return k.GetValue(name);
            }
        }

        private static void Set(string key, string name, object value, RegistryValueKind kind)
        {
            using (RegistryKey k = Open(key))
            {
                k.SetValue(name, value, kind);
            }
        }

        public static string GetString(string key, string name, string defaultValue)
        {
            object value = Get(key, name);
            return value == null ? defaultValue : value.ToString();
        }

        public static void SetString(string key, string name, string value)
        {
            Set(key, name, value ?? string.Empty, RegistryValueKind.String);
        }

        public static int GetDWord(string key, string name, int defaultValue)
        {
            try
            {
                return Convert.ToInt32(Get(key, name) ?? defaultValue);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }

        private static void SetDWord(string key, string name, int value)
        {
            Set(key, name, value, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Booleans are kept as a DWord, 1 or 0.
        /// </summary>
        public static bool GetBoolean(string key, string name, bool defaultValue)
        {
            return GetDWord(key, name, defaultValue ? 1 : 0) != 0;
        }

        public static void SetBoolean(string key, string name, bool value)
        {
            SetDWord(key, name, value ? 1 : 0);
        }
    }
}
