/*
 * Keeps a list of UITableLine rows under this object and fills them from a list of rows of values.
 * Awake either adopts the existing child lines or starts empty. SetContent grows or shrinks the
 * list to match the row count, cloning the line template or destroying rows from the end, then
 * hands each row's values to its line. OnEnable hides the template so only clones show.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.elroria.warlands.uiWidgets
{
    [RequireComponent(typeof(UIItemList))]
    /// <summary>
    /// A verticalLayout that can be used to highlight values in a table manner.
    /// Configurable with values.
    /// </summary>
    public class UITableComponent : MonoBehaviour
    {
        #region Private Fields
        [SerializeField]
        private UITableLine lineTemplate = null;
        /// <summary>
        /// When true, the lines already placed as children are used as rows and the template is not
        /// hidden.
        /// </summary>
        [SerializeField]
        private bool preBuiltTable = false;

        /// The lines in this component.
		private List<UITableLine> lines;
        #endregion Private Fields

        #region Protected & Private Systems
        /// <summary>
        /// The awake system
        /// </summary>
        private void Awake() {
            if(this.preBuiltTable){
                // GetComponentsInChildren also returns a UITableLine on this object itself and
                // skips inactive children.
                UITableLine[] linesArray = this.gameObject.GetComponentsInChildren<UITableLine>();
                this.lines = new List<UITableLine>(linesArray);
            } else {
                this.lines = new List<UITableLine>();
            }
        }
        
        /// <summary>
        /// The on enable method, hide the template.
        /// </summary>
        private void OnEnable() {
            if(!this.preBuiltTable){
                this.HideTemplate();
            }
        }
        
        /// <summary>
        /// Hides the template.
        /// </summary>
        private void HideTemplate(){
            if(this.lineTemplate != null && this.lineTemplate.gameObject.activeSelf){
                this.lineTemplate.gameObject.SetActive(false);
            }
        }

        #endregion Protected & Private Systems

        #region Setup Component
        
        /// <summary>
        /// Sets the content of the table.
        /// </summary>
        /// <param name="contents">Contents.</param>
        public void SetContent(List<List<object>> contents){
            // Lines is only null if this runs before Awake; contents must not be null since its
            // Count is read.
            if(this.lines == null){
                this.lines = new List<UITableLine>(contents.Count);
            }
            if(contents.Count != this.lines.Count){
                // Example: 5 lines and 3 rows removes the last 2 lines; 2 lines and 4 rows clones
                // 2 more.
                UpdateLineNumber(contents.Count);
            }
            for(var i=0; i<contents.Count; i++){
                this.SetLine(i, contents[i]);
            }
        }
        
        /// <summary>
        /// lineNumber must lie in 0 to lines.Count - 1 or the list indexer throws.
        /// </summary>
        public void SetLine(int lineNumber, List<object> contents){
            this.lines[lineNumber].SetContents(contents);
        }

        #region Deal with number of lines
        /// <summary>
        /// Updates the number of lines in the table.
        /// </summary>
        /// <param name="numLines">Number lines.</param>
        protected void UpdateLineNumber(int numLines){
            if(numLines > this.lines.Count){
                AddLines(numLines - this.lines.Count);
            } else {
                RemoveLines(this.lines.Count - numLines);
            }
        }
        
        protected void RemoveLines(int quantity){
            for(var i = 0; i<quantity; i++){
                int last = lines.Count - 1;
                // Rows are removed from the end, so lower indexes keep their lines and contents.
                DestroyImmediate(lines[last].gameObject);
                lines.RemoveAt(last);
            }
        }
        
        public void Clear(){
            foreach(UITableLine line in this.lines){
                // Skipping the template keeps it available for later AddLine calls.
                if(line != this.lineTemplate){
                    DestroyImmediate(line.gameObject);
                }
            }
            this.lines = new List<UITableLine>();
        }

        protected void AddLines(int quantity){
            for(var i = 0; i<quantity; i++){
                AddLine();
            }
        }
        
        public int AddLine(){
            UITableLine line = (UITableLine)Instantiate(this.lineTemplate);
            // The template is hidden in OnEnable, so the clone starts inactive and must be
            // switched on; SetParent with false keeps its local layout values rather than its
            // world position.
            line.gameObject.SetActive(true);
            line.transform.SetParent(this.transform, false);
            this.lines.Add(line);
            // Returns the index of the new row, usable with SetLine.
            return this.lines.Count - 1;
        }

        #endregion
        #endregion Make the table work
    }
}
