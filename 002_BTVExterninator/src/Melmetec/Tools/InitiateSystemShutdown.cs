/*
 * Enables the shutdown privilege in the current process token, then asks advapi32 to shut down or
 * reboot the named machine. A missing library or entry point becomes a false result.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmetec.Tools
{
	/// <summary>
	/// Asks Windows to shut down or reboot a machine (advapi32 InitiateSystemShutdown).
	/// </summary>
	public class InitiateSystemShutdown
	{
		private const int TOKEN_ADJUST_PRIVILEGES = 0x20;
		private const int TOKEN_QUERY = 0x8;
		private const int SE_PRIVILEGE_ENABLED = 0x2;

		/// <summary>
		/// Mirrors TOKEN_PRIVILEGES with a single LUID and attributes entry; Pack = 4 puts Luid
		/// right after Count at offset 4, as the native layout expects.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		private struct TokenPrivilege
		{
			public int Count;
			public long Luid;
			public int Attributes;
		}

		[DllImport("advapi32.dll", EntryPoint = "InitiateSystemShutdownW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool InitiateShutdown(string machineName, string message, uint timeout, bool forceAppsClosed, bool reboot);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool OpenProcessToken(IntPtr processHandle, int desiredAccess, out IntPtr tokenHandle);

		[DllImport("advapi32.dll", EntryPoint = "LookupPrivilegeValueW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool LookupPrivilegeValue(string systemName, string name, out long luid);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAll, ref TokenPrivilege newState, int length, IntPtr previousState, IntPtr returnLength);

		[DllImport("kernel32.dll")]
		private static extern IntPtr GetCurrentProcess();

		[DllImport("kernel32.dll")]
		private static extern bool CloseHandle(IntPtr handle);

		/// <summary>
		/// Returns false where the call is refused (no privilege, unknown machine) or not available (not Windows).
		/// </summary>
		public static bool Shutdown(string machine, string message, uint timeout, bool forceAppsClosed, bool reboot)
		{
			try
			{
				// The shutdown privilege is held but disabled by default: enable it for this process.
				IntPtr token;
				// Each privilege step is best effort: if opening the token, looking up the
				// privilege or adjusting it fails, the code still goes on to the shutdown call,
				// and only that call's result is returned.
				if (OpenProcessToken(GetCurrentProcess(), TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, out token))
				{
					TokenPrivilege tp = new TokenPrivilege();
					tp.Count = 1;
					tp.Attributes = SE_PRIVILEGE_ENABLED;
					if (LookupPrivilegeValue(null, "SeShutdownPrivilege", out tp.Luid))
						AdjustTokenPrivileges(token, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
					CloseHandle(token);
				}
				// A null machine name means the local computer, and the timeout is the number of
				// seconds before the shutdown starts.
				return InitiateShutdown(machine, message, timeout, forceAppsClosed, reboot);
			}
			catch (DllNotFoundException)
			{
				return false;
			}
			catch (EntryPointNotFoundException)
			{
				return false;
			}
		}
	}
}
