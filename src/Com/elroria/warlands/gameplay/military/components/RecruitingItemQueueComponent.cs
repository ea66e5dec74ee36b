using System.Collections.Generic;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using DG.Tweening;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
    /// <summary>
    /// The recruiting (or healing) queue of the shown tab: the slots up to the most a queue may have,
    /// the queued units in the first ones, those past the slots the kingdom has locked (a click buys
    /// one), the selected slot's progress and remaining time, and the buttons to double, skip or
    /// cancel the selected order. Slot ids are positions in the queue.
    /// </summary>
    public class RecruitingItemQueueComponent : MonoBehaviour
    {
        [SerializeField] private GameObject slotTemplate;
        [SerializeField] private Transform slotList;
        [SerializeField] private GameObject doubleOutputButton;
        [SerializeField] private Slider progressBar;
        [SerializeField] private Text remainingTimeText;
        [SerializeField] private Color selectedSlotColor = Color.yellow;
        [SerializeField] private Color slotColor = Color.white;

        private readonly List<GameObject> slots = new List<GameObject>();

        public event GenericEvent<int, MilitaryProductionType, MilitaryType> QueueItemClickEvent;
        public event GenericEvent<MilitaryProductionType, MilitaryType> DeleteQueueItemClickEvent;
        public event GenericEvent<MilitaryType> DoubleOutputButtonClickEvent;
        public event GenericEvent<MilitaryProductionType, MilitaryType> SkipRecruitingButtonClickEvent;

        public MilitaryType CurrentMilitaryType { get; set; }

        public MilitaryProductionType CurrentMilitaryProductionType { get; set; }

        /// <summary>
        /// The progress of the selected slot's order, or null when nothing is produced.
        /// </summary>
        public IProgressTrackingVOReader ProgressTrackingVOReader { get; set; }

        public bool Visible
        {
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }

        protected void Awake()
        {
            slotTemplate.SetActive(false);
        }

        /// <summary>
        /// Orders can only be doubled while recruiting, not while healing.
        /// </summary>
        public void UpdateDoubleButtonVisibility(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            doubleOutputButton.SetActive(militaryProductionType == MilitaryProductionType.Recruiting);
        }

        /// <summary>
        /// Shows the slots up to MaxRecruitingSlots, the queued orders in their first ones; those
        /// past the kingdom's slots stay empty (locked); the queue is shown only while it holds an
        /// order.
        /// </summary>
        public void UpdateSlots(int availableSlots, List<RecruitingSlotVO> queuedSlots)
        {
            while (slots.Count < MilitaryDialogConstants.MaxRecruitingSlots)
            {
                GameObject slot = Instantiate(slotTemplate, slotList, false);
                slot.name = "Slot" + (slots.Count + 1);
                slot.SetActive(true);
                slots.Add(slot);
            }
            for (int i = 0; i < slots.Count; i++)
            {
                RecruitingSlotVO vo = i < queuedSlots.Count ? queuedSlots[i] : null;
                Image icon = slots[i].GetComponentInChildren<Image>();
                if (icon != null)
                {
                    icon.enabled = vo != null;
                    icon.sprite = vo != null ? Singleton<SpriteProvider>.Instance.GetSprite(vo.UnitXmlId) : null;
                }
                SetAmountText(i, vo != null ? Mathf.CeilToInt(vo.RemainingAmount) : 0, vo != null);
            }
            Visible = queuedSlots.Count > 0;
        }

        public void SelectSlot(int slotId)
        {
            for (int i = 0; i < slots.Count; i++)
            {
                Image icon = slots[i].GetComponent<Image>();
                if (icon != null)
                {
                    icon.color = i == slotId ? selectedSlotColor : slotColor;
                }
            }
        }

        public void UpdateRemainingAmountInSlot(int slotId, int remainingAmount)
        {
            SetAmountText(slotId, remainingAmount, true);
        }

        /// <summary>
        /// Shakes the slot whose order was just doubled.
        /// </summary>
        public void ShowDoubleAnimation(int slotId)
        {
            if (slotId >= 0 && slotId < slots.Count)
            {
                slots[slotId].transform.DOShakePosition(0.5f, new Vector3(10f, 10f, 0f));
            }
        }

        /// <summary>
        /// Shows the selected order's progress; called by the dialog and each frame.
        /// </summary>
        public void Update()
        {
            if (ProgressTrackingVOReader == null)
            {
                progressBar.value = 0;
                remainingTimeText.text = string.Empty;
                return;
            }
            progressBar.value = ProgressTrackingVOReader.Progress;
            remainingTimeText.text = Localize.Duration(ProgressTrackingVOReader.RemainingSeconds, LocalizeDurationOptions.Short);
        }

        /// <summary>
        /// Drops the slots and the tracked progress, for the next opening of the dialog.
        /// </summary>
        public void Cleanup()
        {
            for (int i = 0; i < slots.Count; i++)
            {
                Destroy(slots[i]);
            }
            slots.Clear();
            ProgressTrackingVOReader = null;
        }

        public void UI_OnSlotClicked(GameObject slot)
        {
            int slotId = slots.IndexOf(slot);
            if (slotId >= 0)
            {
                QueueItemClickEvent.Fire(slotId, CurrentMilitaryProductionType, CurrentMilitaryType);
            }
        }

        public void UI_OnDeleteButtonClicked()
        {
            DeleteQueueItemClickEvent.Fire(CurrentMilitaryProductionType, CurrentMilitaryType);
        }

        public void UI_OnDoubleOutputButtonClicked()
        {
            DoubleOutputButtonClickEvent.Fire(CurrentMilitaryType);
        }

        public void UI_OnSkipRecruitingButtonClicked()
        {
            SkipRecruitingButtonClickEvent.Fire(CurrentMilitaryProductionType, CurrentMilitaryType);
        }

        private void SetAmountText(int slotId, int amount, bool shown)
        {
            if (slotId < 0 || slotId >= slots.Count)
            {
                return;
            }
            Text amountText = slots[slotId].GetComponentInChildren<Text>();
            if (amountText != null)
            {
                amountText.text = shown ? Localize.Number(amount) : string.Empty;
            }
        }
    }
}
