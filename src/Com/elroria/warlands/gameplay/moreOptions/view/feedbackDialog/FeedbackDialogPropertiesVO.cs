/*
 * Screen properties for the feedback dialog; ShowFullDialog true shows every element.
 */
using System;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.moreOptions.view.feedbackDialog
{
	public class FeedbackDialogPropertiesVO : IScreenPropertiesVO
	{
		public Boolean ShowFullDialog { get; set; }
	}
}
