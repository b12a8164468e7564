/*
 * Reads and writes per-user registry values under one fixed key path: it stores the temporary file
 * name of an update and deletes that file on request. Every registry or file error is swallowed
 * and reported only through the return value or an empty result.
 */
using System;
using Microsoft.Win32;
using System.IO;

namespace syviRen.Updater {
	public static class UpdateRegistry {
		public static string keyRoot = @"HKEY_CURRENT_USER\Software\syviRen Inc.\syviRen Video Converter";

		public static string RegisterKeyGet() {
			string registerkey = string.Empty;
			try {
				registerkey = (string)Registry.GetValue(keyRoot, "UpdateTempKey", string.Empty);
			}
			catch (Exception) { }
			return (registerkey);
		}

			public static bool UpdateTempFileNameSet(string FileName) {
			bool success = false;
			try {
				Registry.SetValue(keyRoot, "UpdateTempName", FileName, RegistryValueKind.String);
				success = true;
			}
			catch (Exception) { }
			return (success);
		}

		public static string UpdateTempFileNameGet() {
			string FileName = string.Empty;
			try {
				FileName = (string)Registry.GetValue(keyRoot, "UpdateTempName", string.Empty);
			}
			catch (Exception) { }
			return (FileName);
		}

		public static bool UpdateTempFileNameDelete() {
			string FileName = UpdateRegistry.UpdateTempFileNameGet();
			if (File.Exists(FileName)) {
				try {
					File.Delete(FileName);
				}
				catch (Exception) { }
			}
			// An empty or missing stored name makes File.Exists false, so the method reports true
			// and treats "no file" as already deleted.
			return (!File.Exists(FileName));
		}
	}

}
