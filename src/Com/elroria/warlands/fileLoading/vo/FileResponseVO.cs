/*
 * Copies the result of a finished WWW download into plain properties. It fills either the asset
 * bundle or the text, bytes and texture, depending on the request type.
 */
using UnityEngine;

namespace com.elroria.warlands.fileLoading.vo
{
	public class FileResponseVO
	{
		public FileResponseVO(WWW www, bool loadAssetBundle = false, int downloadDuration = 0)
		{
			// The payload is read only when WWW reports no error. A failed download keeps only
			// URL, Error and DownloadDuration.
			if (string.IsNullOrEmpty(www.error))
			{
				// In bundle mode, Text, Bytes and Texture stay null and FileSize stays 0.
				if (loadAssetBundle)
					AssetBundle = www.assetBundle;
				else
				{
					Text = www.text;
					Bytes = www.bytes;
					Texture = www.texture;
					
					// FileSize is the length of the bytes that were read, while BytesDownloaded is
					// the count WWW reports.
					if (Bytes != null)
						FileSize = Bytes.Length;
					BytesDownloaded = www.bytesDownloaded;
				}
			}
			URL = www.url;
			Error = www.error;
			DownloadDuration = downloadDuration;
		}

		public string Text { get; private set; }
		public byte[] Bytes { get; private set; }
		public Texture2D Texture { get; private set; }
		public AudioClip AudioClip { get; private set; }
		public AssetBundle AssetBundle { get; set; }
		public string URL { get; private set; }
		public string Error { get; private set; }
		public int DownloadDuration { get; private set; }
		public int BytesDownloaded { get; private set; }
		public int FileSize { get; private set; }
	}
}
