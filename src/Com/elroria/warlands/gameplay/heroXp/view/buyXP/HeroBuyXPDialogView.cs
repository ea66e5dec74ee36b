using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.heroXp.view.buyXP
{
	/// <summary>
	/// Sells experience to a hero: the hero's name, level and experience, and one button per
	/// experience package (made from the template, labelled with the experience it gives). A
	/// click on a package's button reports the package's id.
	/// </summary>
	public class HeroBuyXPDialogView : ADialogScreenView
	{
		[SerializeField]
		private Text heroNameText;

		[SerializeField]
		private Text levelText;

		[SerializeField]
		private Text experienceText;

		[SerializeField]
		private Transform packageList;

		[SerializeField]
		private Button packageButtonTemplate;

		public event GenericEvent<int> BuyPackageClicked;

		public void SetHero(HeroInfoVO hero)
		{
			heroNameText.text = hero.Name;
			levelText.text = hero.Level.ToString();
			experienceText.text = Localize.Number(hero.EXP) + " / " + Localize.Number(hero.TotalEXP);
		}

		public void AddPackage(int packageId, int experience)
		{
			Button button = Instantiate(packageButtonTemplate, packageList);
			button.gameObject.SetActive(true);
			Text label = button.GetComponentInChildren<Text>();
			if (label != null)
			{
				label.text = Localize.Number(experience);
			}
			button.onClick.AddListener(() => BuyPackageClicked.Fire(packageId));
		}
	}
}
