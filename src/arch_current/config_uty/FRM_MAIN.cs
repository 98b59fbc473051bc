namespace config_uty
{
	using System;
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

		private static DS_KEY_NAME new_key_name(int index, string name)
		{
			DS_KEY_NAME key = new DS_KEY_NAME();
			key.Index = index;
			key.name = name;
			return key;
		}

		private static void bind(ComboBox cb, object list)
		{
			cb.DisplayMember = "name";
			cb.ValueMember = "Index";
			cb.DataSource = list;
		}

		private static void bind(DataGridViewComboBoxColumn cl, object list)
		{
			cl.DisplayMember = "name";
			cl.ValueMember = "Index";
			cl.DataSource = list;
		}

		private void dlg_main_Load(object sender, EventArgs e)
		{
			for (int i = 0; i < 256; i++)
			{
				this.key_name[i] = new_key_name(i, i.ToString("X2"));
			}
			foreach (string label in key_labels.Split('|'))
			{
				this.key_name[Convert.ToInt32(label.Substring(0, 2), 16)].name = label;
			}
			this.pre_key_name[0] = new_key_name(0, "なし");
			this.post_key_name[0] = new_key_name(0, "なし");
			for (int i = 1; i < 4; i++)
			{
				this.pre_key_name[i] = new_key_name(i, i + ": " + this.key_name[0].name);
				this.post_key_name[i] = new_key_name(i, i + ": " + this.key_name[0].name);
			}
			DS_KEY_NAME[] hand_name = new DS_KEY_NAME[] { new_key_name(0, "対象外"), new_key_name(1, "左"), new_key_name(2, "右"), new_key_name(3, "機能") };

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
			bind(this.param_cl_sgl_pre, this.pre_key_name);
			bind(this.param_cl_str_pre, this.pre_key_name);
			bind(this.param_cl_crs_pre, this.pre_key_name);
			bind(this.param_cl_sgl_post, this.post_key_name);
			bind(this.param_cl_str_post, this.post_key_name);
			bind(this.param_cl_crs_post, this.post_key_name);

			for (int i = 0; i < 3; i++)
			{
				this.dgv_pre.Rows.Add(i + 1, 0);
				this.dgv_post.Rows.Add(i + 1, 0);
			}
			for (int i = 0; i < 256; i++)
			{
				this.dgv_param.Rows.Add(this.key_name[i].name, 0, 0, false, 0, 0, false, 0, 0, false, 0);
			}
		}

		private unsafe void set_cfg_diag_to_reg(KBF_OYA_REG_PARAM* dst)
		{
		}

		private void dgv_pre_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void dgv_post_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}
	}
}
