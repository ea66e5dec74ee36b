using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.commons.view.dialog.confirmation
{
	/// <summary>
	/// The confirmation dialog ("ConfirmationDialog"): a title, a text and one button per button VO,
	/// each a copy of the button template named and labelled with its text. A click reports the
	/// button's index.
	/// </summary>
	public class ConfirmationDialogView : ADialogScreenView
	{
		[SerializeField]
		private Text titleText;

		[SerializeField]
		private Text descriptionText;

		[SerializeField]
		private Button buttonTemplate;

		[SerializeField]
		private GameObject closeButton;

		private readonly List<Button> buttons = new List<Button>();

		public event GenericEvent<int> ButtonClicked;

		public void Setup(string title, string description, List<ConfirmationDialogButtonVO> buttonVOs, bool showCloseButton)
		{
			titleText.text = title;
			descriptionText.text = description;
			closeButton.SetActive(showCloseButton);

			foreach (Button button in buttons)
			{
				Destroy(button.gameObject);
			}
			buttons.Clear();
			buttonTemplate.gameObject.SetActive(false);

			for (int i = 0; i < buttonVOs.Count; i++)
			{
				int index = i;
				Button button = Instantiate(buttonTemplate, buttonTemplate.transform.parent, false);
				button.name = buttonVOs[i].Text;
				Text label = button.GetComponentInChildren<Text>(true);
				if (label != null)
				{
					label.text = buttonVOs[i].Text;
				}
				button.interactable = buttonVOs[i].IsEnabled;
				button.onClick.AddListener(() => ButtonClicked.Fire(index));
				button.gameObject.SetActive(true);
				buttons.Add(button);
			}
		}
	}
}
