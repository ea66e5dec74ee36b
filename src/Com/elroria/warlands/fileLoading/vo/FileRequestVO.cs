/*
 * Describes one file request and orders requests so that a sort puts the larger priority value
 * first, as PriorityQueue relies on.
 */
using System;
using com.elroria.warlands.fileLoading.enums;

namespace com.elroria.warlands.fileLoading.vo
{
	public class FileRequestVO : IComparable<FileRequestVO>
	{
		public FileRequestVO(string path, FileDownloadPriority priority)
		{
			// This constructor sets Path, leaves FileName empty, and leaves caching off.
			Path = path;
			Priority = priority;
			FileName = string.Empty;
		}

		/// <summary>
		/// The file ID is turned into its enum name and used as the file name. FileID itself is not
		/// set by this constructor.
		/// </summary>
		public FileRequestVO(ExternalFileID fileId, bool cache, FileDownloadPriority priority) : this(fileId.ToString(), cache, priority)
		{
		}

		public FileRequestVO(string filename, bool cache, FileDownloadPriority priority)
		{
			// This constructor leaves Path null.
			IsCachingEnabled = cache;
			Priority = priority;
			FileName = filename;
		}

		public string Path { get; set; }

		public ExternalFileID FileID { get; set; }

		public string FileName { get; private set; }

		public bool IsCachingEnabled { get; private set; }

		public FileDownloadPriority Priority { get; private set; }

		public int CompareTo(FileRequestVO other)
		{
			if (other == null) return 1;
			// Negating the priority comparison reverses the order. If this request's priority
			// compares greater than the other's, the result is negative, so it sorts earlier. A
			// null other sorts before this request.
			return -Priority.CompareTo(other.Priority);
		}
	}
}
