using System;
using Microsoft.Win32;

namespace Win32Reg
{
    // Reads and writes values under HKEY_CURRENT_USER
    public class RegistryHKCU
    {
        // Read a value as a String, or defaultValue when the key or the value is missing
        public String GetValue(String key, String name, String defaultValue)
        {
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(key))
            {
                // A missing key gives null from OpenSubKey, so defaultValue is returned without an
                // exception.
                Object value = (regKey == null) ? null : regKey.GetValue(name);
                // Any registry type comes back through ToString, so a DWORD 1 reads as "1".
                return (value == null) ? defaultValue : value.ToString();
            }
        }

        // Write a value, creating the key when missing
        public void SetValue(String key, String name, Object value)
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(key))
                regKey.SetValue(name, value);
        }
    }
}
