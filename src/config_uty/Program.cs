/*
 * Starts the settings form and supplies the helpers that the rest of the program uses to emulate
 * native memory, registry handles and strings. The strings keep a 16-byte inline buffer or a
 * pointer at byte 0, the length at byte 16 and the capacity at byte 20, and a capacity of 16 or
 * more means the text is on the heap. Heap text comes from @new and goes back through delete, and
 * registry keys are passed around as GCHandles.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using config_uty;

/* ﾚｼﾞｽﾄﾘｷｰのﾊﾝﾄﾞﾙ(開いたRegistryKeyのGCHandle) */
public struct HKEY__
{
}

/// <summary>
/// The struct has no fields, so only its size matters; all access goes through raw byte offsets
/// into the 3152 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 3152)]
public struct KBF_OYA_REG_PARAM
{
}

public static class Program
{
	[STAThread]
	public static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new dlg_main());
	}

	/* operator new */
	public static unsafe void* @new(uint size)
	{
		// Memory from here must be released with delete, which uses the matching FreeHGlobal.
		return (void*)Marshal.AllocHGlobal((int)size);
	}

	/* operator delete */
	public static unsafe void delete(void* p)
	{
		Marshal.FreeHGlobal((IntPtr)p);
	}

	public static unsafe void RegCloseKey(HKEY__* key)
	{
		if(key!=null)
		{
			// The pointer is a GCHandle to an open RegistryKey: the key is closed and the handle
			// freed, so each handle may be closed only once.
			GCHandle handle=GCHandle.FromIntPtr((IntPtr)key);
			((RegistryKey)handle.Target).Close();
			handle.Free();
		}
	}

	/* std::string::_Tidy */
	public static unsafe void NativeStringTidy(NativeInterop.NativeString* s, bool built, uint newsize)
	{
		byte* p=(byte*)s;
		// Frees a heap buffer only when the string was built and its capacity marks heap storage,
		// then leaves it empty inline with capacity 15.
		if(built && *(uint*)(p+20)>=16)
		{
			delete(*(void**)p);
		}
		*(uint*)(p+20)=15;
		*(uint*)(p+16)=newsize;
		p[newsize]=0;
	}

	/* std::string::assign(const std::string&, pos, count) */
	public static unsafe void NativeStringAssign(NativeInterop.NativeString* dst, NativeInterop.NativeString* src, uint pos, uint count)
	{
		uint len=*(uint*)((byte*)src+16);
		// A start past the end throws, and a count past the end is cut. Example: source "HID", pos
		// 1, count 10 gives count 2 and the text "ID".
		if(pos>len)
		{
			throw new ArgumentOutOfRangeException("pos");
		}
		if(count>len-pos)
		{
			count=len-pos;
		}
		// The text is copied out before NativeStringTidy may free the destination's buffer, so
		// assigning a string from itself still works.
		byte[] text=new byte[count];
		Marshal.Copy((IntPtr)(chars(src)+pos), text, 0, (int)count);
		NativeStringTidy(dst, true, 0u);
		byte* buf=(byte*)dst;
		// Up to 15 characters plus the terminator fit inline; longer text gets a heap buffer of
		// count + 1 bytes, and the capacity is set to count.
		if(count>=16)
		{
			buf=(byte*)@new(count+1);
			*(byte**)dst=buf;
			*(uint*)((byte*)dst+20)=count;
		}
		Marshal.Copy(text, 0, (IntPtr)buf, (int)count);
		buf[count]=0;
		*(uint*)((byte*)dst+16)=count;
	}

	public static unsafe bool NativeStringEquals(NativeInterop.NativeString* a, NativeInterop.NativeString* b)
	{
		// Compares the text up to the first zero byte, wherever it is stored.
		return new string(chars(a))==new string(chars(b));
	}

	private static unsafe sbyte* chars(NativeInterop.NativeString* s)
	{
		// Chooses the heap pointer or the inline buffer by the capacity at byte 20.
		if(*(uint*)((byte*)s+20)>=16)
		{
			return *(sbyte**)s;
		}
		return (sbyte*)s;
	}
}
