/*
 * Checks that showing the main form fills the key lists and the three grids with the expected
 * counts and names.
 */
using System.Windows.Forms;
using config_uty;
using Xunit;

public class MainWindowTests : RegistryTest
{
	[Fact]
	public void LoadFillsKeyListsAndGrids()
	{
		using (dlg_main form = new dlg_main())
		{
			form.Show();
			ComboBox cb = (ComboBox)form.Controls.Find("cb_親指左", true)[0];
			// One item per key code, from 0 to 255.
			Assert.Equal(256, cb.Items.Count);
			Assert.Equal("00 なし", cb.GetItemText(cb.Items[0]));
			Assert.Equal("7B 無変換", cb.GetItemText(cb.Items[0x7B]));
			Assert.Equal("C8 ↑", cb.GetItemText(cb.Items[0xC8]));
			// 0xFF has no label, so it keeps its hex name.
			Assert.Equal("FF", cb.GetItemText(cb.Items[0xFF]));
			Assert.Equal(3, Grid(form, "dgv_pre").Rows.Count);
			Assert.Equal(3, Grid(form, "dgv_post").Rows.Count);
			DataGridView param = Grid(form, "dgv_param");
			Assert.Equal(256, param.Rows.Count);
			// Column 0 of each per-key row holds the key's name.
			Assert.Equal("1E A", param.Rows[0x1E].Cells[0].Value);
		}
	}
}
