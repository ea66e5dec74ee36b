// Stand-in for PlayMaker (HutongGames.PlayMaker): a state: its actions, run in order, and its
// transitions, each from an event name to the name of the next state.
using System.Collections.Generic;

namespace HutongGames.PlayMaker
{
    public class FsmState
    {
        private readonly Dictionary<string, string> transitions = new Dictionary<string, string>();

        public FsmState(string name, params FsmStateAction[] actions)
        {
            Name = name;
            Actions = actions;
        }

        public string Name { get; private set; }

        public FsmStateAction[] Actions { get; private set; }

        public FsmState AddTransition(string eventName, string toState)
        {
            transitions[eventName] = toState;
            return this;
        }

        internal string GetTransition(string eventName)
        {
            string toState;
            transitions.TryGetValue(eventName, out toState);
            return toState;
        }
    }
}
