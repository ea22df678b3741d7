/*
 * Stores and retrieves string settings in the current user's registry, under SOFTWARE plus the
 * application name from settings. Each setting gets its own subkey named after the key, holding
 * one value with that same name, so Read must follow the layout Write creates.
 */
using System;
using Microsoft.Win32;

namespace Ralvavik.Calibration.Main
{
    public static class ApplicationRegistry
    {
        public static void Write(string key, string value)
        {
            RegistryKey reg = Registry.CurrentUser.CreateSubKey(
                    @"SOFTWARE\" + Properties.Settings.Default.RegistryApplication);

            RegistryKey writer = reg.CreateSubKey(key);

            writer.SetValue(key, value);

            writer.Close();
            reg.Close();
        }

        public static string Read(string key)
        {
            string value = String.Empty;

            RegistryKey reader = Registry.CurrentUser.OpenSubKey(
                    @"SOFTWARE\" + Properties.Settings.Default.RegistryApplication);

            if (reader != null)
            {
                RegistryKey reader2 = reader.OpenSubKey(key);
                if (reader2 != null)
                {
                    // Yields null if the subkey exists but holds no value of that name.
                    value = (string)reader2.GetValue(key);

                    reader2.Close();
                }

                reader.Close();
            }

            return value;
        }
    }
}
