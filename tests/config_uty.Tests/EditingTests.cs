/*
 * Drives dlg_main through reflection on its private members and checks what the form writes into a
 * settings block. The tests fill blocks with seeded random data, load them into the form and write
 * them back, or change controls and read the stored result again through a fresh KBF_OYA_REG.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using config_uty;
using Xunit;

public unsafe class EditingTests : RegistryTest, IDisposable
{
	readonly dlg_main form = new dlg_main();
	readonly KBF_OYA_REG reg;

	public EditingTests()
	{
		// Showing the form runs Load, so the lists and grids exist before any test uses them.
		form.Show();
		reg = (KBF_OYA_REG)typeof(dlg_main).GetField("kbd_reg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	public void Dispose()
	{
		form.Dispose();
	}

	T Control<T>(string name) where T : Control
	{
		// Searches child controls recursively and takes the first match; a name that isn't found
		// throws.
		return (T)form.Controls.Find(name, true)[0];
	}

	void Call(string name, params object[] args)
	{
		typeof(dlg_main).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
	}

	static object Box(KBF_OYA_REG_PARAM* p)
	{
		// The pointer goes through Invoke's object array as an IntPtr.
		return (IntPtr)p;
	}

	static int Int(KBF_OYA_REG_PARAM* p, int offset)
	{
		return *(int*)((byte*)p + offset);
	}

	/* Random bytes everywhere, with the values the form shows kept in their ranges. */
	static void Fill(KBF_OYA_REG_PARAM* p, int seed)
	{
		// A fixed seed makes every run fill the same bytes. The swap entries and the listed
		// offsets are kept within 0 to 255 so that each combo box and grid cell can hold them.
		Random random = new Random(seed);
		byte[] bytes = new byte[3152];
		random.NextBytes(bytes);
		Marshal.Copy(bytes, 0, (IntPtr)p, 3152);
		int* swap = (int*)((byte*)p + 8);
		for (int i = 0; i < 256; i++)
		{
			swap[i] = random.Next(3) == 0 ? random.Next(256) : i;
		}
		foreach (int offset in new[] { 1548, 1552, 1556 })
		{
			*(int*)((byte*)p + offset) = random.Next();
		}
		foreach (int offset in new[] { 1560, 1564, 1568, 1572, 1576, 1580, 1588, 1592, 1596, 1600, 1604, 1608, 1612 })
		{
			*(int*)((byte*)p + offset) = random.Next(256);
		}
	}

	[Fact]
	public void LoadedSettingsWriteBackByteForByte()
	{
		Fill(reg.AltParams0, 1);
		byte[] loaded = Bytes(reg.AltParams0);
		Call("set_cfg_reg_to_diag", Box(reg.AltParams0));
		Call("set_cfg_diag_to_reg", Box(reg.AltParams0));
		// Equal bytes show that loading into the form and writing back changes no bit, including
		// bits the form does not show.
		Assert.Equal(loaded, Bytes(reg.AltParams0));
	}

	[Fact]
	public void ChangesOnTheFormLandAtTheirOffsets()
	{
		RegisterKeyboards("HID");
		reg.info = new KBD_ENUM().Layouts[0];
		reg.read();
		Call("set_cfg_reg_to_diag", Box(reg.AltParams0));
		Control<CheckBox>("chk_零遅延").Checked = true;
		Control<CheckBox>("chk_led_kana").Checked = true;
		Control<CheckBox>("chk_en_repeat").Checked = true;
		Control<ComboBox>("cb_親指右").SelectedValue = 0x79;
		Grid(form, "dgv_param").Rows[0x1E].Cells[1].Value = 2;
		Grid(form, "dgv_param").Rows[0x1E].Cells[9].Value = true;
		Grid(form, "dgv_post").Rows[2].Cells[1].Value = 0x29;
		Call("cmd_add_swap_Click", null, EventArgs.Empty);
		Grid(form, "dgv_swap").Rows[0].Cells[0].Value = 0x3A;
		Grid(form, "dgv_swap").Rows[0].Cells[1].Value = 0x1D;
		Call("set_cfg_diag_to_reg", Box(reg.AltParams0));
		reg.write();

		KBF_OYA_REG again = new KBF_OYA_REG(new KBD_ENUM().Layouts[0]);
		again.read();
		// A keyboard without settings reads as zeros, so only bit 3 from chk_零遅延 is set; the kana
		// LED likewise gives 8 at offset 0.
		Assert.Equal(8, Int(again.AltParams0, 1584));
		Assert.Equal(8, Int(again.AltParams0, 0));
		// Repeat was 0, so turning it on stores 1.
		Assert.Equal(1, Int(again.AltParams0, 1544));
		Assert.Equal(0x79, Int(again.AltParams0, 1564));
		Assert.Equal(2 | 0x80, Int(again.AltParams0, 1616 + 0x1E * 4));
		Assert.Equal(0x29, Int(again.AltParams0, 1608));
		Assert.Equal(0x1D, Int(again.AltParams0, 8 + 0x3A * 4));
		// Key 0x3B has no swap row and keeps mapping to itself.
		Assert.Equal(0x3B, Int(again.AltParams0, 8 + 0x3B * 4));
		// Only AltParams0 was written, so AltParams1 still equals the defaults.
		Assert.Equal(Bytes(again.DefaultParams), Bytes(again.AltParams1));

		Grid(form, "dgv_swap").Rows[0].Selected = true;
		Call("cmd_del_swap_Click", null, EventArgs.Empty);
		Call("set_cfg_diag_to_reg", Box(reg.AltParams0));
		// After the row is removed, 0x3A maps to itself again.
		Assert.Equal(0x3A, Int(reg.AltParams0, 8 + 0x3A * 4));
	}

	[Fact]
	public void SwitchingSetsKeepsTheEdits()
	{
		Fill(reg.AltParams0, 2);
		Fill(reg.AltParams1, 3);
		byte[] alt1 = Bytes(reg.AltParams1);
		Call("set_cfg_reg_to_diag", Box(reg.AltParams0));
		NumericUpDown timeout = Control<NumericUpDown>("num_oya_tout");
		timeout.Value = 12345;

		// Switching to set 1 has to store the edited timeout into AltParams0 first, which the next
		// three checks confirm while AltParams1 stays unchanged.
		Control<RadioButton>("opt_alt1").Checked = true;
		Assert.Equal(Int(reg.AltParams1, 1556), (int)timeout.Value);
		Control<RadioButton>("opt_alt0").Checked = true;
		Assert.Equal(12345, (int)timeout.Value);
		Assert.Equal(12345, Int(reg.AltParams0, 1556));
		Assert.Equal(alt1, Bytes(reg.AltParams1));
	}

	[Fact]
	public void ChosenPreKeyRenamesItsChoiceInTheKeyGrid()
	{
		// Choosing 0x1E in pre row 1 renames choice 2, which the per-key grid then formats and
		// parses by that name.
		Grid(form, "dgv_pre").Rows[1].Cells[1].Value = 0x1E;
		DataGridViewRow row = Grid(form, "dgv_param").Rows[0x10];
		row.Cells[5].Value = 2;
		Assert.Equal("2: 1E A", row.Cells[5].FormattedValue);
		Assert.Equal(2, row.Cells[5].ParseFormattedValue("2: 1E A", new DataGridViewCellStyle(), null, null));
		Grid(form, "dgv_post").Rows[0].Cells[1].Value = 0x7B;
		row.Cells[4].Value = 1;
		Assert.Equal("1: 7B 無変換", row.Cells[4].FormattedValue);
	}
}
