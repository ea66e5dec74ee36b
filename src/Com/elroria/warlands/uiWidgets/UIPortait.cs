using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// A portrait: the picture of a character (skin) and a small status icon over it.
    /// </summary>
    public class UIPortait : MonoBehaviour
    {
        [SerializeField] private Image skinPicture;
        [SerializeField] private Image statusIcon;

        public Image SkinPicture
        {
            get { return skinPicture; }
        }

        public Image StatusIcon
        {
            get { return statusIcon; }
        }
    }
}
