/*
 * Input manager contract: it registers and removes Gesture callbacks keyed by action set and touch
 * kind. It also holds a state and an input block flag, and it can clear or mark itself dirty.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.input
{
    public interface IInputManager
    {
        InputManagerState State { get; set; }

        void AddAction(ActionSet actionSet, Touches touch, Action<Gesture> action);

        void Clear();

        void SetDirty();

        bool BlockInput { get; set; }
        void RemoveAction(ActionSet actionSet, Touches touch, Action<Gesture> action);
    }
}
