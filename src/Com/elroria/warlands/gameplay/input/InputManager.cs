/*
 * Turns EasyTouch's static gesture events into calls of registered handlers. The constructor
 * forwards each event to Dispatch with its own Touches key. AddAction and RemoveAction keep one
 * multicast delegate per action set and touch. Rebuild merges the delegates of the current state's
 * sets into the active table, lazily, on the first gesture after dirty was set and never while
 * BlockInput holds.
 */
using System;
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.input
{
    /// <summary>
    /// Routes the touch gestures of EasyTouch to the actions registered for the action sets of the
    /// current state: the world map taps its tiles, the castle view selects, or drags while a
    /// building moves, and the cameras move (swipes, pinches, double taps) in every state but while
    /// a building is dragged.
    /// The active actions are rebuilt when the state changes or SetDirty is called, so an action
    /// added for the current state takes effect after SetDirty. Nothing is dispatched while
    /// BlockInput is set.
    /// </summary>
    public class InputManager : IInputManager
    {
        /// <summary>
        /// Rebuild reads this table with the indexer, so any state assigned to State needs an entry
        /// here. A state's sets are listed in the order their handlers run: in CastleViewDefault a
        /// gesture reaches the selection handlers before CookieClicker and the cameras.
        /// </summary>
        private static readonly Dictionary<InputManagerState, ActionSet[]> SetsByState = new Dictionary<InputManagerState, ActionSet[]>
        {
            { InputManagerState.WorldMapDefault, new[] { ActionSet.WorldmapDefault, ActionSet.GameCameras } },
            { InputManagerState.CastleViewDefault, new[] { ActionSet.SelectionViewManagerDefault, ActionSet.CookieClicker, ActionSet.GameCameras } },
            { InputManagerState.CastleViewSelectionActive, new[] { ActionSet.SelectionViewManagerSelected, ActionSet.CookieClicker, ActionSet.GameCameras } },
            { InputManagerState.CastleViewMovingBuilding, new[] { ActionSet.SelectionViewManagerDragging } },
            { InputManagerState.GameCameras, new[] { ActionSet.GameCameras } }
        };

        /// <summary>
        /// Every registered handler, by set and touch, whether or not its set is active; a set's
        /// entry is created on its first AddAction.
        /// </summary>
        private readonly Dictionary<ActionSet, Dictionary<Touches, Action<Gesture>>> actions = new Dictionary<ActionSet, Dictionary<Touches, Action<Gesture>>>();
        private readonly Dictionary<Touches, Action<Gesture>> active = new Dictionary<Touches, Action<Gesture>>();
        private InputManagerState state;
        /// <summary>
        /// Starts dirty so the first gesture builds the active table.
        /// </summary>
        private bool dirty = true;

        public InputManager()
        {
            EasyTouch.On_TouchStart += gesture => Dispatch(Touches.TouchStart, gesture);
            EasyTouch.On_TouchDown += gesture => Dispatch(Touches.TouchDown, gesture);
            EasyTouch.On_TouchUp += gesture => Dispatch(Touches.TouchUp, gesture);
            EasyTouch.On_SimpleTap += gesture => Dispatch(Touches.SimpleTap, gesture);
            EasyTouch.On_LongTap += gesture => Dispatch(Touches.LongTap, gesture);
            EasyTouch.On_OverUIElement += gesture => Dispatch(Touches.OverUiElement, gesture);
            EasyTouch.On_UIElementTouchUp += gesture => Dispatch(Touches.UIElementTouchUp, gesture);
            EasyTouch.On_SwipeStart += gesture => Dispatch(Touches.SwipeStart, gesture);
            EasyTouch.On_Swipe += gesture => Dispatch(Touches.Swipe, gesture);
            EasyTouch.On_SwipeEnd += gesture => Dispatch(Touches.SwipeEnd, gesture);
            EasyTouch.On_Pinch += gesture => Dispatch(Touches.Pinch, gesture);
            EasyTouch.On_PinchEnd += gesture => Dispatch(Touches.PinchEnd, gesture);
            EasyTouch.On_DoubleTap += gesture => Dispatch(Touches.DoubleTap, gesture);
        }

        public InputManagerState State
        {
            get { return state; }
            set
            {
                state = value;
                // The table is not rebuilt here but on the next dispatched gesture, even when the
                // same state is assigned again.
                dirty = true;
            }
        }

        public bool BlockInput { get; set; }

        public void AddAction(ActionSet actionSet, Touches touch, Action<Gesture> action)
        {
            Dictionary<Touches, Action<Gesture>> set;
            if (!actions.TryGetValue(actionSet, out set))
            {
                set = new Dictionary<Touches, Action<Gesture>>();
                actions[actionSet] = set;
            }
            Action<Gesture> existing;
            set.TryGetValue(touch, out existing);
            // Adding a delegate to a null existing value yields the action itself; adding the same
            // handler twice makes it run twice per gesture.
            set[touch] = existing + action;
        }

        public void RemoveAction(ActionSet actionSet, Touches touch, Action<Gesture> action)
        {
            Dictionary<Touches, Action<Gesture>> set;
            Action<Gesture> existing;
            if (actions.TryGetValue(actionSet, out set) && set.TryGetValue(touch, out existing))
            {
                // Subtraction drops the last occurrence of the handler; when none remain, the key
                // keeps a null value, which Dispatch skips.
                set[touch] = existing - action;
                dirty = true;
            }
        }

        public void Clear()
        {
            actions.Clear();
            dirty = true;
        }

        public void SetDirty()
        {
            dirty = true;
        }

        private void Dispatch(Touches touch, Gesture gesture)
        {
            if (BlockInput)
                return;
            // Rebuilding here rather than in the setters folds several changes of state or actions
            // into one rebuild.
            if (dirty)
                Rebuild();
            Action<Gesture> action;
            if (!active.TryGetValue(touch, out action) || action == null)
                return;
            foreach (Action<Gesture> each in action.GetInvocationList())
            {
                // The action of a scene object destroyed with its scene (nothing removes it) is
                // left out.
                UnityEngine.Object owner = each.Target as UnityEngine.Object;
                // The is test separates handlers whose target is a Unity object from static
                // methods and closures. Only for Unity objects does the overloaded == report null
                // once the object is destroyed. A lambda that captures locals has its closure as
                // target, so it still runs.
                if (each.Target is UnityEngine.Object && owner == null)
                    continue;
                each(gesture);
            }
        }

        private void Rebuild()
        {
            active.Clear();
            // Where two sets handle the same touch, their delegates are joined in set order. For
            // example, a TouchUp in both SelectionViewManagerSelected and GameCameras becomes one
            // delegate that calls the selection handler first.
            foreach (ActionSet actionSet in SetsByState[state])
            {
                Dictionary<Touches, Action<Gesture>> set;
                if (!actions.TryGetValue(actionSet, out set))
                    continue;
                foreach (KeyValuePair<Touches, Action<Gesture>> entry in set)
                {
                    Action<Gesture> existing;
                    active.TryGetValue(entry.Key, out existing);
                    active[entry.Key] = existing + entry.Value;
                }
            }
            dirty = false;
        }
    }
}
