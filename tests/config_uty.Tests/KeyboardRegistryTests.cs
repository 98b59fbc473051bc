/*
 * Checks keyboard listing and per-keyboard settings storage in the registry folder that
 * RegistryTest sets up. The keyboards are listed from the numeric subkeys of the class key;
 * settings blocks default to zeros with an identity swap table, and written blocks read back
 * unchanged while staying separate for each keyboard.
 */
using System.IO;
using System.Linq;
using Xunit;

public unsafe class KeyboardRegistryTests : RegistryTest
{
	[Fact]
	public void ListsNumericSubkeysWithTheirNames()
	{
		RegisterKeyboards("日本語 PS/2 キーボード (106/109 キー)", "HID");
		KBD_ENUM kbd = new KBD_ENUM();
		// Each name is the description, the class key's last part and the subkey; "Properties" is
		// not numeric and is left out.
		Assert.Equal(new[] { "日本語 PS/2 キーボード (106/109 キー) {4D36E96B-E325-11CE-BFC1-08002BE10318}\\0000", "HID {4D36E96B-E325-11CE-BFC1-08002BE10318}\\0001" },
			kbd.Layouts.Select(l => Text(l.name)));
		// Separate listings hold separate strings, but their text compares equal.
		Assert.True(Program.NativeStringEquals(kbd.Layouts[1].name, new KBD_ENUM().Layouts[1].name));
		Assert.False(Program.NativeStringEquals(kbd.Layouts[0].name, kbd.Layouts[1].name));
	}

	[Fact]
	public void MissingClassKeyListsNothing()
	{
		Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(ClassKey, false);
		Assert.Empty(new KBD_ENUM().Layouts);
	}

	[Fact]
	public void KeyboardWithoutSettingsReadsAsDefaults()
	{
		RegisterKeyboards("HID");
		KBF_OYA_REG reg = new KBF_OYA_REG(new KBD_ENUM().Layouts[0]);
		reg.read();
		byte[] expected = new byte[3152];
		// Each swap int i is little-endian, so its first byte is i and the rest stay zero.
		for (int i = 0; i < 256; i++)
		{
			expected[8 + i * 4] = (byte)i;
		}
		Assert.Equal(expected, Bytes(reg.DefaultParams));
		Assert.Equal(expected, Bytes(reg.AltParams0));
		Assert.Equal(expected, Bytes(reg.AltParams1));
	}

	[Fact]
	public void WrittenSettingsReadBackAndReachTheDisk()
	{
		RegisterKeyboards("HID", "PS/2");
		KBF_OYA_REG reg = new KBF_OYA_REG(new KBD_ENUM().Layouts[1]);
		reg.read();
		// Byte patterns that differ between the two sets show if one set is saved into the other.
		for (int i = 0; i < 3152; i++)
		{
			((byte*)reg.AltParams0)[i] = (byte)(i * 7);
			((byte*)reg.AltParams1)[i] = (byte)(i * 3 + 1);
		}
		reg.write();
		Assert.Contains(Directory.GetFiles(RegistryPath, "values.xml", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains("AltParams1"));

		KBF_OYA_REG again = new KBF_OYA_REG(new KBD_ENUM().Layouts[1]);
		again.read();
		Assert.Equal(Bytes(reg.AltParams0), Bytes(again.AltParams0));
		Assert.Equal(Bytes(reg.AltParams1), Bytes(again.AltParams1));
		KBF_OYA_REG other = new KBF_OYA_REG(new KBD_ENUM().Layouts[0]);
		other.read();
		// Writing keyboard 0001 leaves keyboard 0000 at its defaults.
		Assert.Equal(Bytes(other.DefaultParams), Bytes(other.AltParams0));
	}

	[Fact]
	public void DisposingTwiceReleasesOnce()
	{
		RegisterKeyboards("HID");
		KBD_ENUM_INFO info = new KBD_ENUM().Layouts[0];
		KBF_OYA_REG reg = new KBF_OYA_REG(info);
		info.Dispose();
		reg.Dispose();
		// Dispose nulls every pointer, so the second calls that follow release nothing.
		Assert.True(info.name == null && info.reg_root == null && reg.DefaultParams == null && reg.AltParams0 == null && reg.AltParams1 == null);
		info.Dispose();
		reg.Dispose();
	}
}
