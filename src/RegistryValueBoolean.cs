/*
 * Exposes one on/off registry value per subclass through the Value property. Each read or write
 * opens the key, accesses the value and closes the key again, so no handle is held between calls.
 * Each subclass sets its hive, key and value name and offers one shared instance.
 */
using Microsoft.Win32;
using System.Collections.Generic;

namespace AssemblyCmdX
{
    abstract class RegistryValueBoolean
    {
        protected RegistryKey hive;
        protected string keyName;
        protected string valueName;

        public bool Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        private bool GetValue()
        {
            RegistryKey key = OpenKey(false);
            // A missing value reads as 0, and only a value whose text is "1" counts as true, so a
            // DWORD of 2 reads as false.
            bool val = key.GetValue(valueName, 0).ToString().Equals("1");
            key.Close();

            return val;
        }

        private void SetValue(bool value)
        {
            RegistryKey key = OpenKey(true);
            key.SetValue(valueName, value ? 1 : 0, RegistryValueKind.DWord);
            key.Close();
        }

        private RegistryKey OpenKey(bool writable)
        {
            RegistryKey key = hive.OpenSubKey(keyName, writable);
            // The key is never created; a missing key throws with its path as the message, which
            // Program then shows.
            if (key == null) { throw new KeyNotFoundException(keyName); }
            return key;
        }
    }

    sealed class ExplorerSeparateProcess : RegistryValueBoolean
    {
        public static ExplorerSeparateProcess Instance = new ExplorerSeparateProcess();

        public ExplorerSeparateProcess() 
        {
            hive = Registry.CurrentUser;
            keyName = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";
            valueName = "SeparateProcess";
        }
    }

    sealed class CacheViewerDisable : RegistryValueBoolean
    {
        public static CacheViewerDisable Instance = new CacheViewerDisable();

        public CacheViewerDisable()
        {
            hive = Registry.LocalMachine;
            keyName = @"SOFTWARE\Microsoft\Fusion";
            valueName = "DisableCacheViewer";
        }
    }
}
