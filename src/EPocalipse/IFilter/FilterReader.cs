/*
 * Exposes the text that a Windows IFilter extracts from a file as a TextReader. The constructor
 * loads the filter for the file's type and initializes it. Each Read then pulls chunks with
 * GetChunk and their text with GetText, keeping the current chunk, a pending break and the end of
 * the stream in fields between calls. A call returns either one line break or one batch of text,
 * never both.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace EPocalipse.IFilter
{
	/// <summary>
	/// Reads the text of a file through the IFilter that Windows registers for its type, chunk by
	/// chunk. Windows only: it loads the filter with query.dll.
	/// </summary>
	public class FilterReader : TextReader
	{
		[DllImport("query.dll", CharSet = CharSet.Unicode)]
		static extern int LoadIFilter(string pwcsPath, [MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, ref IFilter ppIUnk);

		/// <summary>
		/// Released and set to null by Dispose; Read calls it without checking for null.
		/// </summary>
		IFilter filter;
		bool chunkHasText;
		bool done;
		bool breakPending;

		public FilterReader(string fileName)
		{
			int hr = LoadIFilter(fileName, null, ref filter);
			if (hr != 0 || filter == null)
			{
				throw new ArgumentException("Não há filtro para o arquivo '" + fileName + "'", "fileName", Marshal.GetExceptionForHR(hr));
			}
			IFILTER_FLAGS flags;
			var init = IFILTER_INIT.CANON_PARAGRAPHS | IFILTER_INIT.HARD_LINE_BREAKS | IFILTER_INIT.CANON_HYPHENS | IFILTER_INIT.CANON_SPACES | IFILTER_INIT.APPLY_INDEX_ATTRIBUTES | IFILTER_INIT.INDEXING_ONLY;
			var rc = filter.Init(init, 0, IntPtr.Zero, out flags);
			if (rc != IFilterReturnCode.S_OK)
			{
				// When the constructor throws, the caller gets no instance to dispose, so the COM
				// object is released here.
				Dispose(true);
				throw new IOException("IFilter.Init: " + rc);
			}
		}

		public override int Read(char[] buffer, int index, int count)
		{
			while (!done)
			{
				if (!chunkHasText)
				{
					STAT_CHUNK chunk;
					var rc = filter.GetChunk(out chunk);
					if (rc == IFilterReturnCode.FILTER_E_END_OF_CHUNKS)
					{
						done = true;
						break;
					}
					if (rc != IFilterReturnCode.S_OK)
					{
						throw new IOException("IFilter.GetChunk: " + rc);
					}
					chunkHasText = (chunk.flags & CHUNKSTATE.CHUNK_TEXT) != 0;
					// Or-ing keeps a break from a chunk without text until the next text chunk is
					// read.
					breakPending |= chunk.breakType != CHUNK_BREAKTYPE.CHUNK_NO_BREAK;
					continue;
				}

				if (breakPending)
				{
					// A break between chunks becomes a line break, so words of two chunks do not join.
					breakPending = false;
					buffer[index] = '\n';
					return 1;
				}

				uint size = (uint)count;
				var text = new char[count];
				var rcText = filter.GetText(ref size, text);
				if (rcText == IFilterReturnCode.FILTER_E_NO_MORE_TEXT || rcText == IFilterReturnCode.FILTER_E_NO_TEXT)
				{
					chunkHasText = false;
					continue;
				}
				if (rcText != IFilterReturnCode.S_OK && rcText != IFilterReturnCode.FILTER_S_LAST_TEXT)
				{
					throw new IOException("IFilter.GetText: " + rcText);
				}
				if (rcText == IFilterReturnCode.FILTER_S_LAST_TEXT)
				{
					chunkHasText = false;
				}
				Array.Copy(text, 0, buffer, index, (int)size);
				// Zero characters with success loops again, since returning 0 tells the caller the
				// text has ended.
				if (size > 0)
				{
					return (int)size;
				}
			}
			return 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (filter != null)
			{
				Marshal.ReleaseComObject(filter);
				filter = null;
			}
			base.Dispose(disposing);
		}
	}
}
