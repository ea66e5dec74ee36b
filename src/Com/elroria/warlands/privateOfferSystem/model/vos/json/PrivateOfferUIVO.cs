using com.elroria.warlands.privateOfferSystem.component;
using Newtonsoft.Json;
using System.ComponentModel;

namespace com.elroria.warlands.privateOfferSystem.model.vos.json
{
    /// <summary>
    /// One node of the JSON tree that describes how to change a dialog's UI in given states. The
    /// short property names are the JSON keys.
    /// </summary>
    public class PrivateOfferUIVO
    {
        public PrivateOfferUIVO()
        {
            // Null StateIds mean the entry applies in all states, as CurrentUIVO relies on.
            StateIds = null;
        }

        /// <summary>
        /// Contains all state ids that this UI component is shown in
        /// </summary>
        [JsonProperty("i")]
        [DefaultValue((string)null)]
        public int[] StateIds { get; set; }

        /// <summary>
        /// Name of the temp linked object that shall be manipulated
        /// This must be set to allow manipulation of dialogs
        /// </summary>
        [JsonProperty("n")]
        public string GameObjectName { get; set; }

        /// <summary>
        /// Contains, if the given (or any parent) UI componet should be hidden
        /// This will hide everything itself and all child nodes
        /// </summary>
        [JsonProperty("h")]
        public int? IsHidden { get; set; }

        /// <summary>
        /// Contains the text id. For this the abstract text (in a short descriptive way what this text is in raw/)
        /// can be defined
        /// if so prefix with '?'
        /// if this text id is named tt_texttlid then it will be checked against the template engine (TemplateToTextId)
        /// </summary>
        [JsonProperty("t")]
        public string TextId { get; set; }

        /// <summary>
        /// This will be used to assign values to a name for translation
        /// item keys: n(name), v(value)
        /// supported separators in expression: {,|| /}
        /// </summary>
        [JsonProperty("l")]
        public PrivateOfferHashtableItemVO[] HashtableItems { get; set; }

        /// <summary>
        /// Text item that are in callouts, when displaying resources/rewards
        /// </summary>
        [JsonProperty("ct")]
        public string CalloutTextId { get; set; }

        /// <summary>
        /// Expected to be a hex value with 6 or 8 letter and a prefixing #
        /// </summary>
        [JsonProperty("cl")]
        public string Color { get; set; }

        /// <summary>
        /// This is expected to be the name of a sprite in the given spriteset
        /// </summary>
        [JsonProperty("s")]
        public string Sprite { get; set; }

        /// <summary>
        /// /// This wil load an Asset from the ResourceManager, instantiate it and attach it to the current UI element
        /// </summary>
        [JsonProperty("p")]
        public string Asset { get; set; }

        /// <summary>
        /// Also counts as a manipulation in IsManipulated.
        /// </summary>
        [JsonProperty("a")]
        public string AudioClip { get; set; }

        /// <summary>
        /// Child components of that component for a tree structure
        /// </summary>
        [JsonProperty("c")]
        public PrivateOfferUIVO[] Children { get; set; }

        /// <summary>
        /// True if this node or any descendant changes anything. IsHidden counts only at exactly 1.
        /// GameObjectName and StateIds alone do not count. The recursion assumes child entries are
        /// non-null.
        /// </summary>
        public bool IsManipulated()
        {
            if (IsHidden == 1)
            {
                return true;
            }

            if (!string.IsNullOrEmpty(Sprite))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(Asset))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(TextId))
            {
                return true;
            }

            if (HashtableItems != null && HashtableItems.Length > 0)
            {
                return true;
            }

            if (!string.IsNullOrEmpty(CalloutTextId))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(Color))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(AudioClip))
            {
                return true;
            }

            if (Children == null)
            {
                return false;
            }

            for (int i = 0; i < Children.Length; i++)
            {
                var child = Children[i];
                if (child.IsManipulated())
                {
                    return true;
                }
            }

            return false;
        }
    }
}
