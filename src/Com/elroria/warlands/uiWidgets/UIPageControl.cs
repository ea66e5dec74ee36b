/*
 * Turns each child of the container into a page with its own cloned button, showing only the
 * current page and disabling its button. Awake counts the children, builds the buttons, caches the
 * pages and shows page 0; OnEnable and OnDisable then wire and unwire the clicks. Button i and
 * page i share an index because both follow child order.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets {
    public class UIPageControl : MonoBehaviour {
        [SerializeField]
        private Transform container;
        [SerializeField]
        private Button pageButton;
        [SerializeField]
        private UIItemList pageButtonContainer;

        private int currentPage;
        public int CurrentPage {
            get {
                return currentPage;
            }
            set {
                currentPage = value;
                // No range check: with 3 pages, setting 1 shows only page 1 and disables only
                // button 1, while setting 5 hides every page.
                for(int i = 0; i < pageCount; i++) {
                    pageButtons[i].interactable = i != currentPage;
                    pages[i].SetActive(i == currentPage);
                }
            }
        }

        private int pageCount;
        public int Pages {
            get { return pageCount; }
        }

        private Button[] pageButtons;
        private GameObject[] pages;


        public void Awake() {
            pageCount = container.childCount;
            CreateButtons();
            CachePages();
            CurrentPage = 0;
        }

        private void CreateButtons() {
            pageButtons = new Button[pageCount];
            for(int i = 0; i < pageCount; i++) {
                GameObject buttonGo = GameObject.Instantiate(pageButton.gameObject) as GameObject;
                buttonGo.gameObject.SetActive(true);
                pageButtonContainer.AddElement(buttonGo.transform as RectTransform);
                pageButtons[i] = buttonGo.GetComponent<Button>();
            }
        }

        private void CachePages() {
            int index = 0;
            pages = new GameObject[pageCount];
            foreach(Transform page in container) {
                pages[index] = page.gameObject;
                index++;
            }
        }

        public void OnEnable() {
            for(int i = 0; i < pageCount; i++) {
                // A per-iteration copy gives each listener its own index; capturing i would leave
                // every button pointing at pageCount.
                int buttonIndex = i;
                pageButtons[i].onClick.AddListener(() => { CurrentPage = buttonIndex; });
            }
        }

        public void OnDisable() {
            for(int i = 0; i < pageCount; i++) {
                // Removes every listener on the button, including any not added here.
                pageButtons[i].onClick.RemoveAllListeners();
            }
        }
    }
}
