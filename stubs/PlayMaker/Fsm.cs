// Stand-in for PlayMaker (HutongGames.PlayMaker): the state machine of one PlayMakerFSM. It holds
// its variables and states; on start it wakes every action and enters the start state; an event
// leaves the active state (OnExit of the actions it entered) along the transition of the event's name and
// enters the next one (OnEnter of its actions in order, stopping early if one of them moved the
// machine on); at each frame the active state's unfinished actions get OnUpdate; when all of a
// state's actions have finished, the state sends FINISHED.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public class Fsm
    {
        private readonly PlayMakerFSM component;
        private readonly List<FsmState> states = new List<FsmState>();
        private readonly FsmVariables variables = new FsmVariables();
        private bool entering;

        internal Fsm(PlayMakerFSM component)
        {
            this.component = component;
        }

        public GameObject Owner
        {
            get { return component == null ? null : component.gameObject; }
        }

        public FsmVariables Variables
        {
            get { return variables; }
        }

        /// <summary>The state entered on start; the first added state unless set.</summary>
        public string StartState { get; set; }

        public FsmState ActiveState { get; private set; }

        public Fsm AddState(FsmState state)
        {
            states.Add(state);
            if (StartState == null)
            {
                StartState = state.Name;
            }
            return this;
        }

        public void Event(FsmEvent fsmEvent)
        {
            if (fsmEvent == null || ActiveState == null)
            {
                return;
            }
            string toState = ActiveState.GetTransition(fsmEvent.Name);
            if (toState == null)
            {
                return;
            }
            FsmState next = states.Find(s => s.Name == toState);
            if (next == null)
            {
                throw new InvalidOperationException("FSM has no state " + toState);
            }
            FsmState previous = ActiveState;
            ActiveState = null;
            foreach (FsmStateAction action in previous.Actions)
            {
                if (action.Entered)
                {
                    action.Entered = false;
                    action.OnExit();
                }
            }
            Enter(next);
        }

        internal void Start()
        {
            foreach (FsmState state in states)
            {
                foreach (FsmStateAction action in state.Actions)
                {
                    action.Fsm = this;
                    action.State = state;
                    FillEmptyVariables(action);
                }
            }
            foreach (FsmState state in states)
            {
                foreach (FsmStateAction action in state.Actions)
                {
                    action.Awake();
                }
            }
            FsmState start = states.Find(s => s.Name == StartState);
            if (start != null)
            {
                Enter(start);
            }
        }

        internal void Update()
        {
            FsmState state = ActiveState;
            if (state == null)
            {
                return;
            }
            foreach (FsmStateAction action in state.Actions)
            {
                if (ActiveState != state)
                {
                    return;
                }
                if (!action.Finished)
                {
                    action.OnUpdate();
                }
            }
        }

        internal void ActionFinished(FsmStateAction action)
        {
            if (!entering && action.State == ActiveState && AllFinished(ActiveState))
            {
                Event(FsmEvent.Finished);
            }
        }

        private void Enter(FsmState state)
        {
            ActiveState = state;
            foreach (FsmStateAction action in state.Actions)
            {
                action.Finished = false;
            }
            entering = true;
            try
            {
                foreach (FsmStateAction action in state.Actions)
                {
                    if (ActiveState != state)
                    {
                        return;
                    }
                    action.Entered = true;
                    action.OnEnter();
                }
            }
            finally
            {
                entering = false;
            }
            if (ActiveState == state && AllFinished(state))
            {
                Event(FsmEvent.Finished);
            }
        }

        private static bool AllFinished(FsmState state)
        {
            return Array.TrueForAll(state.Actions, a => a.Finished);
        }

        /// <summary>A variable field left empty on an action reads as "none", as the editor makes it.</summary>
        private static void FillEmptyVariables(FsmStateAction action)
        {
            foreach (FieldInfo field in action.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (typeof(NamedVariable).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract && field.GetValue(action) == null)
                {
                    NamedVariable none = (NamedVariable)Activator.CreateInstance(field.FieldType);
                    none.IsNone = true;
                    field.SetValue(action, none);
                }
            }
        }
    }
}
