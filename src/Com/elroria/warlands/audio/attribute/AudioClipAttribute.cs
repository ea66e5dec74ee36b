using UnityEngine;

namespace com.elroria.warlands.audio.attribute
{
    /// <summary>
    /// The audioClip string is the only data the attribute carries.
    /// </summary>
    public  class AudioClipAttribute : PropertyAttribute
    {
        /// <summary>
        /// Play this clip with this.
        /// </summary>
        public string audioClip;
    }
}
