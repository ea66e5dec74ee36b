/*
 * String constants naming military actions, each value spelled exactly like its field.
 */
using System;

namespace com.elroria.warlands.gameplay.military.enums
{
    public class MilitaryCustomLockConstants
    {
        public const string Start = "Start";
        public const string Cancel = "Cancel";
        public const string Double = "Double";
        public const string Trash = "Trash";
        public const string Skip = "Skip";
        /// <summary>
        /// SkipAll is its own key, separate from Skip.
        /// </summary>
        public const string SkipAll = "SkipAll";
    }
}
