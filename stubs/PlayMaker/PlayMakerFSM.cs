// Stand-in for PlayMaker (PlayMakerFSM): the component that runs an FSM on its game object: it
// starts the FSM at the component's Start, updates it at each frame while enabled, and passes on
// events sent to it by name.
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
    private Fsm fsm;

    public Fsm Fsm
    {
        get { return fsm ?? (fsm = new Fsm(this)); }
    }

    private void Start()
    {
        Fsm.Start();
    }

    private void Update()
    {
        Fsm.Update();
    }

    public void SendEvent(string eventName)
    {
        Fsm.Event(new FsmEvent(eventName));
    }
}
