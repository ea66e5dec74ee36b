/*
 * Concrete wrapper that gives Text components indexed access through AUIElementsWrapper.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace com.elroria.warlands.uiSystem
{
    public class UITextsWrapper : AUIElementsWrapper<Text>
    {
        public UITextsWrapper()
        {
        }
    }
}
