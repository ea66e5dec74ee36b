/*
 * Receives an AudioClip, the answer to a named audio clip request.
 */
using UnityEngine;

namespace com.elroria.warlands.fileLoading.delegates
{
	public delegate void RetrieveAudioClipFromAssetBundleDelegate(AudioClip clip);
}
