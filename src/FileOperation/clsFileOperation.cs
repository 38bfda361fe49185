using System;
using System.Runtime.InteropServices;

namespace FileOperation
{
	/// <summary>
	/// シェルのFileOperation関数をコールするためのラッパークラスです。
	/// </summary>
	public class clsFileOperation
	{
		/// <summary>
		/// パスの長さの最大値を示します。
		/// </summary>
		public const int MAX_PATH = 260;
		/// <summary>
		/// ファイルの複写を示します。
		/// </summary>
		public const int FO_COPY = 0x02;
		/// <summary>
		/// ファイルの削除を示します。
		/// </summary>
		public const int FO_DELETE = 0x03;
		/// <summary>
		/// ファイルの移動を示します。
		/// </summary>
		public const int FO_MOVE = 0x01;
		/// <summary>
		/// ファイル名の変更を示します。
		/// </summary>
		public const int FO_RENAME = 0x04;
		/// <summary>
		/// 元に戻すための情報を保持します（削除時はごみ箱へ移動します）。
		/// </summary>
		public const int FOF_ALLOWUNDO = 0x0040;
		/// <summary>
		/// 直接指定したファイルのみに対し操作を行います。
		/// </summary>
		public const int FOF_FILESONLY = 0x0080;
		/// <summary>
		/// 確認ダイアログボックスを表示しません。
		/// </summary>
		public const int FOF_NOCONFIRMATION = 0x0010;
		/// <summary>
		/// ディレクトリ作成時の確認ダイアログボックスを表示しません。
		/// </summary>
		public const int FOF_NOCONFIRMMKDIR = 0x0200;
		/// <summary>
		/// エラーダイアログボックスを表示しません。
		/// </summary>
		public const int FOF_NOERRORUI = 0x0400;
		/// <summary>
		/// 同名のファイルが存在する場合は、自動的に名前を変更して操作を行います。
		/// </summary>
		public const int FOF_RENAMEONCOLLISION = 0x0008;
		/// <summary>
		/// プログレスダイアログボックスを表示しません。
		/// </summary>
		public const int FOF_SILENT = 0x0004;
		/// <summary>
		/// プログレスダイアログボックスの複雑な表示をしません。
		/// </summary>
		public const int FOF_SIMPLEPROGRESS = 0x0100;

		/// <summary>
		/// ファイル操作用の情報を格納する構造体
		/// </summary>
		public struct SHFILEOPSTRUCT
		{
			/// <summary>ダイアログボックスを表示する時の親ウインドウとなるウィンドウのハンドル</summary>
			public IntPtr hWnd;
			/// <summary>実行するファイル操作を示す値</summary>
			public int wFunc;
			/// <summary>操作の対象となるファイルのパス名</summary>
			public IntPtr pFrom;
			/// <summary>操作のあて先となるパス名</summary>
			public IntPtr pTo;
			/// <summary>操作のオプションを指定するフラグ</summary>
			public int fFlags;
			/// <summary>操作が取り止めになった時、TRUE に設定される</summary>
			[MarshalAs(UnmanagedType.Bool)]
			public Boolean fAnyOperationsAborted;
			/// <summary>MOVE/RENAME/COPY でリネームを行った場合の古い名前と新しい名前を含むファイル名ペアの配列</summary>
			public IntPtr hNameMappings;
			/// <summary>FOF_SIMPLEPROGRESS フラグを指定した場合に使用</summary>
			public IntPtr lpszProgressTitle;
		}

		/// <summary>
		/// シェルのFileOperation関数をコールします。
		/// </summary>
		/// <param name="lpFileOp">ファイル操作用の情報</param>
		/// <returns>0 = 正常終了、0以外 = 異常終了</returns>
		[DllImport("Shell32.dll")]
		public static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);


		/// <summary>
		/// The program's file name without its extension, used as the title of the error box.
		/// </summary>
		string Title = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);

		/// <summary>
		/// clsFileOperationクラスのコンストラクタです。
		/// </summary>
		public clsFileOperation()
		{
    
		}

		/// <summary>
		/// ファイル操作を実行します。
		/// </summary>
		/// <param name="hwnd">ハンドル</param>
		/// <param name="list">操作対象のstring配列</param>
		/// <param name="destDir">移動先ディレクトリ</param>
		/// <param name="function">操作</param>
		/// <param name="flags">フラグ</param>
		public void Execute(IntPtr hwnd
			, string[] list
			, string destDir
			, int function
			, int flags)
		{

			if (list == null)
			{
				System.Windows.Forms.MessageBox.Show("string[] が設定されていません");
				return;
			}
			else 
			{
				// An empty list would give just "\0\0", which names no files.
				if (list.Length <= 0)
				{
					System.Windows.Forms.MessageBox.Show("string[] が設定されていません");
					return;
				}
			}
			// Only FO_MOVE to FO_RENAME are accepted, so an out-of-range value never
			// reaches the shell.
			if ((FO_RENAME < function) || (function < FO_MOVE))
			{
				System.Windows.Forms.MessageBox.Show("操作内容（function）が不正です");
				return;
			}

			// Deleting needs no target; every other operation needs destDir to be an existing
			// directory.
			if (function != FO_DELETE)
			{
				if (System.IO.Directory.Exists(destDir) == false)
				{
					System.Windows.Forms.MessageBox.Show("操作先のディレクトリは存在しません");
					return;
				}
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			string strList;
			SHFILEOPSTRUCT opr = new SHFILEOPSTRUCT();
      
			// Zeroed before the try so the finally block can tell which buffers were allocated,
			// even when GetFileList or the first allocation throws.
			opr.pFrom = IntPtr.Zero;
			opr.pTo = IntPtr.Zero;
      
			try
			{
				strList = this.GetFileList(ref list);
				opr.hWnd = hwnd;
				opr.wFunc = function;
				// The struct has no CharSet, so the ANSI entry point takes these strings, and they
				// are converted to the ANSI code page to match; the path text must come through
				// that conversion.
				opr.pFrom = Marshal.StringToCoTaskMemAnsi(strList);
				// pTo is a list like pFrom and ends with a second NUL too; for FO_DELETE, where
				// destDir is not checked, a null destDir gives just that NUL.
				opr.pTo = Marshal.StringToCoTaskMemAnsi(destDir + "\0");
				opr.fFlags = flags;
				opr.fAnyOperationsAborted = false;
				opr.hNameMappings = IntPtr.Zero;
				opr.lpszProgressTitle = IntPtr.Zero;

				// Both buffers must have been allocated; if either pointer is zero, nothing is
				// copied, moved or deleted and no message is shown.
				if (opr.pFrom != IntPtr.Zero && opr.pTo != IntPtr.Zero)
				{
					// The return value and fAnyOperationsAborted are not read, so a failed or
					// cancelled operation looks the same to the caller as a finished one.
					SHFileOperation(ref opr);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message
					, Title
					, System.Windows.Forms.MessageBoxButtons.OK
					, System.Windows.Forms.MessageBoxIcon.Error);
			}
			finally
			{
				// Each buffer is freed here and only here; the shell only reads from it and does
				// not take ownership.
				if (opr.pFrom != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(opr.pFrom);
				}

				 if (opr.pTo != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(opr.pTo);
				}

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// ファイル操作を実行します。
		/// </summary>
		/// <param name="hwnd">ハンドル</param>
		/// <param name="col">操作対象のstringcollection</param>
		/// <param name="destDir">移動先ディレクトリ</param>
		/// <param name="function">操作</param>
		/// <param name="flags">フラグ</param>
		public void Execute(IntPtr hwnd
			, System.Collections.Specialized.StringCollection col
			, string destDir
			, int function
			, int flags)
		{
			// Copies the items in order; a null col throws here, before any check in the array
			// overload.
			string[] list = new string[col.Count];
			for (int i = 0; i < col.Count; i++)
			{
				list[i] = col[i];
			}

			this.Execute(hwnd
				, list
				, destDir
				, function
				, flags);
    
		}

		/// <summary>
		/// ファイル操作を実行します。
		/// </summary>
		/// <param name="hwnd">ハンドル</param>
		/// <param name="name">操作対象のstring</param>
		/// <param name="destDir">移動先ディレクトリ</param>
		/// <param name="function">操作</param>
		/// <param name="flags">フラグ</param>
		public void Execute(IntPtr hwnd
			, string name
			, string destDir
			, int function
			, int flags)
		{

			string[] list = new string[1];
			list[0] = name;

			this.Execute(hwnd
				, list
				, destDir
				, function
				, flags);
		}

		/// <summary>
		/// 配列データよりファイルリストのデータを作ります
		/// </summary>
		/// <param name="list">ファイル名の配列</param>
		/// <returns>「ファイル名\0」を連ねた文字列と最後に「\0」を加えた返却文字列</returns>
		private string GetFileList(ref string[] list)
		{
			string newList = "";
			foreach (string file in list)
			{
				newList += file + "\0";
			}
			// Ends the list with a second NUL, so the text is "a.mp4\0b.mp4\0\0"; the shell reads
			// the list until it meets an empty entry, so without this it reads past the end.
			newList += "\0";
			return newList;
		}
	}
}
