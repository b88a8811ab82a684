/*
 * Thin static forwarders, each casting loosely typed object arguments to a DataSet, stream, zip,
 * dialog, grid or file-path type and making one call, plus three callback delegate types. Together
 * they support writing a DataSet as XML into a stream and adding its bytes to a password-protected
 * zip, and the reverse: extracting an entry into a stream and reading it back into a DataSet. Each
 * method is marked NoInlining, so it stays a separate call frame. An argument of the wrong type
 * throws InvalidCastException at the cast.
 */
using System;
using System.IO;
using System.Xml.Schema;
using System.Data;
using System.Data.SqlClient;


using System.Windows.Forms;
using Ionic.Zip;
using System.Management;
using System.Linq;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using ElleTix.Utils;
using ElleTix.Db;
using App.Designer;
namespace App.Backup {
	internal partial class BackupPanel : UserControl {
		/// <summary>
		/// Callback signatures for a log message with an error flag, a busy flag, and a result
		/// table with its j index and total page count.
		/// </summary>
		private delegate void AppendLogCallback(String msg, bool error);
		private delegate void SetBusyCallback(bool val);
		private delegate void AddResultTabCallback(DataTable dt, int j, int totalPage);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDataSetName(object c, object e) => ((DataSet) c).DataSetName = (System.String) e;
		/// <summary>
		/// Leaves the stream's position just after the written XML, so rewind it with SeekStream
		/// before reading from it; a mode of WriteSchema also writes the schema.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteDataSetXml(object c, object e, System.Data.XmlWriteMode g) => ((DataSet) c).WriteXml((Stream) e, (XmlWriteMode) g);
		/// <summary>
		/// Returns the new position; for example offset 0 with SeekOrigin.Begin rewinds to the
		/// start and returns 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static long SeekStream(object c, long e, System.IO.SeekOrigin g) => ((Stream) c).Seek((System.Int64) e, (System.IO.SeekOrigin) g);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileName(object c) => ((FileDialog) c).FileName;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c) {
			// File.Exists returns false rather than throwing for null, empty or inaccessible
			// paths, so false does not prove the file is absent.
			return File.Exists((System.String) c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object c) {
			// Does nothing if the file is already gone, but throws for a null path or a file in
			// use.
			File.Delete((System.String) c);
		}
		/// <summary>
		/// DotNetZip applies the password to entries added after it is set, so set it before
		/// AddZipEntry for those entries to be encrypted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetZipPassword(object c, object e) => ((ZipFile) c).Password = (System.String) e;
		/// <summary>
		/// ToArray copies everything written so far, whatever the current position, so no rewind is
		/// needed before this call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStreamBytes(object c) => ((MemoryStream) c).ToArray();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AddZipEntry(object c, object e, object g) => ((ZipFile) c).AddEntry((System.String) e, (System.Byte[]) g);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCompressionLevel(object c, Ionic.Zlib.CompressionLevel e) => ((ZipFile) c).CompressionLevel = (Ionic.Zlib.CompressionLevel) e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SaveZipFile(object c) => ((ZipFile) c).Save();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsDesignMode() {
			return MiraRix.DesignFeatureEnabled();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetZipEntryFileName(object c) => ((ZipEntry) c).FileName;
		/// <summary>
		/// Decompresses the entry into the stream and leaves its position at the end, so seek back
		/// to 0 before ReadDataSetXml.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ExtractZipEntry(object c, object e) => ((ZipEntry) c).Extract((System.IO.Stream) e);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static XmlReadMode ReadDataSetXml(object c, object e) => ((DataSet) c).ReadXml((Stream) e);
		/// <summary>
		/// Blocks until the form closes and returns how it was closed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult ShowDialogResult(object c) => ((Form) c).ShowDialog();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBusyState(bool c) {
			ManagementControl.ApplyDesignState((System.Boolean) c);
		}

		/// <summary>
		/// The returned selected-row collection derives from BaseCollection, which is the type
		/// GetRowEnumerator casts to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedRows(object c) => ((DataGridView) c).SelectedRows;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCellValue(object c) => ((DataGridViewCell) c).Value;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowEnumerator(object c) => ((BaseCollection) c).GetEnumerator();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLocked(bool c) {
			ManagementControl.OpenSolution((System.Boolean) c);
		}

		/// <summary>
		/// Only the flag is cast; c and e reach SyncScripts as they are.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void UpdateBinding(object c, object e, bool g) {
			ManagementControl.SyncScripts(c, (System.Object) e, (System.Boolean) g);
		}
	}
}
