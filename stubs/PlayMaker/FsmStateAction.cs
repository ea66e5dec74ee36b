// Stand-in for PlayMaker (HutongGames.PlayMaker): the base of the actions that a state runs.
// Awake runs once when the FSM starts; OnEnter on entering the state; OnUpdate at each frame until
// the action calls Finish; OnExit on leaving the state.
namespace HutongGames.PlayMaker
{
    public abstract class FsmStateAction
    {
        public Fsm Fsm { get; internal set; }

        public FsmState State { get; internal set; }

        /// <summary>The game object that carries the FSM.</summary>
        public UnityEngine.GameObject Owner
        {
            get { return Fsm == null ? null : Fsm.Owner; }
        }

        public bool Finished { get; internal set; }

        internal bool Entered { get; set; }

        /// <summary>Sets the fields to their defaults.</summary>
        public virtual void Reset()
        {
        }

        public virtual void Awake()
        {
        }

        public virtual void OnEnter()
        {
        }

        public virtual void OnUpdate()
        {
        }

        public virtual void OnExit()
        {
        }

        /// <summary>Ends this action; once all of its state's actions have ended, the state sends FINISHED.</summary>
        public void Finish()
        {
            Finished = true;
            if (Fsm != null)
            {
                Fsm.ActionFinished(this);
            }
        }
    }
}
