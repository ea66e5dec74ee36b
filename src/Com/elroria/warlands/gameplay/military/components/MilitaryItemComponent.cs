/*
 * View for one military unit entry: its name and level, a sprite loaded asynchronously, an icon,
 * buff rows cloned from a template, and the current amount. Initialize stores the MilitaryItemVO
 * and then fills every part from it. Subclasses override the protected virtual steps, as the
 * hospital item does for the icon. Match reports whether a given VO carries the same shown data as
 * the stored one, field by field.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.tools.builder;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
    public class MilitaryItemComponent : MonoBehaviour
    {
        [SerializeField] protected UILocalizeText unitName;
        [SerializeField] protected Image unitImage;
        [SerializeField] protected Image unitIcon;
        [SerializeField] protected GameObject statsList;
        [SerializeField] protected GameObject statItemTemplate;        
        [SerializeField] protected Text currentAmount;
        [SerializeField] protected GameObject lockedImage;

        /// <summary>
        /// Holds the buff row clones from the last CreateBuffs call; it is null until then.
        /// </summary>
        protected List<GameObject> buffs;

        public MilitaryItemVO MilitaryItemVO { get; private set; }

        /// <summary>
        /// Hides the template so that only its clones appear in the stats list.
        /// </summary>
        protected virtual void Awake()
        {
            statItemTemplate.SetActive(false);
        }

        public virtual void Initialize(MilitaryItemVO militaryItemVO)
        {
            // Stored first because UpdateUnitIcon, CreateBuffs and SetInitialUnitAmount read the
            // property rather than the argument.
            MilitaryItemVO = militaryItemVO;

            SetUnitNameAndLevel(militaryItemVO);
            SetUnitImage(militaryItemVO.Name, militaryItemVO.FactionName, militaryItemVO.MilitaryType);
            UpdateUnitIcon();

            CreateBuffs();
            SetInitialUnitAmount();
        }

        protected virtual void SetInitialUnitAmount()
        {
            SetUnitAmount(MilitaryItemVO.CurrentAmount);
        }

        protected virtual void CreateBuffs()
        {
            // Old rows are destroyed before new ones are built, so calling Initialize again does
            // not stack buffs from both VOs.
            DestroyBuffs();

            List<GameObject> buffGameObjects = new StatItemBuilder().WithBuffs(MilitaryItemVO.Buffs).WithTemplate(statItemTemplate).Create();
            buffs = new List<GameObject>();
            for (int i = 0; i < buffGameObjects.Count; i++)
            {
                GameObject buffGameObject = buffGameObjects[i];
                // Passing false keeps the clone's local layout values instead of its world
                // position under the new parent.
                buffGameObject.transform.SetParent(statsList.transform, false);
                buffs.Add(buffGameObject);
            }
        }

        protected virtual void UpdateUnitIcon()
        {
            unitIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(MilitaryItemVO.UnitId);
        }

        public void SetUnitAmount(int amount)
        {
            // The amount text is optional; views without it skip this step silently.
            if (currentAmount != null)
            {
                currentAmount.text = Localize.Number(amount, 0, LocalizeRoundOption.Round);
            }
        }

        protected void SetUnitNameAndLevel(MilitaryItemVO militaryItemVO)
        {
            const string nameConstant = "{UNITNAME}";
            const string levelConstant = "{AMOUNT}";

            // The localized name fills {UNITNAME} and the level fills {AMOUNT} in the label's
            // text.
            var data = new Hashtable
            {
                {nameConstant, Localize.Text(militaryItemVO.Name)},
                {levelConstant, militaryItemVO.Level},
            };
            unitName.Hashtable = data;
        }

        protected void SetUnitImage(string name, string factionName, MilitaryType militaryType)
        {
            string filename = MilitaryFilenameProvider.GetFilename(militaryType, name, factionName, true);

            // The sprite arrives through UnitImageLoaded once the asset provider has it, so the
            // previous image stays until then.
            AssetProvider.Instance.GetAsset<Sprite>(filename, UnitImageLoaded);
        }

        private void UnitImageLoaded(Sprite image)
        {
            unitImage.sprite = image;
        }

        /// <summary>
        /// Returns false at the first difference in name, level, type, unit id, amount, buffs or
        /// either required-level flag; all eight must match for true.
        /// </summary>
        public bool Match(MilitaryItemVO militaryProductionVO)
        {
            if (militaryProductionVO.Name != MilitaryItemVO.Name)
            {
                return false;
            }

            if (militaryProductionVO.Level != MilitaryItemVO.Level)
            {
                return false;
            }

            if (militaryProductionVO.MilitaryType != MilitaryItemVO.MilitaryType)
            {
                return false;
            }

            if (militaryProductionVO.UnitId != MilitaryItemVO.UnitId)
            {
                return false;
            }

            if (militaryProductionVO.CurrentAmount != MilitaryItemVO.CurrentAmount)
            {
                return false;
            }

            if (!BuffsAreEqual(militaryProductionVO.Buffs, MilitaryItemVO.Buffs))
            {
                return false;
            }

            if (militaryProductionVO.RequiredHonorLevelReached != MilitaryItemVO.RequiredHonorLevelReached)
            {
                return false;
            }

            if (militaryProductionVO.RequiredBarrackLevelReached != MilitaryItemVO.RequiredBarrackLevelReached)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the lists by count, then by Value at each index, so order counts: values [5,
        /// 10] and [10, 5] differ. Other buff fields are not compared.
        /// </summary>
        private bool BuffsAreEqual(List<BuffVO> buffs, List<BuffVO> buffVos)
        {
            if (buffs.Count != buffVos.Count)
            {
                return false;
            }
            for (int i = 0; i < buffs.Count; i++)
            {
                var buff = buffs[i];
                var buffVO = buffVos[i];
                if (buff.Value != buffVO.Value)
                {
                    return false;
                }
            }
            return true;
        }

        protected void DestroyBuffs()
        {
            if (buffs != null)
            {
                for (int i = 0; i < buffs.Count; i++)
                {
                    // The list itself is not cleared here; CreateBuffs replaces it right after.
                    Destroy(buffs[i]);
                }
            }
        }
    }
}
