/*
 * Lists the numbered device entries under the keyboard class key in the registry, shows them in a
 * selection dialog, and reads or writes two binary parameter blocks on the chosen entry. KBD_ENUM
 * builds one KBD_ENUM_INFO per entry. Each holds a display name in a natively allocated 24-byte
 * string, and a GCHandle to the writable RegistryKey stored in reg_root. KeyboardSelectDialog
 * rebuilds that list when shown and on each drop-down, and hands back the picked entry in
 * sel_kbd_info. KBF_OYA_REG then recovers the RegistryKey from that entry's handle to load or save
 * its parameters. Native blocks come from Program.@new and go back through Program.delete in the
 * Dispose paths.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
namespace NativeInterop
{
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct NativeString
{
	/// <summary>
	/// Zeroing the size and capacity fields at offsets 16 and 20 makes the tidy call treat target
	/// as empty, so it frees nothing. The assign call then copies all of source, from position 0 up
	/// to count uint.MaxValue.
	/// </summary>
	public static unsafe void Assign(NativeString* target, NativeString* source)
	{
		*(int*)((byte*)target + 16) = 0;
		*(int*)((byte*)target + 20) = 0;
		Program.NativeStringTidy(target, false, 0u);
		Program.NativeStringAssign(target, source, 0u, uint.MaxValue);
	}
	/// <summary>
	/// The tidy call with true releases any heap buffer the string owns, leaving the 24-byte struct
	/// itself allocated.
	/// </summary>
	public static unsafe void Release(NativeString* target)
	{
		Program.NativeStringTidy(target, true, 0u);
	}
}
} // namespace NativeInterop

/// <summary>
/// One enumerated keyboard entry; it owns both the native name string and the handle kept in
/// reg_root.
/// </summary>
public class KBD_ENUM_INFO : IDisposable
{
public unsafe NativeInterop.NativeString *name;
/* KbdLayoutNameメンバ */
public unsafe HKEY__ *reg_root;
/* キーを開いたルート */
private void DisposeManaged()
{
	ReleaseUnmanaged();
}
/// <summary>
/// Every Dispose path ends here. name is nulled after it is freed, so a second call skips the
/// string.
/// </summary>
private unsafe void ReleaseUnmanaged()
{
	Debug.WriteLine("棄"); // DEBUG
	Program.RegCloseKey(reg_root);
	reg_root=null;
	NativeInterop.NativeString *p=this.name;
	if(p!=null)
	{
		Program.NativeStringTidy(p, true, 0u);
		Program.delete(p);
		this.name=null;
	}
}
protected virtual void Dispose(bool disposing)
{ 
	if(disposing==true)
	{
		DisposeManaged();
	}
	else
	{
		ReleaseUnmanaged();
	}
}
public void Dispose()
{
	Dispose(true);
	GC.SuppressFinalize(this);
}
};


public class KBD_ENUM : IDisposable
{
	public List<KBD_ENUM_INFO> Layouts;
	/* ｷｰﾎﾞｰﾄﾞのｸﾗｽのｷｰ */
	private const string class_guid="{4D36E96B-E325-11CE-BFC1-08002BE10318}";
/// <summary>
/// Only subkeys that parse as plain unsigned decimals with no sign or spaces, such as "0000",
/// become entries; a name like "Properties" is skipped. If the class key is missing, Layouts stays
/// empty.
/// </summary>
public unsafe KBD_ENUM()
{
	Layouts=new List<KBD_ENUM_INFO>();
	RegistryKey class_key=Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\"+class_guid);
	if(class_key==null)
	{
		return;
	}
	foreach(string sub in class_key.GetSubKeyNames())
	{
		uint num;
		if(!uint.TryParse(sub, NumberStyles.None, CultureInfo.InvariantCulture, out num))
		{
			continue;
		}
		KBD_ENUM_INFO info=new KBD_ENUM_INFO();
		// The key is opened writable so that KBF_OYA_REG.write can set values on it.
		RegistryKey key=class_key.OpenSubKey(sub, true);
		// For subkey "0001" with no DriverDesc, the text is a space, the class GUID, a backslash
		// and "0001", encoded in the default ANSI code page.
		byte[] text=Encoding.Default.GetBytes(key.GetValue("DriverDesc", "")+" "+class_guid+"\\"+sub);
		NativeInterop.NativeString view=new NativeInterop.NativeString();
		/* textを指すstd::stringとして、nameにｺﾋﾟｰする */
		fixed(byte* p=text)
		{
			*(byte**)&view=p;
			*(uint*)((byte*)&view+16)=(uint)text.Length;
			*(uint*)((byte*)&view+20)=(uint)Math.Max(16, text.Length);
			// Assign copies the bytes into storage the new string owns while text is still pinned,
			// so view may point at the managed array only inside this block.
			info.name=(NativeInterop.NativeString*) Program.@new((uint)sizeof(NativeInterop.NativeString));
			NativeInterop.NativeString.Assign(info.name, &view);
		}
		// reg_root holds a GCHandle to the managed RegistryKey, not an OS key handle; read and
		// write turn it back with GCHandle.FromIntPtr.
		info.reg_root=(HKEY__*)GCHandle.ToIntPtr(GCHandle.Alloc(key));
		Layouts.Add(info);
	}
	// Only the class key is closed; each subkey stays open through its handle.
	class_key.Close();
}
private void DisposeManaged()
{
}
private void ReleaseUnmanaged()
{
}
protected virtual void Dispose(bool disposing)
{ 
	if(disposing==true)
	{
		DisposeManaged();
	}
	else
	{
		ReleaseUnmanaged();
	}
}
public void Dispose()
{
	Dispose(true);
	GC.SuppressFinalize(this);
}
};


/// <summary>
/// All three parameter blocks are allocated uninitialised, so read must run before the two Alt
/// blocks hold data.
/// </summary>
public class KBF_OYA_REG : IDisposable
{
public KBD_ENUM_INFO info;
public unsafe KBF_OYA_REG_PARAM *DefaultParams;
public unsafe KBF_OYA_REG_PARAM *AltParams0;
public unsafe KBF_OYA_REG_PARAM *AltParams1;
public unsafe KBF_OYA_REG(KBD_ENUM_INFO info)
{
	this.info=info;
	DefaultParams=(KBF_OYA_REG_PARAM*) Program.@new((uint)sizeof(KBF_OYA_REG_PARAM));
	AltParams0=(KBF_OYA_REG_PARAM*) Program.@new((uint)sizeof(KBF_OYA_REG_PARAM));
	AltParams1=(KBF_OYA_REG_PARAM*) Program.@new((uint)sizeof(KBF_OYA_REG_PARAM));
}
/// <summary>
/// The default block is zeroed, then 256 ints from offset 8 are set to their own index; for
/// example, the int at offset 8+65*4 holds 65.
/// </summary>
public unsafe void read()
{
	byte* p=(byte*)DefaultParams;
	for(int i=0;i < sizeof(KBF_OYA_REG_PARAM);i++)
	{
		p[i]=0;
	}
	for(int i=0;i < 256;i++)
	{
		*(int*)(p+8+i*4)=i;
	}
	RegistryKey key=(RegistryKey)GCHandle.FromIntPtr((IntPtr)info.reg_root).Target;
	read_param(key, "AltParams0", AltParams0);
	read_param(key, "AltParams1", AltParams1);
}
/// <summary>
/// A missing or non-binary value copies the default block instead. A binary value shorter than the
/// struct makes Marshal.Copy throw.
/// </summary>
private unsafe void read_param(RegistryKey key, string name, KBF_OYA_REG_PARAM *dst)
{
	byte[] value=key.GetValue(name) as byte[];
	if(value==null)
	{
		Buffer.MemoryCopy(DefaultParams, dst, sizeof(KBF_OYA_REG_PARAM), sizeof(KBF_OYA_REG_PARAM));
	}
	else
	{
		Marshal.Copy(value, 0, (IntPtr)dst, sizeof(KBF_OYA_REG_PARAM));
	}
}
public unsafe void write()
{
	RegistryKey key=(RegistryKey)GCHandle.FromIntPtr((IntPtr)info.reg_root).Target;
	write_param(key, "AltParams0", AltParams0);
	write_param(key, "AltParams1", AltParams1);
	key.Flush();
}
private unsafe void write_param(RegistryKey key, string name, KBF_OYA_REG_PARAM *src)
{
	byte[] value=new byte[sizeof(KBF_OYA_REG_PARAM)];
	Marshal.Copy((IntPtr)src, value, 0, sizeof(KBF_OYA_REG_PARAM));
	key.SetValue(name, value, RegistryValueKind.Binary);
}
private void DisposeManaged()
{
	ReleaseUnmanaged();
}
private unsafe void ReleaseUnmanaged()
{
	Program.delete(DefaultParams);
	Program.delete(AltParams0);
	Program.delete(AltParams1);
	DefaultParams=AltParams0=AltParams1=null;
}
protected virtual void Dispose(bool disposing)
{ 
	if(disposing==true)
	{
		DisposeManaged();
	}
	else
	{
		ReleaseUnmanaged();
	}
}
public void Dispose()
{
	Dispose(true);
	GC.SuppressFinalize(this);
}
};

namespace config_uty
{public class KeyboardSelectDialog : System.Windows.Forms.Form
{
	private System.Windows.Forms.ComboBox cb_ｷｰﾎﾞｰﾄﾞ選択;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Button cmd_OK;
	private System.Windows.Forms.Button cmd_ｷｬﾝｾﾙ;
	private System.Windows.Forms.ToolTip tt_main;
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Preselects the item whose full text equals this string when the dialog is shown.
	/// </summary>
	public string init_sel;
	/// <summary>
	/// Holds the picked entry after OK; it is null after Cancel or when nothing is selected.
	/// </summary>
	public KBD_ENUM_INFO sel_kbd_info;

	private KBD_ENUM kbd_info;

	/// <summary>
	/// If InitializeComponent throws, the flag stays false and base.Dispose releases the partly
	/// built form.
	/// </summary>
	public KeyboardSelectDialog()
	{
		bool w_init_flag=false; 
		try
		{
			InitializeComponent();
			kbd_info=null;
			sel_kbd_info=null;

			w_init_flag=true;
		}
		finally
		{
			if(w_init_flag==false)
			{
				base.Dispose(true);
			}
		}
	}
private void DisposeManaged()
{
	if(components!=null)
	{ 
		components.Dispose();
	} 
	this.kbd_info=null;
	this.sel_kbd_info=null;
	ReleaseUnmanaged();
}
private void ReleaseUnmanaged()
{
}
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.cb_ｷｰﾎﾞｰﾄﾞ選択 = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.cmd_OK = new System.Windows.Forms.Button();
		this.cmd_ｷｬﾝｾﾙ = new System.Windows.Forms.Button();
		this.tt_main = new System.Windows.Forms.ToolTip(components);
		this.SuspendLayout();
		// 
		// cb_ｷｰﾎﾞｰﾄﾞ選択
		// 
		this.cb_ｷｰﾎﾞｰﾄﾞ選択.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cb_ｷｰﾎﾞｰﾄﾞ選択.FormattingEnabled = true;
		this.cb_ｷｰﾎﾞｰﾄﾞ選択.Location = new System.Drawing.Point(8, 32);
		this.cb_ｷｰﾎﾞｰﾄﾞ選択.Name = "cb_ｷｰﾎﾞｰﾄﾞ選択";
		this.cb_ｷｰﾎﾞｰﾄﾞ選択.Size = new System.Drawing.Size(464, 20);
		this.cb_ｷｰﾎﾞｰﾄﾞ選択.TabIndex = 3;
		this.tt_main.SetToolTip(this.cb_ｷｰﾎﾞｰﾄﾞ選択, "設定対象のｷｰﾎﾞｰﾄﾞを選択します。");
		this.cb_ｷｰﾎﾞｰﾄﾞ選択.DropDown += new System.EventHandler(this.cb_ｷｰﾎﾞｰﾄﾞ選択_DropDown);
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 8);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(80, 20);
		this.label1.TabIndex = 2;
		this.label1.Text = "ｷｰﾎﾞｰﾄﾞ選択:";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// cmd_OK
		// 
		this.cmd_OK.Location = new System.Drawing.Point(224, 72);
		this.cmd_OK.Name = "cmd_OK";
		this.cmd_OK.Size = new System.Drawing.Size(120, 24);
		this.cmd_OK.TabIndex = 4;
		this.cmd_OK.Text = "OK";
		this.cmd_OK.UseVisualStyleBackColor = true;
		this.cmd_OK.Click += new System.EventHandler(this.cmd_OK_Click);
		// 
		// cmd_ｷｬﾝｾﾙ
		// 
		this.cmd_ｷｬﾝｾﾙ.Location = new System.Drawing.Point(352, 72);
		this.cmd_ｷｬﾝｾﾙ.Name = "cmd_ｷｬﾝｾﾙ";
		this.cmd_ｷｬﾝｾﾙ.Size = new System.Drawing.Size(120, 24);
		this.cmd_ｷｬﾝｾﾙ.TabIndex = 5;
		this.cmd_ｷｬﾝｾﾙ.Text = "ｷｬﾝｾﾙ";
		this.cmd_ｷｬﾝｾﾙ.UseVisualStyleBackColor = true;
		this.cmd_ｷｬﾝｾﾙ.Click += new System.EventHandler(this.cmd_ｷｬﾝｾﾙ_Click);
		// 
		// tt_main
		// 
		this.tt_main.AutoPopDelay = 0;
		this.tt_main.InitialDelay = 500;
		this.tt_main.ReshowDelay = 100;
		// 
		// dlg_kbd_sel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(481, 105);
		this.Controls.Add(this.cmd_ｷｬﾝｾﾙ);
		this.Controls.Add(this.cmd_OK);
		this.Controls.Add(this.cb_ｷｰﾎﾞｰﾄﾞ選択);
		this.Controls.Add(this.label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "dlg_kbd_sel";
		this.Text = "ｷｰﾎﾞｰﾄﾞの選択";
		this.Shown += new System.EventHandler(this.dlg_kbd_sel_Shown);
		this.ResumeLayout(false);

	}

	private void cmd_OK_Click(object sender, EventArgs e)
	{
		if(cb_ｷｰﾎﾞｰﾄﾞ選択.SelectedIndex >= 0)
		{
			// The combo index is used directly as the index into Layouts.
			sel_kbd_info=kbd_info.Layouts[cb_ｷｰﾎﾞｰﾄﾞ選択.SelectedIndex];
		}
		else
		{
			sel_kbd_info=null;
		}
		this.DialogResult=DialogResult.OK;
		this.Close();
	}

	private void cmd_ｷｬﾝｾﾙ_Click(object sender, EventArgs e)
	{
		sel_kbd_info=null;
		this.DialogResult=DialogResult.Cancel;
		this.Close();
	}

	/// <summary>
	/// Saves the current text, drops the old KBD_ENUM and forces a collection, then re-enumerates
	/// and reselects the item whose text matches.
	/// </summary>
	private unsafe void cb_ｷｰﾎﾞｰﾄﾞ選択_DropDown(object sender, EventArgs e)
	{
		string w_str=this.cb_ｷｰﾎﾞｰﾄﾞ選択.Text;
		cb_ｷｰﾎﾞｰﾄﾞ選択.Items.Clear();

		this.kbd_info=null;
		GC.Collect();

		kbd_info=new KBD_ENUM();

		for(int w_cnt=0;w_cnt < this.kbd_info.Layouts.Count;w_cnt++)
		{
			if(this.kbd_info.Layouts[w_cnt].name != null)
			{
				NativeInterop.NativeString * wp=this.kbd_info.Layouts[w_cnt].name;
				sbyte * ws;
				// A capacity of 16 or more means offset 0 holds a heap pointer; a smaller capacity
				// means the characters sit inline at the start of the struct. new string(sbyte*)
				// reads up to the first zero byte.
				if(*(uint*)((byte*)wp+20)>=16)
				{
					ws=*(sbyte**)wp;
				}
				else
				{
					ws=(sbyte *)wp;
				}


				this.cb_ｷｰﾎﾞｰﾄﾞ選択.Items.Add(new string(ws));
				if(this.cb_ｷｰﾎﾞｰﾄﾞ選択.Items[w_cnt].ToString() == w_str)
				{
					this.cb_ｷｰﾎﾞｰﾄﾞ選択.SelectedIndex=w_cnt;
				}
			}
		}
	}

	private unsafe void dlg_kbd_sel_Shown(object sender, EventArgs e)
	{
		kbd_info=new KBD_ENUM();
		for(int w_cnt=0;w_cnt < this.kbd_info.Layouts.Count;w_cnt++)
		{
			if(this.kbd_info.Layouts[w_cnt].name != null)
			{
				NativeInterop.NativeString*wp=this.kbd_info.Layouts[w_cnt].name;
				sbyte *ws;
				if(*(uint*)((byte*)wp+20)>=16)
				{
					ws=*(sbyte**)wp;
				}
				else
				{
					ws=(sbyte*) wp;
				}
				this.cb_ｷｰﾎﾞｰﾄﾞ選択.Items.Add(new string(ws));
				string w_str=this.init_sel;

				if(w_str != null && this.cb_ｷｰﾎﾞｰﾄﾞ選択.Items[w_cnt].ToString() == w_str)
				{
					this.cb_ｷｰﾎﾞｰﾄﾞ選択.SelectedIndex=w_cnt;
				}
			}
		}
	}
	
	/// <summary>
	/// base.Dispose runs in a finally, so the form is released even if the local cleanup throws.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing==true)
		{
			try
			{
				DisposeManaged();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		else
		{
			try
			{
				ReleaseUnmanaged();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
public class DS_KEY_NAME
{
private string key_name;
private int key_index;
public string name
{
	get
	{
		return key_name;
	}
	set
	{
		key_name=value;
	}
}
public int Index
{
	get
	{
		return key_index;
	}
	set
	{
		key_index=value;
	}
}
}
}
