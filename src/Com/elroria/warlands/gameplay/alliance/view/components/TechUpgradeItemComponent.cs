/*
 * Displays one research item in the tech tree: icon, lock state, level text, description and,
 * while that research is running, a progress slider. The row sets it up through the individual
 * setters and later redraws it via UpdateView. SetProgress stores the running research so Update
 * can move the slider every frame. A static table, filled by the first Awake, replaces some
 * property ids with another before the icon is looked up.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Source.com.elroria.warlands.gameplay.research;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.uiSystem;
using System;
using com.elroria.warlands.gameplay.research;

namespace com.elroria.warlands.gameplay.alliance.view.components
{
    public class TechUpgradeItemComponent : MonoBehaviour
    {
        [SerializeField]
        private Image icon;

        [SerializeField]
        private GameObject lockIcon;

        [SerializeField]
        private GameObject lockBacker;
        [SerializeField]
        private UILocalizeText levelText;
        [SerializeField]
        private Slider slider;
        [SerializeField]
        private Text descriptionText;
        [SerializeField]
        private GameObject item;

        [SerializeField]
        private GameObject finishedResearchHighlight;

        [SerializeField]
        private GameObject researchingHighlight;

        public ResearchVO ResearchVO { get; set; }

		/// <summary>
		/// Shared by all instances and created only once; SetIcon reads it, so some instance's
		/// Awake must have run first.
		/// </summary>
		private static Dictionary<int,int> itemIdMappings;

		protected void Awake()
		{
			if(itemIdMappings == null)
			{
				itemIdMappings = new Dictionary<int, int>
				{
					{ 101100221, 101100213 },
					{ 101100223, 101100213 },
				};
			}
		}
		
        public void SetIcon(int propertyId)
        {
			if(itemIdMappings.ContainsKey(propertyId))
			{
				propertyId = itemIdMappings[propertyId];
			}
            icon.sprite = SpriteProvider.Instance.GetSprite(propertyId);
        }

        public void SetLocked(bool locked)
        {
            lockIcon.SetActive(locked);
            lockBacker.SetActive(locked);
        }

        /// <summary>
        /// Unlike SetLocked, this leaves the lock backer as it is.
        /// </summary>
        public void ShowLockIcon(bool active)
        {
            lockIcon.SetActive(active);
        }

        public void SetLevel(int currentLevel,int maxLevel)
        {
            // The two values fill the {AMOUNT} and {AMOUNT1} placeholders of the localized level
            // text, for example 3 and 5 for level 3 of 5.
            levelText.Hashtable = new Hashtable {{"{AMOUNT}", currentLevel}, {"{AMOUNT1}", maxLevel}};

            // The highlight is optional and is shown only at max level.
            if (finishedResearchHighlight != null)
            {
                finishedResearchHighlight.SetActive(currentLevel == maxLevel);
            }

        }

        public void SetProgress(RunningResearchVO runningResearchVO)
        {
            // Null hides the slider and clears the stored progress, which stops the per-frame
            // updates in Update.
            bool isActive = runningResearchVO != null && runningResearchVO.Research == ResearchVO;

            slider.gameObject.SetActive(isActive);
            if (researchingHighlight != null)
            {
                researchingHighlight.SetActive(isActive);
            }

            this.runningResearchVO = runningResearchVO;
        }

        private RunningResearchVO runningResearchVO;

        protected void Update()
        {
            if (runningResearchVO != null)
            {
                // The slider spans the next level's full duration and shows elapsed time as
                // duration minus seconds left, measured against local DateTime.Now. Example: a
                // duration of 600 with 150 seconds left gives 450 of 600.
                int maxDuration = runningResearchVO.Research.GetNextLevel().ResearchDuration;
                int restDuration = (int) runningResearchVO.FinishedTime.Subtract(System.DateTime.Now).TotalSeconds;
             
                slider.maxValue = maxDuration;
                slider.value = maxDuration - restDuration;
            }
        }

        public void SetDescription(int researchId)
        {
            // The research id itself is the localization key.
            descriptionText.text = Elroria.Core.Localization.Localize.Text(researchId.ToString());
        }

        public void DisableProgress()
        {
            slider.gameObject.SetActive(false);
        }

        public void ItemSetActive(bool isActive)
        {
            item.SetActive(isActive);

        }


        public GenericEvent<ResearchVO> onResearchInfoclickedEvent;
        public void On_ResearchInfoClicked()
        {
            onResearchInfoclickedEvent.Fire(ResearchVO);
        }

        public void UpdateView(RunningResearchVO runningResearchVO)
        {
            SetLevel(ResearchVO.GetResearchLevel(), ResearchVO.GetMaxLevel());
            SetLocked(!ResearchVO.Unlocked);
            // Progress is passed on only while the research is still running; a finished or
            // missing one goes through SetProgress(null), which hides the slider.
            if (runningResearchVO != null)
            {
                if (runningResearchVO.IsRunning)
                {
                    SetProgress(runningResearchVO);
                }
                else
                {
                    SetProgress(null);
                }
            }else
            {
                SetProgress(null);
            }

        }
    }
}
