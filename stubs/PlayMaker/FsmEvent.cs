// Stand-in for PlayMaker (HutongGames.PlayMaker): an event, known by its name, that moves an FSM
// along the transition of that name out of its active state.
namespace HutongGames.PlayMaker
{
    public class FsmEvent
    {
        /// <summary>Sent when every action of the active state has finished.</summary>
        public static readonly FsmEvent Finished = new FsmEvent("FINISHED");

        public FsmEvent(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
