/*
 * Holds two static delegate slots that take a Vector3. Both are null until assigned, so callers
 * must check for null before invoking.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.signals.camera
{
    public class LocationCameraSignal
    {
        public delegate void CameraFollowEventHandler(Vector3 position);

        public static CameraFollowEventHandler MoveToPosition = null;
        public static CameraFollowEventHandler MoveToDirectionWithBorderCheck = null;
    }
}
