/*
 * One row of the event stream. It holds the portrait, title, timer, description, ranking and
 * kingdom icon references, and Init fills them from a SpecialEventSetup, with SetTimer, SetIcon
 * and SetKingdomIcon adding the rest. SetTimer stores an absolute end time, and Update redraws the
 * remaining time about once per second, switching to the warning color near the end. Pressing the
 * button raises ItemListButtonPressed with Name. CompareTo orders rows by SortingTimeStamp, latest
 * first, which subclasses can override.
 */
namespace com.elroria.warlands.specialEventSystem.View
{
    using enums;
    using gameplay.heroes;
    using gameplay.kingdoms.enums;
    using gameplay.kingdoms.tools;
    using model.vos;
    using Gen.Com.Elroria.Warlands.Protocol.Event;
    using uiSystem.events;
    using uiWidgets;
    using uiWidgets.enums;
    using uiWidgets.UIHelpers;
    using uiWidgets.vos;
    using UnityEngine;
    using utils;

    [RequireComponent(typeof(UnityEngine.UI.Button))]
    public class EventStreamListItem : MonoBehaviour, System.IComparable<EventStreamListItem>
    {
        /// <summary>
        /// The image for a new message.
        /// </summary>
        [SerializeField]
        [Tooltip("The image for a new message")]
        protected LabelIconVO newMessageIcon;

        /// <summary>
        /// The skin for the special event advisor.
        /// </summary>
        [Tooltip("The skin for the special event advisor")]
        [SerializeField]
        protected UIPortait portait;

        /// <summary>
        /// The corrdinates for the event.
        /// </summary>
        [Tooltip("The corrdinates for the event")]
        [SerializeField]
        protected UnityEngine.UI.Text textCoordinates;

        /// <summary>
        /// The visible points amount.
        /// </summary>
        [SerializeField]
        [Tooltip("The visible points amount")]
        protected UILocalizeText descriptionText;

        /// <summary>
        /// The visible ranking amount.
        /// </summary>
        [SerializeField]
        [Tooltip("The visible ranking amount")]
        protected UILocalizeText textRanking;

        /// <summary>
        /// The timer how long the event runs.
        /// </summary>
        [SerializeField]
        [Tooltip("The timer how long the event runs")]
        protected LabelIconVO timer;

        /// <summary>
        /// Shown and hidden together with the timer by SetTimer.
        /// </summary>
        [SerializeField]
        protected GameObject timerContainer;

        /// <summary>
        /// The event title.
        /// </summary>
        [SerializeField]
        [Tooltip("The event title")]
        protected LabelIconVO title;

        /// <summary>
        /// The color of the timer text when reached a certain point
        /// </summary>
        [SerializeField]
        protected readonly Color timerWarningColor = Color.red;

        /// <summary>
        /// The amount of seconds when the timer changes its text color 
        /// </summary>
        [SerializeField]
        protected readonly float remainingSecondsForWarning = 600.0f;

        /// <summary>
        /// Sprite source that SetKingdomIcon queries with the kingdom type.
        /// </summary>
        [SerializeField] private KingdomIconType kingdomIconType;

        [SerializeField] private UnityEngine.UI.Image kingdomIcon;

        public event GenericEvent<string> ItemListButtonPressed;

        public string Name
        {
            get;
            protected set;
        }

        /// <summary>
        /// Absolute end time in TimeUtil.RealTimeSinceStartup seconds, set by SetTimer.
        /// </summary>
        public float TimeStamp
        {
            get;
            protected set;
        }

        /// <summary>
        /// Sort key for CompareTo; it defaults to TimeStamp so subclasses can sort by something
        /// else.
        /// </summary>
        protected virtual float SortingTimeStamp
        {
            get { return this.TimeStamp; }
        }

        /// <summary>
        /// Seconds left until TimeStamp as of the last redraw; it goes negative once the end time
        /// has passed.
        /// </summary>
        protected float remainingTime;

        /// <summary>
        /// Starts above the one-second threshold so the first Update after the timer shows redraws
        /// at once.
        /// </summary>
        protected float timePassed = 2.0f;

        public bool NewMessage
        {
            set
            {
                this.newMessageIcon.Active = value;
            }
        }

        public UILocalizeText Description
        {
            get
            {
                return this.descriptionText;
            }
        }

        public UILocalizeText Ranking
        {
            get
            {
                return this.textRanking;
            }
        }

        public bool Active
        {
            get
            {
                return this.gameObject.activeSelf;
            }
            set
            {
                this.gameObject.SetActive(value);
            }
        }

        /// <summary>
        /// Visibility of the title's image, driven by setup.IsAllianceEvent in Init.
        /// </summary>
        public bool IsAllianceIconVisible
        {
            get
            {
                return this.title.Image.gameObject.activeSelf;
            }
            set
            {
                this.title.Image.gameObject.SetActive(value);
            }
        }

        public DataSpecialEventNetwork.DataSpecialEventType EventItemType
        {
            get; set;
        }

        public SpecialEventCategoryType CategoryType
        {
            get; set;
        }

        /// <summary>
        /// Name becomes the id sent on click. The status icon is shown only when the setup has a
        /// sprite. The description key is applied only to LimetedTime setups with a non-empty
        /// description.
        /// </summary>
        public void Init(SpecialEventSetup setup)
        {
            this.Name = setup.EventName;
            this.CategoryType = setup.CategoryType;

            SetCharacter(setup.Character);
            SetTitle(setup.TitleTextId);

            if (setup.PortraitIconSprite != null)
            {
                portait.StatusIcon.sprite = setup.PortraitIconSprite;
                portait.StatusIcon.gameObject.SetActive(true);
            }
            else
            {
                portait.StatusIcon.gameObject.SetActive(false);
            }

            this.IsAllianceIconVisible = setup.IsAllianceEvent;

            if (string.IsNullOrEmpty(setup.EventDescription) == false && setup.CategoryType == SpecialEventCategoryType.LimetedTime)
            {
                this.Description.SetKey(setup.EventDescription);
                this.Description.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// worldPositionStays false keeps the row's local layout values under the new parent; the
        /// sibling index then places it in the list.
        /// </summary>
        public void SetPositionInList(Transform parent, int siblingIndex)
        {
            this.transform.SetParent(parent, false);
            this.transform.SetSiblingIndex(siblingIndex);
        }

        /// <summary>
        /// unscaledDeltaTime keeps the countdown running while Time.timeScale is zero. Redraws
        /// happen only while the timer is active and at most about once per second.
        /// </summary>
        protected virtual void Update()
        {
            this.timePassed += Time.unscaledDeltaTime;

            if (this.timer.Active && this.timePassed > 1.0f)
            {
                this.timePassed = 0.0f;
                // Example: TimeStamp 1000 at RealTimeSinceStartup 700 gives 300 s, which is under
                // the default 600, so the text turns red.
                this.remainingTime = (this.TimeStamp - TimeUtil.RealTimeSinceStartup);
                timer.Text.text = Elroria.Core.Localization.Localize.Duration(this.remainingTime, Elroria.Core.Localization.LocalizeDurationOptions.Short);

                if (remainingTime < this.remainingSecondsForWarning)
                {
                    if (this.timer.Text.color != this.timerWarningColor)
                    {
                        this.timer.Text.color = this.timerWarningColor;
                    }
                }
            }
        }

        /// <summary>
        /// The text is a localization key, and it is applied only while the title label is active.
        /// </summary>
        public void SetTitle(string text)
        {
            if (this.title.Active)
            {
                this.title.Text.text = Elroria.Core.Localization.Localize.Text(text);
            }
        }

        /// <summary>
        /// currentTime is seconds remaining. Example: 120 at startup time 50 gives TimeStamp 170.
        /// Zero or less hides the timer and its container, which also stops Update redraws, but
        /// TimeStamp is still set for sorting.
        /// </summary>
        public virtual void SetTimer(float currentTime)
        {
            this.TimeStamp = TimeUtil.RealTimeSinceStartup + currentTime;
            this.timer.Active = currentTime > 0;
            timerContainer.SetActive(currentTime > 0);
        }

        /// <summary>
        /// A null sprite or missing skin picture leaves the current picture unchanged.
        /// </summary>
        public void SetCharacter(Sprite sprite)
        {
            if (this.portait.SkinPicture != null && sprite != null)
            {
                this.portait.SkinPicture.sprite = sprite;
            }
        }

        public void SetIcon(Sprite sprite)
        {
            if (this.portait.StatusIcon != null && sprite != null)
            {
                this.portait.StatusIcon.sprite = sprite;
                this.portait.StatusIcon.gameObject.SetActive(true);
            }
        }

        public virtual void UI_ButtonPressed()
        {
            this.ItemListButtonPressed.Fire(this.Name);
        }

        /// <summary>
        /// Negating the comparison gives descending order. Example: comparing 500 with 200 returns
        /// -1, so 500 sorts first.
        /// </summary>
        public int CompareTo(EventStreamListItem other)
        {
            return -this.SortingTimeStamp.CompareTo(other.SortingTimeStamp);
        }

        /// <summary>
        /// When showIcon is false, type is ignored and the icon is hidden.
        /// </summary>
        public void SetKingdomIcon(gameplay.gameEntity.entities.area.enums.KingdomType type, bool showIcon)
        {
            if (showIcon)
            {
                kingdomIcon.sprite = kingdomIconType.GetSprite(type);
                kingdomIcon.gameObject.SetActive(true);
            }
            else
            {
                kingdomIcon.gameObject.SetActive(false);
            }
        }
    }
}
