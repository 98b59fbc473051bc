using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/* Points Mono's registry at a folder of the test run's own before any test touches it. */
public abstract unsafe class RegistryTest
{
	/// <summary>
	/// A fresh folder for each run, so runs never share keys.
	/// </summary>
	protected static readonly string RegistryPath = Path.Combine(Path.GetTempPath(), "config_uty_tests_" + Guid.NewGuid().ToString("N"));

	static RegistryTest()
	{
		// Set in the static constructor so it takes effect before any test touches the registry.
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", RegistryPath);
	}

	protected const string ClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E96B-E325-11CE-BFC1-08002BE10318}";

	/* Registers the keyboards 0000, 0001, … under the class key anew, beside a non-numeric subkey, as Windows' device setup does. */
	protected static void RegisterKeyboards(params string[] descs)
	{
		// Wiping first leaves no keyboards from an earlier test.
		Registry.LocalMachine.DeleteSubKeyTree(ClassKey, false);
		using (RegistryKey cls = Registry.LocalMachine.CreateSubKey(ClassKey))
		{
			cls.CreateSubKey("Properties").SetValue("DriverDesc", "not a keyboard");
			for (int i = 0; i < descs.Length; i++)
			{
				// D4 numbers the subkeys 0000, 0001 and so on.
				cls.CreateSubKey(i.ToString("D4")).SetValue("DriverDesc", descs[i]);
			}
		}
	}

	protected static string Text(NativeInterop.NativeString* s)
	{
		// When the value at byte 20 is 16 or more, the first field points to the text; below that,
		// the text sits inline.
		return new string(*(uint*)((byte*)s + 20) >= 16 ? *(sbyte**)s : (sbyte*)s);
	}

	protected static byte[] Bytes(KBF_OYA_REG_PARAM* p)
	{
		byte[] bytes = new byte[3152];
		Marshal.Copy((IntPtr)p, bytes, 0, 3152);
		return bytes;
	}

	protected static DataGridView Grid(Form form, string name)
	{
		return (DataGridView)form.Controls.Find(name, true)[0];
	}
}
