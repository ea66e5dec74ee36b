/*
 * Signal that sends a file request together with the delegate that should receive its response.
 */
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.fileLoading.vo;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.fileLoading.signal
{
	public class FileRequestSignal : Signal<FileRequestVO, FileResponseDelegate>
	{		
	}
}
