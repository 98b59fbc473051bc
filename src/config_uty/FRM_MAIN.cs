/*
 * Provides the main settings form, which shows one 3152-byte settings block as combo boxes, check
 * boxes, number fields and grids, and packs the form's state back into that block at fixed byte
 * offsets. Each key choice is a DS_KEY_NAME whose Index is the stored number and whose name is the
 * shown text. Load builds the 256 key names from key_labels and binds them to every list, then
 * fills the grids. set_cfg_diag_to_reg keeps any bits it does not own. Editing a pre or post row
 * renames the shared choice arrays, so the per-key grid shows the new text.
 */
namespace config_uty
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class dlg_main : Form
	{
		/* ｷｰｺｰﾄﾞ(set1ｽｷｬﾝｺｰﾄﾞ、0x80以降はE0付き)毎の名前 */
		private const string key_labels = "00 なし|01 Esc|02 1|03 2|04 3|05 4|06 5|07 6|08 7|09 8|0A 9|0B 0|0C -|0D ^|0E BackSpace|0F Tab"
			+ "|10 Q|11 W|12 E|13 R|14 T|15 Y|16 U|17 I|18 O|19 P|1A @|1B [|1C Enter|1D 左Ctrl|1E A|1F S"
			+ "|20 D|21 F|22 G|23 H|24 J|25 K|26 L|27 ;|28 :|29 半角/全角|2A 左Shift|2B ]|2C Z|2D X|2E C|2F V"
			+ "|30 B|31 N|32 M|33 ,|34 .|35 /|36 右Shift|37 ﾃﾝｷｰ*|38 左Alt|39 Space|3A 英数|3B F1|3C F2|3D F3|3E F4|3F F5"
			+ "|40 F6|41 F7|42 F8|43 F9|44 F10|45 NumLock|46 ScrollLock|47 ﾃﾝｷｰ7|48 ﾃﾝｷｰ8|49 ﾃﾝｷｰ9|4A ﾃﾝｷｰ-|4B ﾃﾝｷｰ4|4C ﾃﾝｷｰ5|4D ﾃﾝｷｰ6|4E ﾃﾝｷｰ+|4F ﾃﾝｷｰ1"
			+ "|50 ﾃﾝｷｰ2|51 ﾃﾝｷｰ3|52 ﾃﾝｷｰ0|53 ﾃﾝｷｰ.|54 SysRq|57 F11|58 F12|70 ｶﾀｶﾅ/ひらがな|73 ＼|79 変換|7B 無変換|7D ￥"
			+ "|9C ﾃﾝｷｰEnter|9D 右Ctrl|B5 ﾃﾝｷｰ/|B7 PrintScreen|B8 右Alt|C7 Home|C8 ↑|C9 PageUp|CB ←|CD →|CF End"
			+ "|D0 ↓|D1 PageDown|D2 Insert|D3 Delete|DB 左Windows|DC 右Windows|DD Application";

		/// <summary>
		/// Builds one choice: Index is the number written into the settings block, and name is the
		/// text the user sees.
		/// </summary>
		private static DS_KEY_NAME new_key_name(int index, string name)
		{
			DS_KEY_NAME key = new DS_KEY_NAME();
			key.Index = index;
			key.name = name;
			return key;
		}

		/// <summary>
		/// Sets both member names before the DataSource, so SelectedValue yields the Index as an
		/// int from the first binding on.
		/// </summary>
		private static void bind(ComboBox cb, object list)
		{
			cb.DisplayMember = "name";
			cb.ValueMember = "Index";
			cb.DataSource = list;
		}

		/* 値(Index)と表示(name)とを列のDS_KEY_NAME[]で変換するｾﾙ(Monoの DataGridViewComboBoxCell は DisplayMember/ValueMember で変換しない為) */
		private class key_name_cell : DataGridViewComboBoxCell
		{
			/// <summary>
			/// Casts the column's DataSource, so a column must be bound to a DS_KEY_NAME[] through
			/// the column form of bind before any cell formats or parses.
			/// </summary>
			private DS_KEY_NAME[] list
			{
				get
				{
					return (DS_KEY_NAME[])((DataGridViewComboBoxColumn)this.OwningColumn).DataSource;
				}
			}

			/// <summary>
			/// Looks up the name by array position, which relies on list[i].Index == i; this holds
			/// for every array bound here. Example: the value 0x1E formats as "1E A".
			/// </summary>
			protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
			{
				if (value is int && (int)value < this.list.Length)
				{
					return this.list[(int)value].name;
				}
				return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
			}

			/* 編集中のｺﾝﾎﾞﾎﾞｯｸｽにｾﾙの値を選ばせる(Monoは行の追加時、値を入れる前に編集を始める為) */
			private void show_value(int rowIndex, object value)
			{
				// Only touches the editor when this cell is the grid's current cell, so it doesn't
				// change the combo box of another cell being edited.
				if (value != null && this.DataGridView != null && this.DataGridView.EditingControl is ComboBox && this.DataGridView.CurrentCellAddress == new Point(this.ColumnIndex, rowIndex))
				{
					((ComboBox)this.DataGridView.EditingControl).SelectedValue = value;
				}
			}

			public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
			{
				base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
				// Selects the stored value once the base call has set up the editor.
				this.show_value(rowIndex, this.GetValue(rowIndex));
			}

			protected override bool SetValue(int rowIndex, object value)
			{
				// Stores first, then makes an open editor follow the new value.
				bool set = base.SetValue(rowIndex, value);
				this.show_value(rowIndex, value);
				return set;
			}

			/// <summary>
			/// Linear search by shown text, where the first match wins. Example: "2: 1E A" in a pre
			/// column parses to 2. Text not found falls through to the base parser.
			/// </summary>
			public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
			{
				foreach (DS_KEY_NAME key in this.list)
				{
					if (key.name.Equals(formattedValue))
					{
						return key.Index;
					}
				}
				return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
			}
		}

		private static void bind(DataGridViewComboBoxColumn cl, object list)
		{
			// The template is set before any row is added, so every cell that Load creates is a
			// key_name_cell.
			cl.CellTemplate = new key_name_cell();
			cl.DisplayMember = "name";
			cl.ValueMember = "Index";
			cl.DataSource = list;
		}

		private void dlg_main_Load(object sender, EventArgs e)
		{
			// Every code first gets its two-digit hex name, for example 255 becomes "FF".
			for (int i = 0; i < 256; i++)
			{
				this.key_name[i] = new_key_name(i, i.ToString("X2"));
			}
			// Each label starts with its code in hex, which picks the slot it replaces. For
			// example "7B 無変換" becomes the name at 0x7B; codes without a label keep the hex name.
			foreach (string label in key_labels.Split('|'))
			{
				this.key_name[Convert.ToInt32(label.Substring(0, 2), 16)].name = label;
			}
			this.pre_key_name[0] = new_key_name(0, "なし");
			this.post_key_name[0] = new_key_name(0, "なし");
			// Entries 1 to 3 start as "n: " plus the name of key 0, and rename_key rewrites them
			// whenever a pre or post row changes.
			for (int i = 1; i < 4; i++)
			{
				this.pre_key_name[i] = new_key_name(i, i + ": " + this.key_name[0].name);
				this.post_key_name[i] = new_key_name(i, i + ": " + this.key_name[0].name);
			}
			DS_KEY_NAME[] hand_name = new DS_KEY_NAME[] { new_key_name(0, "対象外"), new_key_name(1, "左"), new_key_name(2, "右"), new_key_name(3, "機能") };

			// Combo boxes bound to the same data source share one position through the form's
			// binding context, so each gets its own copy of the array; grid columns share key_name
			// itself.
			bind(this.cb_親指左, this.key_name.Clone());
			bind(this.cb_親指右, this.key_name.Clone());
			bind(this.cb_親指左_単独, this.key_name.Clone());
			bind(this.cb_親指右_単独, this.key_name.Clone());
			bind(this.cb_同時打鍵_ｽﾄﾚｰﾄ, this.key_name.Clone());
			bind(this.cb_同時打鍵_ｸﾛｽ, this.key_name.Clone());
			bind(this.cb_消去, this.key_name.Clone());
			bind(this.pre_cl_key, this.key_name);
			bind(this.post_cl_key, this.key_name);
			bind(this.swap_cl_before, this.key_name);
			bind(this.swap_cl_after, this.key_name);
			bind(this.param_cl_hand, hand_name);
			// All three pre columns share one array, so renaming an entry updates all of them at
			// once.
			bind(this.param_cl_sgl_pre, this.pre_key_name);
			bind(this.param_cl_str_pre, this.pre_key_name);
			bind(this.param_cl_crs_pre, this.pre_key_name);
			bind(this.param_cl_sgl_post, this.post_key_name);
			bind(this.param_cl_str_post, this.post_key_name);
			bind(this.param_cl_crs_post, this.post_key_name);

			// Three numbered rows each, with key 0 as the start value.
			for (int i = 0; i < 3; i++)
			{
				this.dgv_pre.Rows.Add(i + 1, 0);
				this.dgv_post.Rows.Add(i + 1, 0);
			}
			for (int i = 0; i < 256; i++)
			{
				// One row per key code: the name, then ten values whose order is the order in
				// which set_cfg_diag_to_reg packs cells[1] to cells[10].
				this.dgv_param.Rows.Add(this.key_name[i].name, 0, 0, false, 0, 0, false, 0, 0, false, 0);
			}
		}

		private static int bit(bool on, int shift)
		{
			// Example: bit(true, 3) is 8, and bit(false, n) is 0.
			return on ? 1 << shift : 0;
		}

		/// <summary>
		/// Writes the form into the block by byte offset; every combo box needs a selection,
		/// because SelectedValue is cast to int. At offset 1584 only bits 0 to 4 are replaced, so
		/// with just chk_零遅延 checked the low bits become 8. The int at offset 0 likewise keeps all
		/// but its four LED bits.
		/// </summary>
		private unsafe void set_cfg_diag_to_reg(KBF_OYA_REG_PARAM* dst)
		{
			byte* reg = (byte*)dst;
			*(int*)(reg + 1584) = (*(int*)(reg + 1584) & ~31) | bit(this.chk_enable.Checked, 0) | bit(this.chk_単独打鍵.Checked, 1)
				| bit(this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.Checked, 2) | bit(this.chk_零遅延.Checked, 3) | bit(this.chk_零遅延半角.Checked, 4);
			*(int*)(reg + 1612) = (int)this.cb_消去.SelectedValue;
			*(int*)(reg + 1556) = (int)this.num_oya_tout.Value;
			*(int*)(reg + 1568) = (int)this.cb_同時打鍵_ｽﾄﾚｰﾄ.SelectedValue;
			*(int*)(reg + 1572) = (int)this.cb_同時打鍵_ｸﾛｽ.SelectedValue;
			*(int*)(reg + 1560) = (int)this.cb_親指左.SelectedValue;
			*(int*)(reg + 1564) = (int)this.cb_親指右.SelectedValue;
			*(int*)(reg + 1576) = (int)this.cb_親指左_単独.SelectedValue;
			*(int*)(reg + 1580) = (int)this.cb_親指右_単独.SelectedValue;
			// Pre rows go to offsets 1588, 1592 and 1596, post rows to 1600 to 1608; for example
			// post row 2 lands at 1608.
			for (int rowIndex = 0; rowIndex < 3; rowIndex++)
			{
				*(int*)(reg + 1588 + rowIndex * 4) = (int)this.dgv_pre.Rows[rowIndex].Cells[1].Value;
				*(int*)(reg + 1600 + rowIndex * 4) = (int)this.dgv_post.Rows[rowIndex].Cells[1].Value;
			}
			// One int per key starting at 1616. Bit 4 is kept, cells[1] sits in the low bits, the
			// three bools take bits 5, 6 and 7, and the other values shift by 8, 12, 16, 20, 24
			// and 28. Example: key 0x1E with cells[1] = 2 and cells[9] true gives 2 | 0x80 at byte
			// 1736.
			for (int keyIndex = 0; keyIndex < 256; keyIndex++)
			{
				DataGridViewCellCollection cells = this.dgv_param.Rows[keyIndex].Cells;
				int* param = (int*)(reg + 1616) + keyIndex;
				*param = (*param & 16) | (int)cells[1].Value | (int)cells[2].Value << 8 | bit((bool)cells[3].Value, 5) | (int)cells[4].Value << 12
					| (int)cells[5].Value << 16 | bit((bool)cells[6].Value, 6) | (int)cells[7].Value << 20
					| (int)cells[8].Value << 24 | bit((bool)cells[9].Value, 7) | (int)cells[10].Value << 28;
			}
			// Unchecked stores 0. Checked turns a stored 0 into 1 but keeps any other nonzero
			// value.
			if (!this.chk_en_repeat.Checked)
			{
				*(int*)(reg + 1544) = 0;
			}
			else if (*(int*)(reg + 1544) == 0)
			{
				*(int*)(reg + 1544) = 1;
			}
			*(int*)(reg + 1548) = (int)this.num_rep_delay.Value;
			*(int*)(reg + 1552) = (int)this.num_rep_interval.Value;
			// The 256-int table at offset 8 is reset to identity and then overwritten by each swap
			// row, where a later row with the same source wins. A removed row therefore maps its
			// key back to itself on the next write.
			int* swap = (int*)(reg + 8);
			for (int keyIndex = 0; keyIndex < 256; keyIndex++)
			{
				swap[keyIndex] = keyIndex;
			}
			foreach (DataGridViewRow row in this.dgv_swap.Rows)
			{
				swap[(int)row.Cells[0].Value] = (int)row.Cells[1].Value;
			}
			*(int*)reg = (*(int*)reg & ~15) | bit(this.chk_led_scroll.Checked, 0) | bit(this.chk_led_num.Checked, 1)
				| bit(this.chk_led_caps.Checked, 2) | bit(this.chk_led_kana.Checked, 3);
		}

		/* 行の出力ｷｰが変わったら、ｷｰ別の表のﾌﾟﾘ/ﾎﾟｽﾄ出力ｷｰの選択肢の名前を変える */
		private void rename_key(DataGridView dgv, DS_KEY_NAME[] names, DataGridViewCellEventArgs e)
		{
			// Only column 1 of a real row matters; entry 0 of names is "なし", so row r renames
			// entry r + 1. Example: pre row 1 set to 0x1E renames entry 2 to "2: 1E A".
			if (e.RowIndex >= 0 && e.ColumnIndex == 1)
			{
				names[e.RowIndex + 1].name = (e.RowIndex + 1) + ": " + this.key_name[(int)dgv.Rows[e.RowIndex].Cells[1].Value].name;
				// Cells format through the array at paint time, so a repaint is enough to show the
				// new names.
				this.dgv_param.Invalidate();
			}
		}

		private void dgv_pre_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			rename_key(this.dgv_pre, this.pre_key_name, e);
		}

		private void dgv_post_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			rename_key(this.dgv_post, this.post_key_name, e);
		}
	}
}
