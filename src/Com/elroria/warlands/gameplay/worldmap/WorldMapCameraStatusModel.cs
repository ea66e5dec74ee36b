/*
 * Tracks the camera's visible rectangle and whether it changed since the last acknowledgement.
 * Each set of VisibleRect moves the current value into oldRect, and callers acknowledge a change
 * by setting IsVisibleRectDifferent to false.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    using utils.helpers;

    public class WorldMapCameraStatusModel : IWorldMapCameraStatusModelReader
    {
        public IntVector2 EntryCameraPosition { get; set; }

        private Rect oldRect;
        private Rect visibleRect;
        
        public Rect VisibleRect
        {
            set
            {
                oldRect = visibleRect;
                visibleRect = value;

            }
            get { return visibleRect; }
        }

        public bool IsVisibleRectDifferent
        {
            set
            {
                // Setting true does nothing; only false copies the current rect into oldRect.
                if (!value)
                {
                    oldRect = visibleRect;
                }
            }
            get
            {
                var isDifferent = visibleRect != oldRect;
                return isDifferent;
            }
        }
        
        public void ResetModel()
        {
            // This goes through the setter, so a change is reported if the previous rect was not
            // empty.
            VisibleRect = new Rect();
        }
    }
}
