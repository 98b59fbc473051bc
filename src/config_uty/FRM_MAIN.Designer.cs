namespace config_uty
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class dlg_main : Form
	{
		private Button cmd_適用;

		private Button cmd_終了;

		private Button cmd_ｷｰﾎﾞｰﾄﾞ選択;

		private TextBox txt_ｷｰﾎﾞｰﾄﾞ;

		private TabControl tab_main;

		private TabPage tab_p_oya_main;

		private TabPage tab_p_oya_key;

		private RadioButton opt_alt0;

		private RadioButton opt_alt1;

		private GroupBox groupBox1;

		private ComboBox cb_親指左;

		private Label label2;

		private Label label1;

		private ComboBox cb_同時打鍵_ｸﾛｽ;

		private ComboBox cb_同時打鍵_ｽﾄﾚｰﾄ;

		private ComboBox cb_親指右_単独;

		private ComboBox cb_親指左_単独;

		private ComboBox cb_親指右;

		private GroupBox groupBox3;

		private CheckBox chk_enable;

		private CheckBox chk_単独打鍵_ﾌﾞﾚｲｸ時のみ;

		private CheckBox chk_単独打鍵;

		private GroupBox groupBox2;

		private Label label5;

		private Label label6;

		private Label label4;

		private Label label3;

		private GroupBox groupBox4;

		private Label label7;

		private NumericUpDown num_oya_tout;

		private DataGridView dgv_pre;

		private Label label9;

		private Label label8;

		private DataGridView dgv_param;

		private DataGridView dgv_post;

		private Label label10;

		private TabPage tab_p_rep;

		private TabPage tab_p_misc;

		private Label label12;

		private DataGridView dgv_swap;

		private Label label11;

		private Label label16;

		private Label label15;

		private CheckBox chk_en_repeat;

		private Label label14;

		private NumericUpDown num_rep_interval;

		private Label label13;

		private NumericUpDown num_rep_delay;

		private Button cmd_del_swap;

		private Button cmd_add_swap;

		private CheckBox chk_led_kana;

		private CheckBox chk_led_caps;

		private CheckBox chk_led_num;

		private CheckBox chk_led_scroll;

		private ToolTip tt_main;

		private Button cmd_hidden;

		private Label label17;

		private ComboBox cb_消去;

		private CheckBox chk_零遅延半角;

		private CheckBox chk_零遅延;

		private DataGridViewTextBoxColumn post_cl_idx;

		private DataGridViewComboBoxColumn post_cl_key;

		private DataGridViewTextBoxColumn pre_cl_head;

		private DataGridViewComboBoxColumn pre_cl_key;

		private DataGridViewTextBoxColumn param_cl_name;

		private DataGridViewComboBoxColumn param_cl_hand;

		private DataGridViewComboBoxColumn param_cl_sgl_pre;

		private DataGridViewCheckBoxColumn param_cl_sgl_pre_sh;

		private DataGridViewComboBoxColumn param_cl_sgl_post;

		private DataGridViewComboBoxColumn param_cl_str_pre;

		private DataGridViewCheckBoxColumn param_cl_str_pre_sh;

		private DataGridViewComboBoxColumn param_cl_str_post;

		private DataGridViewComboBoxColumn param_cl_crs_pre;

		private DataGridViewCheckBoxColumn param_cl_crs_pre_sh;

		private DataGridViewComboBoxColumn param_cl_crs_post;

		private DataGridViewComboBoxColumn swap_cl_before;

		private DataGridViewComboBoxColumn swap_cl_after;

		private KBF_OYA_REG kbd_reg;

		private DS_KEY_NAME[] key_name;

		private DS_KEY_NAME[] pre_key_name;

		private DS_KEY_NAME[] post_key_name;

		public dlg_main()
		{
			this.components = null;
			try
			{
				this.InitializeComponent();
				this.kbd_reg = new KBF_OYA_REG(null);
				this.key_name = new DS_KEY_NAME[256];
				this.pre_key_name = new DS_KEY_NAME[4];
				this.post_key_name = new DS_KEY_NAME[4];
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (!disposing)
			{
				try
				{
					this.ReleaseUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
			else
			{
				try
				{
					this.ReleaseManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
		}

		private IContainer components;

		private void ReleaseManaged()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			this.ReleaseUnmanaged();
		}

		private void ReleaseUnmanaged()
		{
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(dlg_main));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			this.cmd_適用 = new Button();
			this.cmd_終了 = new Button();
			this.cmd_ｷｰﾎﾞｰﾄﾞ選択 = new Button();
			this.txt_ｷｰﾎﾞｰﾄﾞ = new TextBox();
			this.tab_main = new TabControl();
			this.tab_p_oya_main = new TabPage();
			this.groupBox4 = new GroupBox();
			this.label7 = new Label();
			this.num_oya_tout = new NumericUpDown();
			this.groupBox3 = new GroupBox();
			this.label17 = new Label();
			this.cb_消去 = new ComboBox();
			this.chk_零遅延半角 = new CheckBox();
			this.chk_零遅延 = new CheckBox();
			this.chk_enable = new CheckBox();
			this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ = new CheckBox();
			this.chk_単独打鍵 = new CheckBox();
			this.groupBox2 = new GroupBox();
			this.label5 = new Label();
			this.cb_同時打鍵_ｸﾛｽ = new ComboBox();
			this.label6 = new Label();
			this.cb_同時打鍵_ｽﾄﾚｰﾄ = new ComboBox();
			this.groupBox1 = new GroupBox();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.cb_親指右_単独 = new ComboBox();
			this.cb_親指左_単独 = new ComboBox();
			this.cb_親指右 = new ComboBox();
			this.cb_親指左 = new ComboBox();
			this.tab_p_oya_key = new TabPage();
			this.dgv_post = new DataGridView();
			this.post_cl_idx = new DataGridViewTextBoxColumn();
			this.post_cl_key = new DataGridViewComboBoxColumn();
			this.label10 = new Label();
			this.dgv_pre = new DataGridView();
			this.pre_cl_head = new DataGridViewTextBoxColumn();
			this.pre_cl_key = new DataGridViewComboBoxColumn();
			this.label9 = new Label();
			this.label8 = new Label();
			this.dgv_param = new DataGridView();
			this.param_cl_name = new DataGridViewTextBoxColumn();
			this.param_cl_hand = new DataGridViewComboBoxColumn();
			this.param_cl_sgl_pre = new DataGridViewComboBoxColumn();
			this.param_cl_sgl_pre_sh = new DataGridViewCheckBoxColumn();
			this.param_cl_sgl_post = new DataGridViewComboBoxColumn();
			this.param_cl_str_pre = new DataGridViewComboBoxColumn();
			this.param_cl_str_pre_sh = new DataGridViewCheckBoxColumn();
			this.param_cl_str_post = new DataGridViewComboBoxColumn();
			this.param_cl_crs_pre = new DataGridViewComboBoxColumn();
			this.param_cl_crs_pre_sh = new DataGridViewCheckBoxColumn();
			this.param_cl_crs_post = new DataGridViewComboBoxColumn();
			this.tab_p_rep = new TabPage();
			this.label16 = new Label();
			this.label15 = new Label();
			this.chk_en_repeat = new CheckBox();
			this.label14 = new Label();
			this.num_rep_interval = new NumericUpDown();
			this.label13 = new Label();
			this.num_rep_delay = new NumericUpDown();
			this.tab_p_misc = new TabPage();
			this.chk_led_kana = new CheckBox();
			this.chk_led_caps = new CheckBox();
			this.chk_led_num = new CheckBox();
			this.chk_led_scroll = new CheckBox();
			this.cmd_del_swap = new Button();
			this.cmd_add_swap = new Button();
			this.label12 = new Label();
			this.dgv_swap = new DataGridView();
			this.swap_cl_before = new DataGridViewComboBoxColumn();
			this.swap_cl_after = new DataGridViewComboBoxColumn();
			this.label11 = new Label();
			this.opt_alt0 = new RadioButton();
			this.opt_alt1 = new RadioButton();
			this.tt_main = new ToolTip(this.components);
			this.cmd_hidden = new Button();
			this.tab_main.SuspendLayout();
			this.tab_p_oya_main.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((ISupportInitialize)this.num_oya_tout).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tab_p_oya_key.SuspendLayout();
			((ISupportInitialize)this.dgv_post).BeginInit();
			((ISupportInitialize)this.dgv_pre).BeginInit();
			((ISupportInitialize)this.dgv_param).BeginInit();
			this.tab_p_rep.SuspendLayout();
			((ISupportInitialize)this.num_rep_interval).BeginInit();
			((ISupportInitialize)this.num_rep_delay).BeginInit();
			this.tab_p_misc.SuspendLayout();
			((ISupportInitialize)this.dgv_swap).BeginInit();
			base.SuspendLayout();
			this.cmd_適用.Enabled = false;
			this.cmd_適用.Click += new EventHandler(this.cmd保存_Click);
			this.cmd_適用.Location = new Point(488, 424);
			this.cmd_適用.Name = "cmd_適用";
			this.cmd_適用.Size = new Size(112, 24);
			this.cmd_適用.TabIndex = 4;
			this.cmd_適用.Text = "適用";
			this.tt_main.SetToolTip(this.cmd_適用, "このﾎﾞﾀﾝを押すまで設定は反映されません。");
			this.cmd_適用.UseVisualStyleBackColor = true;
			this.cmd_終了.Click += new EventHandler(this.cmd終了_Click);
			this.cmd_終了.Location = new Point(608, 424);
			this.cmd_終了.Name = "cmd_終了";
			this.cmd_終了.Size = new Size(112, 24);
			this.cmd_終了.TabIndex = 5;
			this.cmd_終了.Text = "終了";
			this.cmd_終了.UseVisualStyleBackColor = true;
			this.cmd_ｷｰﾎﾞｰﾄﾞ選択.Click += new EventHandler(this.cmd_ｷｰﾎﾞｰﾄﾞ選択_Click);
			this.cmd_ｷｰﾎﾞｰﾄﾞ選択.Location = new Point(8, 8);
			this.cmd_ｷｰﾎﾞｰﾄﾞ選択.Name = "cmd_ｷｰﾎﾞｰﾄﾞ選択";
			this.cmd_ｷｰﾎﾞｰﾄﾞ選択.Size = new Size(136, 24);
			this.cmd_ｷｰﾎﾞｰﾄﾞ選択.TabIndex = 6;
			this.cmd_ｷｰﾎﾞｰﾄﾞ選択.Text = "ｷｰﾎﾞｰﾄﾞ選択...";
			this.tt_main.SetToolTip(this.cmd_ｷｰﾎﾞｰﾄﾞ選択, "設定対象のｷｰﾎﾞｰﾄﾞを選択するには、ここをｸﾘｯｸして下さい。");
			this.cmd_ｷｰﾎﾞｰﾄﾞ選択.UseVisualStyleBackColor = true;
			this.txt_ｷｰﾎﾞｰﾄﾞ.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.txt_ｷｰﾎﾞｰﾄﾞ.Location = new Point(8, 40);
			this.txt_ｷｰﾎﾞｰﾄﾞ.Name = "txt_ｷｰﾎﾞｰﾄﾞ";
			this.txt_ｷｰﾎﾞｰﾄﾞ.ReadOnly = true;
			this.txt_ｷｰﾎﾞｰﾄﾞ.Size = new Size(712, 19);
			this.txt_ｷｰﾎﾞｰﾄﾞ.TabIndex = 7;
			this.tt_main.SetToolTip(this.txt_ｷｰﾎﾞｰﾄﾞ, "設定対象のｷｰﾎﾞｰﾄﾞです。末尾の記号部分は、ｼｽﾃﾑ内でのｷｰﾎﾞｰﾄﾞの識別子です(手動でﾚｼﾞｽﾄﾘを触る際に検索用として使うことができます)。");
			this.tab_main.Controls.Add(this.tab_p_oya_main);
			this.tab_main.Controls.Add(this.tab_p_oya_key);
			this.tab_main.Controls.Add(this.tab_p_rep);
			this.tab_main.Controls.Add(this.tab_p_misc);
			this.tab_main.Enabled = false;
			this.tab_main.ItemSize = new Size(128, 17);
			this.tab_main.Location = new Point(8, 72);
			this.tab_main.Name = "tab_main";
			this.tab_main.SelectedIndex = 0;
			this.tab_main.Size = new Size(712, 344);
			this.tab_main.SizeMode = TabSizeMode.Fixed;
			this.tab_main.TabIndex = 8;
			this.tab_p_oya_main.Controls.Add(this.groupBox4);
			this.tab_p_oya_main.Controls.Add(this.groupBox3);
			this.tab_p_oya_main.Controls.Add(this.groupBox2);
			this.tab_p_oya_main.Controls.Add(this.groupBox1);
			this.tab_p_oya_main.Location = new Point(4, 21);
			this.tab_p_oya_main.Name = "tab_p_oya_main";
			this.tab_p_oya_main.Padding = new Padding(3);
			this.tab_p_oya_main.Size = new Size(704, 319);
			this.tab_p_oya_main.TabIndex = 0;
			this.tab_p_oya_main.Text = "親指ｼﾌﾄ設定(全体)";
			this.tab_p_oya_main.UseVisualStyleBackColor = true;
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.num_oya_tout);
			this.groupBox4.Location = new Point(288, 240);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(400, 64);
			this.groupBox4.TabIndex = 18;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "同時打鍵判定ﾀｲﾑｱｳﾄ";
			this.label7.Location = new Point(200, 24);
			this.label7.Name = "label7";
			this.label7.Size = new Size(48, 16);
			this.label7.TabIndex = 1;
			this.label7.Text = "[μ秒]";
			this.label7.TextAlign = ContentAlignment.MiddleLeft;
			this.num_oya_tout.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.num_oya_tout.Location = new Point(16, 24);
			this.num_oya_tout.Maximum = int.MaxValue;
			this.num_oya_tout.Name = "num_oya_tout";
			this.num_oya_tout.Size = new Size(176, 19);
			this.num_oya_tout.TabIndex = 0;
			this.tt_main.SetToolTip(this.num_oya_tout, componentResourceManager.GetString("num_oya_tout.ToolTip"));
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.cb_消去);
			this.groupBox3.Controls.Add(this.chk_零遅延半角);
			this.groupBox3.Controls.Add(this.chk_零遅延);
			this.groupBox3.Controls.Add(this.chk_enable);
			this.groupBox3.Controls.Add(this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ);
			this.groupBox3.Controls.Add(this.chk_単独打鍵);
			this.groupBox3.Location = new Point(16, 16);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(256, 288);
			this.groupBox3.TabIndex = 17;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "動作";
			this.label17.AutoSize = true;
			this.label17.Location = new Point(40, 232);
			this.label17.Name = "label17";
			this.label17.Size = new Size(45, 12);
			this.label17.TabIndex = 20;
			this.label17.Text = "消去ｷｰ";
			this.cb_消去.DropDownHeight = 256;
			this.cb_消去.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_消去.DropDownWidth = 192;
			this.cb_消去.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cb_消去.IntegralHeight = false;
			this.cb_消去.Location = new Point(40, 248);
			this.cb_消去.Name = "cb_消去";
			this.cb_消去.Size = new Size(176, 20);
			this.cb_消去.TabIndex = 19;
			this.tt_main.SetToolTip(this.cb_消去, "零遅延ﾓｰﾄﾞで消去用ｷｰとして出力するｺｰﾄﾞを指定します。");
			this.chk_零遅延半角.AutoSize = true;
			this.chk_零遅延半角.Location = new Point(40, 184);
			this.chk_零遅延半角.Name = "chk_零遅延半角";
			this.chk_零遅延半角.Size = new Size(149, 16);
			this.chk_零遅延半角.TabIndex = 18;
			this.chk_零遅延半角.Text = "ﾌﾟﾘ・ﾎﾟｽﾄｷｰを消去しない";
			this.tt_main.SetToolTip(this.chk_零遅延半角, componentResourceManager.GetString("chk_零遅延半角.ToolTip"));
			this.chk_零遅延半角.UseVisualStyleBackColor = true;
			this.chk_零遅延.AutoSize = true;
			this.chk_零遅延.Location = new Point(24, 160);
			this.chk_零遅延.Name = "chk_零遅延";
			this.chk_零遅延.Size = new Size(158, 16);
			this.chk_零遅延.TabIndex = 17;
			this.chk_零遅延.Text = "文字ｷｰ出力の零遅延ﾓｰﾄﾞ";
			this.tt_main.SetToolTip(this.chk_零遅延, "ﾁｪｯｸすると、文字ｷｰが単独打鍵された際の遅延が体感上ｾﾞﾛになります。\r\n\r\n但し、同時打鍵によって「文字」ではなく「コマンド(Ctrl + C等)」の入力を行なう使い方をしている場合、\r\n矛盾操作を無効化する動作が機能しませんので、この機能は必ず無効化して下さい。");
			this.chk_零遅延.UseVisualStyleBackColor = true;
			this.chk_enable.AutoSize = true;
			this.chk_enable.Checked = true;
			this.chk_enable.CheckState = CheckState.Checked;
			this.chk_enable.Location = new Point(24, 40);
			this.chk_enable.Name = "chk_enable";
			this.chk_enable.Size = new Size(120, 16);
			this.chk_enable.TabIndex = 13;
			this.chk_enable.Text = "親指ｼﾌﾄ処理を行う";
			this.tt_main.SetToolTip(this.chk_enable, "ﾁｪｯｸを入れると、親指ｼﾌﾄの動作が有効になります。");
			this.chk_enable.UseVisualStyleBackColor = true;
			this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.AutoSize = true;
			this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.Location = new Point(40, 112);
			this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.Name = "chk_単独打鍵_ﾌﾞﾚｲｸ時のみ";
			this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.Size = new Size(145, 16);
			this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.TabIndex = 16;
			this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.Text = "単独打鍵はﾌﾞﾚｲｸ時のみ";
			this.tt_main.SetToolTip(this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ, "単独打鍵が有効な場合、ﾁｪｯｸを入れると、ｷｰを離すまで親指ｷｰの単独打鍵が確定しなくなります。\r\n親指ｷｰの単独打鍵が必要だが、同時打鍵の判定ﾐｽが増えるのは困る…という場合にお試し下さい。");
			this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.UseVisualStyleBackColor = true;
			this.chk_単独打鍵.AutoSize = true;
			this.chk_単独打鍵.Location = new Point(24, 88);
			this.chk_単独打鍵.Name = "chk_単独打鍵";
			this.chk_単独打鍵.Size = new Size(146, 16);
			this.chk_単独打鍵.TabIndex = 15;
			this.chk_単独打鍵.Text = "親指ｷｰの単独打鍵対応";
			this.tt_main.SetToolTip(this.chk_単独打鍵, "ﾁｪｯｸすると、親指ｷｰを単独打鍵したときに単独打鍵用のｷｰｺｰﾄﾞを出力できます。\r\nﾁｪｯｸを外すと、NICOLA化する前のように逐次打鍵が可能になりますが、単独打鍵しても何も起きなくなります。");
			this.chk_単独打鍵.UseVisualStyleBackColor = true;
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.cb_同時打鍵_ｸﾛｽ);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cb_同時打鍵_ｽﾄﾚｰﾄ);
			this.groupBox2.Location = new Point(288, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(400, 80);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "ｼﾌﾄ出力";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(16, 24);
			this.label5.Name = "label5";
			this.label5.Size = new Size(70, 12);
			this.label5.TabIndex = 11;
			this.label5.Text = "ｽﾄﾚｰﾄｼﾌﾄで";
			this.cb_同時打鍵_ｸﾛｽ.DropDownHeight = 256;
			this.cb_同時打鍵_ｸﾛｽ.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_同時打鍵_ｸﾛｽ.DropDownWidth = 192;
			this.cb_同時打鍵_ｸﾛｽ.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cb_同時打鍵_ｸﾛｽ.IntegralHeight = false;
			this.cb_同時打鍵_ｸﾛｽ.Location = new Point(208, 40);
			this.cb_同時打鍵_ｸﾛｽ.Name = "cb_同時打鍵_ｸﾛｽ";
			this.cb_同時打鍵_ｸﾛｽ.Size = new Size(176, 20);
			this.cb_同時打鍵_ｸﾛｽ.TabIndex = 5;
			this.tt_main.SetToolTip(this.cb_同時打鍵_ｸﾛｽ, "文字ｷｰと違う手側の親指ｷｰとを同時打鍵した際に出力されるｼﾌﾄｷｰｺｰﾄﾞを指定します。\r\n本ﾄﾞﾗｲﾊﾞ付属のﾚｲｱｳﾄﾌｧｲﾙを使ってNICOA配列のかな入力を行う場合は「ｸﾛｽｼﾌﾄ」を選択して下さい。");
			this.label6.AutoSize = true;
			this.label6.Location = new Point(208, 24);
			this.label6.Name = "label6";
			this.label6.Size = new Size(56, 12);
			this.label6.TabIndex = 12;
			this.label6.Text = "ｸﾛｽｼﾌﾄで";
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.DropDownHeight = 256;
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.DropDownWidth = 192;
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.IntegralHeight = false;
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.Location = new Point(16, 40);
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.Name = "cb_同時打鍵_ｽﾄﾚｰﾄ";
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.Size = new Size(176, 20);
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.TabIndex = 4;
			this.tt_main.SetToolTip(this.cb_同時打鍵_ｽﾄﾚｰﾄ, "文字ｷｰと同じ手側の親指ｷｰとを同時打鍵した際に出力されるｼﾌﾄｷｰｺｰﾄﾞを指定します。\r\n本ﾄﾞﾗｲﾊﾞ付属のﾚｲｱｳﾄﾌｧｲﾙを使ってNICOA配列のかな入力を行う場合は「ｽﾄﾚｰﾄｼﾌﾄ」を選択して下さい。");
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cb_親指右_単独);
			this.groupBox1.Controls.Add(this.cb_親指左_単独);
			this.groupBox1.Controls.Add(this.cb_親指右);
			this.groupBox1.Controls.Add(this.cb_親指左);
			this.groupBox1.Location = new Point(288, 104);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(400, 128);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "親指ｷｰ";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(208, 72);
			this.label4.Name = "label4";
			this.label4.Size = new Size(71, 12);
			this.label4.TabIndex = 10;
			this.label4.Text = "(単独打鍵で)";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(16, 72);
			this.label3.Name = "label3";
			this.label3.Size = new Size(71, 12);
			this.label3.TabIndex = 9;
			this.label3.Text = "(単独打鍵で)";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(208, 24);
			this.label2.Name = "label2";
			this.label2.Size = new Size(17, 12);
			this.label2.TabIndex = 8;
			this.label2.Text = "右";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new Size(17, 12);
			this.label1.TabIndex = 7;
			this.label1.Text = "左";
			this.cb_親指右_単独.DropDownHeight = 256;
			this.cb_親指右_単独.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_親指右_単独.DropDownWidth = 192;
			this.cb_親指右_単独.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cb_親指右_単独.IntegralHeight = false;
			this.cb_親指右_単独.Location = new Point(208, 88);
			this.cb_親指右_単独.Name = "cb_親指右_単独";
			this.cb_親指右_単独.Size = new Size(176, 20);
			this.cb_親指右_単独.TabIndex = 3;
			this.tt_main.SetToolTip(this.cb_親指右_単独, "親指右ｷｰを単独打鍵したときに出力するｷｰｺｰﾄﾞを指定します。");
			this.cb_親指左_単独.DropDownHeight = 256;
			this.cb_親指左_単独.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_親指左_単独.DropDownWidth = 192;
			this.cb_親指左_単独.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cb_親指左_単独.IntegralHeight = false;
			this.cb_親指左_単独.Location = new Point(16, 88);
			this.cb_親指左_単独.Name = "cb_親指左_単独";
			this.cb_親指左_単独.Size = new Size(176, 20);
			this.cb_親指左_単独.TabIndex = 2;
			this.tt_main.SetToolTip(this.cb_親指左_単独, "親指左ｷｰを単独打鍵したときに出力するｷｰｺｰﾄﾞを指定します。");
			this.cb_親指右.DropDownHeight = 256;
			this.cb_親指右.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_親指右.DropDownWidth = 192;
			this.cb_親指右.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cb_親指右.IntegralHeight = false;
			this.cb_親指右.Location = new Point(208, 40);
			this.cb_親指右.Name = "cb_親指右";
			this.cb_親指右.Size = new Size(176, 20);
			this.cb_親指右.TabIndex = 1;
			this.tt_main.SetToolTip(this.cb_親指右, "親指右ｷｰとして使うｷｰを設定します。");
			this.cb_親指左.DropDownHeight = 256;
			this.cb_親指左.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_親指左.DropDownWidth = 192;
			this.cb_親指左.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.cb_親指左.IntegralHeight = false;
			this.cb_親指左.Location = new Point(16, 40);
			this.cb_親指左.Name = "cb_親指左";
			this.cb_親指左.Size = new Size(176, 20);
			this.cb_親指左.TabIndex = 0;
			this.tt_main.SetToolTip(this.cb_親指左, "親指左ｷｰとして使うｷｰを設定します。");
			this.tab_p_oya_key.Controls.Add(this.dgv_post);
			this.tab_p_oya_key.Controls.Add(this.label10);
			this.tab_p_oya_key.Controls.Add(this.dgv_pre);
			this.tab_p_oya_key.Controls.Add(this.label9);
			this.tab_p_oya_key.Controls.Add(this.label8);
			this.tab_p_oya_key.Controls.Add(this.dgv_param);
			this.tab_p_oya_key.Location = new Point(4, 21);
			this.tab_p_oya_key.Name = "tab_p_oya_key";
			this.tab_p_oya_key.Padding = new Padding(3);
			this.tab_p_oya_key.Size = new Size(704, 319);
			this.tab_p_oya_key.TabIndex = 1;
			this.tab_p_oya_key.Text = "親指ｼﾌﾄ設定(ｷｰ別)";
			this.tab_p_oya_key.UseVisualStyleBackColor = true;
			this.dgv_post.AllowUserToAddRows = false;
			this.dgv_post.AllowUserToDeleteRows = false;
			this.dgv_post.AllowUserToResizeRows = false;
			this.dgv_post.BorderStyle = BorderStyle.None;
			this.dgv_post.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_post.Columns.AddRange(new DataGridViewColumn[]
			{
				this.post_cl_idx,
				this.post_cl_key
			});
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Window;
			dataGridViewCellStyle.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
			this.dgv_post.DefaultCellStyle = dataGridViewCellStyle;
			this.dgv_post.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dgv_post.Location = new Point(512, 144);
			this.dgv_post.MultiSelect = false;
			this.dgv_post.Name = "dgv_post";
			this.dgv_post.RowHeadersVisible = false;
			this.dgv_post.RowTemplate.Height = 21;
			this.dgv_post.ScrollBars = ScrollBars.None;
			this.dgv_post.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dgv_post.Size = new Size(180, 88);
			this.dgv_post.TabIndex = 5;
			this.dgv_post.CellValueChanged += new DataGridViewCellEventHandler(this.dgv_post_CellValueChanged);
			this.post_cl_idx.FillWeight = 36f;
			this.post_cl_idx.HeaderText = "番号";
			this.post_cl_idx.MaxInputLength = 8;
			this.post_cl_idx.Name = "post_cl_idx";
			this.post_cl_idx.ReadOnly = true;
			this.post_cl_idx.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.post_cl_idx.Width = 36;
			this.post_cl_key.DisplayStyleForCurrentCellOnly = true;
			this.post_cl_key.DropDownWidth = 2;
			this.post_cl_key.FillWeight = 128f;
			this.post_cl_key.HeaderText = "出力ｷｰｺｰﾄﾞ";
			this.post_cl_key.MaxDropDownItems = 32;
			this.post_cl_key.Name = "post_cl_key";
			this.post_cl_key.ToolTipText = "文字ｷｰの後に入力したいｷｰがある場合は、一度ここに登録しておきます。実際にどのｷｰを操作したときに入力されるかどうかは、左側の表で設定します。";
			this.post_cl_key.Width = 128;
			this.label10.AutoSize = true;
			this.label10.Location = new Point(512, 128);
			this.label10.Name = "label10";
			this.label10.Size = new Size(70, 12);
			this.label10.TabIndex = 4;
			this.label10.Text = "ﾎﾟｽﾄ出力ｷｰ";
			this.dgv_pre.AllowUserToAddRows = false;
			this.dgv_pre.AllowUserToDeleteRows = false;
			this.dgv_pre.AllowUserToResizeRows = false;
			this.dgv_pre.BorderStyle = BorderStyle.None;
			this.dgv_pre.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_pre.Columns.AddRange(new DataGridViewColumn[]
			{
				this.pre_cl_head,
				this.pre_cl_key
			});
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dgv_pre.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgv_pre.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dgv_pre.Location = new Point(512, 32);
			this.dgv_pre.MultiSelect = false;
			this.dgv_pre.Name = "dgv_pre";
			this.dgv_pre.RowHeadersVisible = false;
			this.dgv_pre.RowTemplate.Height = 21;
			this.dgv_pre.ScrollBars = ScrollBars.None;
			this.dgv_pre.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dgv_pre.Size = new Size(184, 88);
			this.dgv_pre.TabIndex = 3;
			this.dgv_pre.CellValueChanged += new DataGridViewCellEventHandler(this.dgv_pre_CellValueChanged);
			this.pre_cl_head.FillWeight = 36f;
			this.pre_cl_head.HeaderText = "番号";
			this.pre_cl_head.MaxInputLength = 8;
			this.pre_cl_head.Name = "pre_cl_head";
			this.pre_cl_head.ReadOnly = true;
			this.pre_cl_head.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.pre_cl_head.Width = 36;
			this.pre_cl_key.DisplayStyleForCurrentCellOnly = true;
			this.pre_cl_key.DropDownWidth = 2;
			this.pre_cl_key.FillWeight = 128f;
			this.pre_cl_key.HeaderText = "出力ｷｰｺｰﾄﾞ";
			this.pre_cl_key.MaxDropDownItems = 32;
			this.pre_cl_key.Name = "pre_cl_key";
			this.pre_cl_key.ToolTipText = "文字ｷｰよりも前に入力したいｷｰがある場合は、一度ここに登録しておきます。実際にどのｷｰを操作したときに入力されるかどうかは、左側の表で設定します。";
			this.pre_cl_key.Width = 128;
			this.label9.AutoSize = true;
			this.label9.Location = new Point(512, 16);
			this.label9.Name = "label9";
			this.label9.Size = new Size(61, 12);
			this.label9.TabIndex = 2;
			this.label9.Text = "ﾌﾟﾘ出力ｷｰ";
			this.label8.AutoSize = true;
			this.label8.Location = new Point(16, 16);
			this.label8.Name = "label8";
			this.label8.Size = new Size(139, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "ｷｰ別 親指ｼﾌﾄ動作の定義";
			this.dgv_param.AllowUserToAddRows = false;
			this.dgv_param.AllowUserToDeleteRows = false;
			this.dgv_param.AllowUserToResizeRows = false;
			this.dgv_param.BorderStyle = BorderStyle.None;
			this.dgv_param.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_param.Columns.AddRange(new DataGridViewColumn[]
			{
				this.param_cl_name,
				this.param_cl_hand,
				this.param_cl_sgl_pre,
				this.param_cl_sgl_pre_sh,
				this.param_cl_sgl_post,
				this.param_cl_str_pre,
				this.param_cl_str_pre_sh,
				this.param_cl_str_post,
				this.param_cl_crs_pre,
				this.param_cl_crs_pre_sh,
				this.param_cl_crs_post
			});
			this.dgv_param.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dgv_param.Location = new Point(16, 32);
			this.dgv_param.MultiSelect = false;
			this.dgv_param.Name = "dgv_param";
			this.dgv_param.RowHeadersVisible = false;
			dataGridViewCellStyle4.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.dgv_param.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgv_param.RowTemplate.Height = 21;
			this.dgv_param.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dgv_param.Size = new Size(488, 272);
			this.dgv_param.TabIndex = 0;
			this.param_cl_name.Frozen = true;
			this.param_cl_name.HeaderText = "ｷｰ名";
			this.param_cl_name.Name = "param_cl_name";
			this.param_cl_name.ReadOnly = true;
			this.param_cl_hand.DisplayStyleForCurrentCellOnly = true;
			this.param_cl_hand.FillWeight = 74f;
			this.param_cl_hand.HeaderText = "属性";
			this.param_cl_hand.Name = "param_cl_hand";
			this.param_cl_hand.ToolTipText = "親指ｼﾌﾄ動作をする際、このｷｰが左右どちらの手に属するのか(或いは親指ｼﾌﾄの動作対象外か)を設定します。「機能」は底部設定用の為、通常は設定しないで下さい。";
			this.param_cl_hand.Width = 74;
			this.param_cl_sgl_pre.DisplayStyleForCurrentCellOnly = true;
			this.param_cl_sgl_pre.HeaderText = "ﾌﾟﾘ(単独)";
			this.param_cl_sgl_pre.Name = "param_cl_sgl_pre";
			this.param_cl_sgl_pre.ToolTipText = "単独打鍵時、文字ｷｰよりも前に入力したいｷｰがある場合は設定します。";
			this.param_cl_sgl_pre_sh.FillWeight = 48f;
			this.param_cl_sgl_pre_sh.HeaderText = "←ｼﾌﾄ";
			this.param_cl_sgl_pre_sh.Name = "param_cl_sgl_pre_sh";
			this.param_cl_sgl_pre_sh.ToolTipText = "左記の出力ｷｰを「逐次打鍵のｼﾌﾄｷｰｺｰﾄﾞ」として出力するかどうかを選択します。";
			this.param_cl_sgl_pre_sh.Width = 48;
			this.param_cl_sgl_post.DisplayStyleForCurrentCellOnly = true;
			this.param_cl_sgl_post.HeaderText = "ﾎﾟｽﾄ(単独)";
			this.param_cl_sgl_post.Name = "param_cl_sgl_post";
			this.param_cl_sgl_post.ToolTipText = "単独打鍵時、文字ｷｰの直後に入力したいｷｰがある場合は設定します。";
			this.param_cl_str_pre.DisplayStyleForCurrentCellOnly = true;
			this.param_cl_str_pre.HeaderText = "ﾌﾟﾘ(ｽﾄﾚｰﾄ)";
			this.param_cl_str_pre.Name = "param_cl_str_pre";
			this.param_cl_str_pre.ToolTipText = "同じ手側の親指ｷｰと同時打鍵したとき、文字ｷｰよりも前に入力したいｷｰがある場合は設定します。";
			this.param_cl_str_pre_sh.FillWeight = 48f;
			this.param_cl_str_pre_sh.HeaderText = "←ｼﾌﾄ";
			this.param_cl_str_pre_sh.Name = "param_cl_str_pre_sh";
			this.param_cl_str_pre_sh.ToolTipText = "左記の出力ｷｰを「逐次打鍵のｼﾌﾄｷｰｺｰﾄﾞ」として出力するかどうかを選択します。";
			this.param_cl_str_pre_sh.Width = 48;
			this.param_cl_str_post.DisplayStyleForCurrentCellOnly = true;
			this.param_cl_str_post.HeaderText = "ﾎﾟｽﾄ(ｽﾄﾚｰﾄ)";
			this.param_cl_str_post.Name = "param_cl_str_post";
			this.param_cl_str_post.ToolTipText = "同じ手側の親指ｷｰと同時打鍵したとき、文字ｷｰの直後に入力したいｷｰがある場合は設定します。";
			this.param_cl_crs_pre.DisplayStyleForCurrentCellOnly = true;
			this.param_cl_crs_pre.HeaderText = "ﾌﾟﾘ(ｸﾛｽ)";
			this.param_cl_crs_pre.Name = "param_cl_crs_pre";
			this.param_cl_crs_pre.ToolTipText = "違う手側の親指ｷｰと同時打鍵したとき、文字ｷｰよりも前に入力したいｷｰがある場合は設定します。";
			this.param_cl_crs_pre_sh.FillWeight = 48f;
			this.param_cl_crs_pre_sh.HeaderText = "←ｼﾌﾄ";
			this.param_cl_crs_pre_sh.Name = "param_cl_crs_pre_sh";
			this.param_cl_crs_pre_sh.ToolTipText = "左記の出力ｷｰを「逐次打鍵のｼﾌﾄｷｰｺｰﾄﾞ」として出力するかどうかを選択します。";
			this.param_cl_crs_pre_sh.Width = 48;
			this.param_cl_crs_post.DisplayStyleForCurrentCellOnly = true;
			this.param_cl_crs_post.HeaderText = "ﾎﾟｽﾄ(ｸﾛｽ)";
			this.param_cl_crs_post.Name = "param_cl_crs_post";
			this.param_cl_crs_post.ToolTipText = "違う手側の親指ｷｰと同時打鍵したとき、文字ｷｰの直後に入力したいｷｰがある場合は設定します。";
			this.tab_p_rep.Controls.Add(this.label16);
			this.tab_p_rep.Controls.Add(this.label15);
			this.tab_p_rep.Controls.Add(this.chk_en_repeat);
			this.tab_p_rep.Controls.Add(this.label14);
			this.tab_p_rep.Controls.Add(this.num_rep_interval);
			this.tab_p_rep.Controls.Add(this.label13);
			this.tab_p_rep.Controls.Add(this.num_rep_delay);
			this.tab_p_rep.Location = new Point(4, 21);
			this.tab_p_rep.Name = "tab_p_rep";
			this.tab_p_rep.Padding = new Padding(3);
			this.tab_p_rep.Size = new Size(704, 319);
			this.tab_p_rep.TabIndex = 2;
			this.tab_p_rep.Text = "ｿﾌﾄｳｪｱﾘﾋﾟｰﾄ";
			this.tab_p_rep.UseVisualStyleBackColor = true;
			this.label16.AutoSize = true;
			this.label16.Location = new Point(296, 88);
			this.label16.Name = "label16";
			this.label16.Size = new Size(169, 12);
			this.label16.TabIndex = 8;
			this.label16.Text = "ｲﾝﾀｰﾊﾞﾙ(2回目以降の待ち時間)";
			this.label15.AutoSize = true;
			this.label15.Location = new Point(40, 88);
			this.label15.Name = "label15";
			this.label15.Size = new Size(121, 12);
			this.label15.TabIndex = 7;
			this.label15.Text = "ﾃﾞｨﾚｲ(最初の待ち時間)";
			this.chk_en_repeat.AutoSize = true;
			this.chk_en_repeat.Location = new Point(40, 32);
			this.chk_en_repeat.Name = "chk_en_repeat";
			this.chk_en_repeat.Size = new Size(132, 16);
			this.chk_en_repeat.TabIndex = 6;
			this.chk_en_repeat.Text = "ﾘﾋﾟｰﾄをｿﾌﾄｳｪｱで行う";
			this.tt_main.SetToolTip(this.chk_en_repeat, "ﾁｪｯｸすると、ｷｰﾘﾋﾟｰﾄをﾄﾞﾗｲﾊﾞ内で行うようになります。\r\nWindows標準の機能(ｷｰﾎﾞｰﾄﾞの機能)を使うよりも細かい設定が可能です(超高速・超低速等)。");
			this.chk_en_repeat.UseVisualStyleBackColor = true;
			this.label14.Location = new Point(472, 104);
			this.label14.Name = "label14";
			this.label14.Size = new Size(48, 16);
			this.label14.TabIndex = 5;
			this.label14.Text = "[μ秒]";
			this.label14.TextAlign = ContentAlignment.MiddleLeft;
			this.num_rep_interval.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.num_rep_interval.Location = new Point(296, 104);
			this.num_rep_interval.Maximum = int.MaxValue;
			this.num_rep_interval.Name = "num_rep_interval";
			this.num_rep_interval.Size = new Size(168, 19);
			this.num_rep_interval.TabIndex = 4;
			this.tt_main.SetToolTip(this.num_rep_interval, "2回目より後のｺｰﾄﾞが出力れるまでの遅延時間を設定します。\r\n\r\n単位はμ秒(0.000 001秒)ですが、Windowsの時間精度は10000又は15000程度です。\r\nこれより細かい時間精度で値を設定した場合、誤差が最小となるようにﾌｨｰﾄﾞﾊﾞｯｸをかけながら\r\nｷｰｺｰﾄﾞが出力されます(1度に何回もｺｰﾄﾞが出力される等)。");
			this.label13.Location = new Point(216, 104);
			this.label13.Name = "label13";
			this.label13.Size = new Size(48, 16);
			this.label13.TabIndex = 3;
			this.label13.Text = "[μ秒]";
			this.label13.TextAlign = ContentAlignment.MiddleLeft;
			this.num_rep_delay.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.num_rep_delay.Location = new Point(40, 104);
			this.num_rep_delay.Maximum = int.MaxValue;
			this.num_rep_delay.Name = "num_rep_delay";
			this.num_rep_delay.Size = new Size(168, 19);
			this.num_rep_delay.TabIndex = 2;
			this.tt_main.SetToolTip(this.num_rep_delay, "ｷｰを押して、2回目のｺｰﾄﾞが出力されるまでの時間を設定します。\r\n\r\n単位はμ秒(0.000 001秒)ですが、Windowsの時間精度は10000又は15000程度なので、\r\nそれより細かい精度で値を指定しても体感時間にあまり変化は出ません。\r\n");
			this.tab_p_misc.Controls.Add(this.chk_led_kana);
			this.tab_p_misc.Controls.Add(this.chk_led_caps);
			this.tab_p_misc.Controls.Add(this.chk_led_num);
			this.tab_p_misc.Controls.Add(this.chk_led_scroll);
			this.tab_p_misc.Controls.Add(this.cmd_del_swap);
			this.tab_p_misc.Controls.Add(this.cmd_add_swap);
			this.tab_p_misc.Controls.Add(this.label12);
			this.tab_p_misc.Controls.Add(this.dgv_swap);
			this.tab_p_misc.Controls.Add(this.label11);
			this.tab_p_misc.Location = new Point(4, 21);
			this.tab_p_misc.Name = "tab_p_misc";
			this.tab_p_misc.Padding = new Padding(3);
			this.tab_p_misc.Size = new Size(704, 319);
			this.tab_p_misc.TabIndex = 3;
			this.tab_p_misc.Text = "その他";
			this.tab_p_misc.UseVisualStyleBackColor = true;
			this.chk_led_kana.AutoSize = true;
			this.chk_led_kana.Location = new Point(480, 152);
			this.chk_led_kana.Name = "chk_led_kana";
			this.chk_led_kana.Size = new Size(72, 16);
			this.chk_led_kana.TabIndex = 14;
			this.chk_led_kana.Text = "かな Lock";
			this.tt_main.SetToolTip(this.chk_led_kana, "ﾁｪｯｸを入れると、このLEDが変化したときに設定が切り替わります。\r\n…が、Windows2000以降、かなLock LEDが実質使い物にならない状態にされている為、\r\n設定しても動作するかは不明です。\r\n少なくとも、IMEのﾓｰﾄﾞとは全く連動していません。");
			this.chk_led_kana.UseVisualStyleBackColor = true;
			this.chk_led_caps.AutoSize = true;
			this.chk_led_caps.Location = new Point(480, 120);
			this.chk_led_caps.Name = "chk_led_caps";
			this.chk_led_caps.Size = new Size(78, 16);
			this.chk_led_caps.TabIndex = 13;
			this.chk_led_caps.Text = "Caps Lock";
			this.tt_main.SetToolTip(this.chk_led_caps, "ﾁｪｯｸを入れると、このLEDが変化したときに設定が切り替わります。");
			this.chk_led_caps.UseVisualStyleBackColor = true;
			this.chk_led_num.AutoSize = true;
			this.chk_led_num.Location = new Point(480, 88);
			this.chk_led_num.Name = "chk_led_num";
			this.chk_led_num.Size = new Size(75, 16);
			this.chk_led_num.TabIndex = 12;
			this.chk_led_num.Text = "Num Lock";
			this.tt_main.SetToolTip(this.chk_led_num, "ﾁｪｯｸを入れると、このLEDが変化したときに設定が切り替わります。");
			this.chk_led_num.UseVisualStyleBackColor = true;
			this.chk_led_scroll.AutoSize = true;
			this.chk_led_scroll.Location = new Point(480, 56);
			this.chk_led_scroll.Name = "chk_led_scroll";
			this.chk_led_scroll.Size = new Size(81, 16);
			this.chk_led_scroll.TabIndex = 11;
			this.chk_led_scroll.Text = "Scroll Lock";
			this.tt_main.SetToolTip(this.chk_led_scroll, "ﾁｪｯｸを入れると、このLEDが変化したときに設定が切り替わります。");
			this.chk_led_scroll.UseVisualStyleBackColor = true;
			this.cmd_del_swap.Location = new Point(344, 280);
			this.cmd_del_swap.Name = "cmd_del_swap";
			this.cmd_del_swap.Size = new Size(72, 24);
			this.cmd_del_swap.TabIndex = 10;
			this.cmd_del_swap.Text = "削除";
			this.tt_main.SetToolTip(this.cmd_del_swap, "現在選択されている「ｷｰ置換」の行を削除します。");
			this.cmd_del_swap.UseVisualStyleBackColor = true;
			this.cmd_del_swap.Click += new EventHandler(this.cmd_del_swap_Click);
			this.cmd_add_swap.Location = new Point(264, 280);
			this.cmd_add_swap.Name = "cmd_add_swap";
			this.cmd_add_swap.Size = new Size(72, 24);
			this.cmd_add_swap.TabIndex = 9;
			this.cmd_add_swap.Text = "追加";
			this.tt_main.SetToolTip(this.cmd_add_swap, "ｷｰ置換の行を追加します。");
			this.cmd_add_swap.UseVisualStyleBackColor = true;
			this.cmd_add_swap.Click += new EventHandler(this.cmd_add_swap_Click);
			this.label12.AutoSize = true;
			this.label12.Location = new Point(472, 32);
			this.label12.Name = "label12";
			this.label12.Size = new Size(206, 12);
			this.label12.TabIndex = 7;
			this.label12.Text = "通常時の操作/一時的な操作の切替LED";
			this.dgv_swap.AllowUserToAddRows = false;
			this.dgv_swap.AllowUserToResizeRows = false;
			this.dgv_swap.BorderStyle = BorderStyle.None;
			this.dgv_swap.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_swap.Columns.AddRange(new DataGridViewColumn[]
			{
				this.swap_cl_before,
				this.swap_cl_after
			});
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.dgv_swap.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgv_swap.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dgv_swap.Location = new Point(16, 32);
			this.dgv_swap.Name = "dgv_swap";
			this.dgv_swap.RowHeadersVisible = false;
			this.dgv_swap.RowTemplate.Height = 21;
			this.dgv_swap.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgv_swap.Size = new Size(400, 240);
			this.dgv_swap.TabIndex = 5;
			this.swap_cl_before.DisplayStyleForCurrentCellOnly = true;
			this.swap_cl_before.DropDownWidth = 2;
			this.swap_cl_before.FillWeight = 192f;
			this.swap_cl_before.HeaderText = "入力(変換前)";
			this.swap_cl_before.MaxDropDownItems = 32;
			this.swap_cl_before.Name = "swap_cl_before";
			this.swap_cl_before.Width = 192;
			this.swap_cl_after.DisplayStyleForCurrentCellOnly = true;
			this.swap_cl_after.DropDownWidth = 2;
			this.swap_cl_after.FillWeight = 192f;
			this.swap_cl_after.HeaderText = "出力(変換後)";
			this.swap_cl_after.MaxDropDownItems = 32;
			this.swap_cl_after.Name = "swap_cl_after";
			this.swap_cl_after.Width = 192;
			this.label11.AutoSize = true;
			this.label11.Location = new Point(16, 16);
			this.label11.Name = "label11";
			this.label11.Size = new Size(45, 12);
			this.label11.TabIndex = 4;
			this.label11.Text = "ｷｰ置換";
			this.opt_alt0.Appearance = Appearance.Button;
			this.opt_alt0.Checked = true;
			this.opt_alt0.Enabled = false;
			this.opt_alt0.Location = new Point(488, 8);
			this.opt_alt0.Name = "opt_alt0";
			this.opt_alt0.Size = new Size(112, 24);
			this.opt_alt0.TabIndex = 9;
			this.opt_alt0.TabStop = true;
			this.opt_alt0.Text = "通常時の操作";
			this.opt_alt0.TextAlign = ContentAlignment.MiddleCenter;
			this.tt_main.SetToolTip(this.opt_alt0, "通常時の設定を編集します。");
			this.opt_alt0.UseVisualStyleBackColor = true;
			this.opt_alt0.CheckedChanged += new EventHandler(this.opt_alt0_CheckedChanged);
			this.opt_alt1.Appearance = Appearance.Button;
			this.opt_alt1.Enabled = false;
			this.opt_alt1.Location = new Point(608, 8);
			this.opt_alt1.Name = "opt_alt1";
			this.opt_alt1.Size = new Size(112, 24);
			this.opt_alt1.TabIndex = 10;
			this.opt_alt1.Text = "一時的な操作";
			this.opt_alt1.TextAlign = ContentAlignment.MiddleCenter;
			this.tt_main.SetToolTip(this.opt_alt1, "一時的に設定を切り換えたときの動作を変更します(切替の操作については「その他」タブで設定可能です)。");
			this.opt_alt1.UseVisualStyleBackColor = true;
			this.opt_alt1.CheckedChanged += new EventHandler(this.opt_alt1_CheckedChanged);
			this.tt_main.AutoPopDelay = 0;
			this.tt_main.InitialDelay = 500;
			this.tt_main.ReshowDelay = 100;
			this.cmd_hidden.Location = new Point(0, 455);
			this.cmd_hidden.Name = "cmd_hidden";
			this.cmd_hidden.Size = new Size(2, 2);
			this.cmd_hidden.TabIndex = 11;
			this.cmd_hidden.Text = "今回は何もありません…。";
			this.tt_main.SetToolTip(this.cmd_hidden, "ｲﾔﾝ");
			this.cmd_hidden.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(729, 457);
			base.Controls.Add(this.cmd_hidden);
			base.Controls.Add(this.opt_alt1);
			base.Controls.Add(this.opt_alt0);
			base.Controls.Add(this.tab_main);
			base.Controls.Add(this.txt_ｷｰﾎﾞｰﾄﾞ);
			base.Controls.Add(this.cmd_ｷｰﾎﾞｰﾄﾞ選択);
			base.Controls.Add(this.cmd_終了);
			base.Controls.Add(this.cmd_適用);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "dlg_main";
			this.Text = "親指の友 Mk-2 ｷｰﾎﾞｰﾄﾞﾄﾞﾗｲﾊﾞ 設定ﾂｰﾙ V2.0L23";
			base.Load += new EventHandler(this.dlg_main_Load);
			this.tab_main.ResumeLayout(false);
			this.tab_p_oya_main.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			((ISupportInitialize)this.num_oya_tout).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tab_p_oya_key.ResumeLayout(false);
			this.tab_p_oya_key.PerformLayout();
			((ISupportInitialize)this.dgv_post).EndInit();
			((ISupportInitialize)this.dgv_pre).EndInit();
			((ISupportInitialize)this.dgv_param).EndInit();
			this.tab_p_rep.ResumeLayout(false);
			this.tab_p_rep.PerformLayout();
			((ISupportInitialize)this.num_rep_interval).EndInit();
			((ISupportInitialize)this.num_rep_delay).EndInit();
			this.tab_p_misc.ResumeLayout(false);
			this.tab_p_misc.PerformLayout();
			((ISupportInitialize)this.dgv_swap).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private unsafe void set_cfg_reg_to_diag(KBF_OYA_REG_PARAM* src)
		{
			byte* reg = (byte*)src;
			int rowIndex;
			int keyIndex;
			if ((*(int*)(reg + 1584) & 1) != 0)
			{
				this.chk_enable.Checked = true;
			}
			else
			{
				this.chk_enable.Checked = false;
			}
			if ((*(int*)(reg + 1584) >> 1 & 1) != 0)
			{
				this.chk_単独打鍵.Checked = true;
			}
			else
			{
				this.chk_単独打鍵.Checked = false;
			}
			if ((*(int*)(reg + 1584) >> 2 & 1) != 0)
			{
				this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.Checked = true;
			}
			else
			{
				this.chk_単独打鍵_ﾌﾞﾚｲｸ時のみ.Checked = false;
			}
			if ((*(int*)(reg + 1584) >> 3 & 1) != 0)
			{
				this.chk_零遅延.Checked = true;
			}
			else
			{
				this.chk_零遅延.Checked = false;
			}
			if ((*(int*)(reg + 1584) >> 4 & 1) != 0)
			{
				this.chk_零遅延半角.Checked = true;
			}
			else
			{
				this.chk_零遅延半角.Checked = false;
			}
			this.cb_消去.SelectedValue = *(int*)(reg + 1612);
			this.num_oya_tout.Value = *(int*)(reg + 1556);
			this.cb_同時打鍵_ｽﾄﾚｰﾄ.SelectedValue = *(int*)(reg + 1568);
			this.cb_同時打鍵_ｸﾛｽ.SelectedValue = *(int*)(reg + 1572);
			this.cb_親指左.SelectedValue = *(int*)(reg + 1560);
			this.cb_親指右.SelectedValue = *(int*)(reg + 1564);
			this.cb_親指左_単独.SelectedValue = *(int*)(reg + 1576);
			this.cb_親指右_単独.SelectedValue = *(int*)(reg + 1580);
			rowIndex = 0;
			int* post = (int*)(reg + 1600);
			do
			{
				this.dgv_pre.Rows[rowIndex].Cells[1].Value = *(post - 3);
				this.dgv_post.Rows[rowIndex].Cells[1].Value = *post;
				rowIndex++;
				post++;
			}
			while (rowIndex < 3);
			keyIndex = 0;
			int* param = (int*)(reg + 1616);
			do
			{
				this.dgv_param.Rows[keyIndex].Cells[1].Value = *param & 15;
				this.dgv_param.Rows[keyIndex].Cells[2].Value = *param >> 8 & 15;
				if ((*param >> 5 & 1) != 0)
				{
					this.dgv_param.Rows[keyIndex].Cells[3].Value = true;
				}
				else
				{
					this.dgv_param.Rows[keyIndex].Cells[3].Value = false;
				}
				this.dgv_param.Rows[keyIndex].Cells[4].Value = *param >> 12 & 15;
				this.dgv_param.Rows[keyIndex].Cells[5].Value = *param >> 16 & 15;
				if ((*param >> 6 & 1) != 0)
				{
					this.dgv_param.Rows[keyIndex].Cells[6].Value = true;
				}
				else
				{
					this.dgv_param.Rows[keyIndex].Cells[6].Value = false;
				}
				this.dgv_param.Rows[keyIndex].Cells[7].Value = *param >> 20 & 15;
				this.dgv_param.Rows[keyIndex].Cells[8].Value = *param >> 24 & 15;
				if ((*param >> 7 & 1) != 0)
				{
					this.dgv_param.Rows[keyIndex].Cells[9].Value = true;
				}
				else
				{
					this.dgv_param.Rows[keyIndex].Cells[9].Value = false;
				}
				this.dgv_param.Rows[keyIndex].Cells[10].Value = *param >> 28 & 15;
				keyIndex++;
				param++;
			}
			while (keyIndex < 256);
			if (*(int*)(reg + 1544) != 0)
			{
				this.chk_en_repeat.Checked = true;
			}
			else
			{
				this.chk_en_repeat.Checked = false;
			}
			this.num_rep_delay.Value = *(int*)(reg + 1548);
			this.num_rep_interval.Value = *(int*)(reg + 1552);
			this.dgv_swap.Rows.Clear();
			keyIndex = 0;
			int* swap = (int*)(reg + 8);
			do
			{
				if (*swap != keyIndex)
				{
					this.dgv_swap.Rows.Add(keyIndex, *swap);
				}
				keyIndex++;
				swap++;
			}
			while (keyIndex < 256);
			if ((*(int*)reg & 1) != 0)
			{
				this.chk_led_scroll.Checked = true;
			}
			else
			{
				this.chk_led_scroll.Checked = false;
			}
			if ((*(int*)reg >> 1 & 1) != 0)
			{
				this.chk_led_num.Checked = true;
			}
			else
			{
				this.chk_led_num.Checked = false;
			}
			if ((*(int*)reg >> 2 & 1) != 0)
			{
				this.chk_led_caps.Checked = true;
			}
			else
			{
				this.chk_led_caps.Checked = false;
			}
			if ((*(int*)reg >> 3 & 1) != 0)
			{
				this.chk_led_kana.Checked = true;
			}
			else
			{
				this.chk_led_kana.Checked = false;
			}
		}

		private unsafe void cmd保存_Click(object sender, EventArgs e)
		{
			KBF_OYA_REG_PARAM* key_reg;
			if (this.opt_alt0.Checked)
			{
				key_reg = this.kbd_reg.AltParams0;
			}
			else
			{
				key_reg = this.kbd_reg.AltParams1;
			}
			this.set_cfg_diag_to_reg(key_reg);
			this.kbd_reg.write();
			MessageBox.Show("設定を保存しました。\r\n有効にするには SysRqｷｰ(Alt + PrintScreen) を押して下さい。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void cmd終了_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private unsafe void cmd_ｷｰﾎﾞｰﾄﾞ選択_Click(object sender, EventArgs e)
		{
			KeyboardSelectDialog dlg = new KeyboardSelectDialog();
			dlg.init_sel = this.txt_ｷｰﾎﾞｰﾄﾞ.Text;
			dlg.ShowDialog();
			if (dlg.DialogResult == DialogResult.OK)
			{
				KBD_ENUM_INFO selected = dlg.sel_kbd_info;
				if (selected != null)
				{
					bool apply = true;
					if (this.kbd_reg.info != null)
					{
						if (Program.NativeStringEquals(this.kbd_reg.info.name, selected.name)
							|| MessageBox.Show("編集中の内容は破棄されます。宜しいですか?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
						{
							apply = false;
						}
					}
					if (apply)
					{
						this.kbd_reg.info = selected;
						this.kbd_reg.read();
						NativeInterop.NativeString* name = this.kbd_reg.info.name;
						sbyte* text;
						if (16u <= *(uint*)((byte*)name + 20))
						{
							text = *(sbyte**)name;
						}
						else
						{
							text = (sbyte*)name;
						}
						this.txt_ｷｰﾎﾞｰﾄﾞ.Text = new string(text);
						KBF_OYA_REG_PARAM* key_reg;
						if (this.opt_alt0.Checked)
						{
							key_reg = this.kbd_reg.AltParams0;
						}
						else
						{
							key_reg = this.kbd_reg.AltParams1;
						}
						this.set_cfg_reg_to_diag(key_reg);
						this.tab_main.Enabled = true;
						this.opt_alt0.Enabled = true;
						this.opt_alt1.Enabled = true;
						this.cmd_適用.Enabled = true;
					}
				}
			}
			if (dlg != null)
			{
				dlg.Dispose();
			}
			GC.Collect();
		}

		private void cmd_add_swap_Click(object sender, EventArgs e)
		{
			this.dgv_swap.Rows.Add(0, 0);
		}

		private void cmd_del_swap_Click(object sender, EventArgs e)
		{
			int num = this.dgv_swap.SelectedRows.Count;
			while (num > 0)
			{
				num--;
				this.dgv_swap.Rows.RemoveAt(this.dgv_swap.SelectedRows[0].Index);
			}
		}

		private unsafe void opt_alt0_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.opt_alt0.Checked)
			{
				this.set_cfg_diag_to_reg(this.kbd_reg.AltParams0);
				this.set_cfg_reg_to_diag(this.kbd_reg.AltParams1);
			}
		}

		private unsafe void opt_alt1_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.opt_alt1.Checked)
			{
				this.set_cfg_diag_to_reg(this.kbd_reg.AltParams1);
				this.set_cfg_reg_to_diag(this.kbd_reg.AltParams0);
			}
		}
	}
}
