using System.Windows.Forms;
using config_uty;
using Xunit;

public unsafe class KeyboardSelectDialogTests : RegistryTest
{
	[Fact]
	public void OpeningTheListKeepsThePreselectedKeyboard()
	{
		RegisterKeyboards("HID", "PS/2");
		using (KeyboardSelectDialog dlg = new KeyboardSelectDialog())
		{
			// Must match the full listed name, including class GUID and subkey.
			dlg.init_sel = "PS/2 {4D36E96B-E325-11CE-BFC1-08002BE10318}\\0001";
			/* after the dialog's own Shown handler has listed the keyboards, as the user would: open and close the list, then OK */
			dlg.Shown += delegate
			{
				ComboBox cb = (ComboBox)dlg.Controls["cb_ｷｰﾎﾞｰﾄﾞ選択"];
				// Opening and closing the list must not reset the selection.
				cb.DroppedDown = true;
				cb.DroppedDown = false;
				((Button)dlg.Controls["cmd_OK"]).PerformClick();
			};
			Assert.Equal(DialogResult.OK, dlg.ShowDialog());
			Assert.Equal("PS/2 {4D36E96B-E325-11CE-BFC1-08002BE10318}\\0001", Text(dlg.sel_kbd_info.name));
		}
	}
}
