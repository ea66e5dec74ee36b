/*
 * Defines a table row as an ordered list of element slots, each showing an image, a text label or
 * a localized text, and fills slot i from value i of a content list. Each value is routed by its
 * slot's Type and written only when its runtime type fits; other values, nulls and values past the
 * last slot are skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// A vo for the table to get the right element.
    /// </summary>
    [Serializable]
    public class UITableLineDefinition
    {
        public Image Icon;
        public Text TextLabel;
        public UILocalizeText LocalizeTextField;
        /// <summary>
        /// Type decides which of the three references above a slot uses; only the matching one is
        /// read.
        /// </summary>
        public UITableLineElementType Type;
    }
    
    /// <summary>
    /// A line in a UITable, made of configurable elements.
    /// </summary>
    public class UITableLine : MonoBehaviour
    {
        #region Private Fields
        [SerializeField]
        protected List<UITableLineDefinition> lineElements = null;
        #endregion Private Fields
        
        #region Fill content parents
        public virtual void SetContents(List<object> contents){
            for(int i=0;i<contents.Count;i++){
                this.FillContent(i, contents[i]);
            }			
        }

        protected virtual void FillContent(int index, object content){
            if(content == null){ return; }
            // Example: with 3 slots, contents of 5 values fill slots 0 to 2 and drop values 3 and
            // 4.
            if(this.lineElements.Count - 1 < index){
                return;
            }
            switch(this.lineElements[index].Type){
                case UITableLineElementType.Sprite:
                    if (content is Sprite) {
                        this.FillSprite(index, (Sprite)content);
                    }
                    break;
                case UITableLineElementType.Text:
                    if (content is string) {
                        this.FillText(index, (string)content);
                    }
                    break;
                case UITableLineElementType.LocalizeText:
                    if (content is string) {
                        this.FillLocalizeText(index, -1, (string)content);
                    } else if (content is int) {
                        this.FillLocalizeText(index, (int)content, string.Empty);
                    } else if (content.GetType() == typeof(Hashtable)) {
                        this.FillLocalizeText(index, -1, string.Empty, (Hashtable)content);
                    }
                    break;
                default : break;
            }
        }
        #endregion

        #region Fill content

        protected void FillSprite(int elementIndex, Sprite sprite){
            this.lineElements[elementIndex].Icon.sprite = sprite;
        }

        protected virtual void FillText(int elementIndex, string text){
            this.lineElements[elementIndex].TextLabel.text = text;
            // An empty text still replaces the label's text but does not switch the label on or
            // off.
            if(!string.IsNullOrEmpty(text)){
                this.lineElements[elementIndex].TextLabel.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// -1 and the empty string mean "not given", so each call only changes the parts actually
        /// passed; the hashtable is set before text and index.
        /// </summary>
        protected void FillLocalizeText(int elementIndex, int textIDX = -1, string text="", Hashtable hashtableValues = null){
            if(hashtableValues != null){
                lineElements[elementIndex].LocalizeTextField.Hashtable = hashtableValues;
            }
            if(!string.IsNullOrEmpty(text)){
                lineElements[elementIndex].LocalizeTextField.text = text;
            }
            if(textIDX != -1){
                lineElements[elementIndex].LocalizeTextField.Index = textIDX;
            }
        }
        #endregion 
    }
}
