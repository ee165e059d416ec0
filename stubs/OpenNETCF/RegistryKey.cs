// Stand-in for OpenNETCF.Win32.RegistryKey (the device's registry wrapper, not in any registry here):
// the members the boot form calls, handed on to Microsoft.Win32.Registry (file-backed under Mono).
namespace OpenNETCF.Win32
{
	public sealed class RegistryKey
	{
		private readonly Microsoft.Win32.RegistryKey key;

		public RegistryKey(uint hive, string name, bool writable, bool isRoot)
		{
			key = Microsoft.Win32.RegistryKey.OpenBaseKey((Microsoft.Win32.RegistryHive)unchecked((int)hive), Microsoft.Win32.RegistryView.Default);
		}

		private RegistryKey(Microsoft.Win32.RegistryKey key)
		{
			this.key = key;
		}

		public RegistryKey CreateSubKey(string subkey)
		{
			return new RegistryKey(key.CreateSubKey(subkey));
		}

		public void SetValue(string name, object value)
		{
			key.SetValue(name, value);
		}

		public void Close()
		{
			key.Close();
		}
	}
}
