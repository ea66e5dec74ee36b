/*
 * Keeps pending file requests in priority order and exposes the top priority, so callers can check
 * it without reading the list. The list is re-sorted on every add, and the cached top value is
 * refreshed after every add and remove.
 */
using System.Collections.Generic;
using com.elroria.warlands.fileLoading.enums;
using com.elroria.warlands.fileLoading.vo;

namespace com.elroria.warlands.fileLoading
{
	public class PriorityQueue
	{
		public PriorityQueue()
		{
			queue = new List<FileRequestVO>();
			// An empty queue reports the lowest priority rather than having no value.
			HighestQueuedPriority = LowestPriority;
		}

		public const FileDownloadPriority LowestPriority = FileDownloadPriority.Low;

		public FileDownloadPriority HighestQueuedPriority { get; private set; }

		public void Add(FileRequestVO fileRequestVo)
		{
			queue.Add(fileRequestVo);
			// Sort uses FileRequestVO.CompareTo, which negates the priority comparison, so the
			// larger priority value ends up at index 0. List.Sort is not stable, so requests with
			// equal priority may change order.
			queue.Sort();
			UpdateHighestPriority();
		}

		public void Remove(FileRequestVO fileRequestVo)
		{
			queue.Remove(fileRequestVo);
			UpdateHighestPriority();
		}

		private void UpdateHighestPriority()
		{
			// Index 0 holds the top priority because Add sorts. Remove needs no re-sort, since
			// taking an item out keeps the rest in order.
			HighestQueuedPriority = queue.Count > 0 ? queue[0].Priority : LowestPriority;
		}

		private readonly List<FileRequestVO> queue;
	}
}
