// Stand-in for Windows' device setup, which is not rebuilt here: it registers two keyboards
// under the keyboard class key of the registry (Mono's own, in the folder MONO_REGISTRY_PATH
// names), as Windows does when a keyboard is installed. It writes no settings.
using Microsoft.Win32;

class device_setup
{
	static void Main()
	{
		string[,] keyboards = { { "0000", "日本語 PS/2 キーボード (106/109 キー)" }, { "0001", "HID キーボード デバイス" } };
		RegistryKey class_key = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E96B-E325-11CE-BFC1-08002BE10318}");
		for (int i = 0; i < keyboards.GetLength(0); i++)
		{
			RegistryKey key = class_key.CreateSubKey(keyboards[i, 0]);
			// Only DriverDesc is set; Windows also stores values such as InfPath here.
			key.SetValue("DriverDesc", keyboards[i, 1]);
			key.Close();
		}
		class_key.Close();
	}
}
