// Stand-in for DOTween (DG.Tweening): the hidden updater. A MonoBehaviour on an object of its own,
// made with the first tween, advances every live tween by the frame's scaled delta time at each
// Update of the engine stand-in's frame loop. When the engine destroys it (a reset of the engine),
// the tweens that it drove go with it.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal class TweenUpdater : MonoBehaviour
    {
        private static TweenUpdater instance;
        private static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (instance == null)
            {
                tweens.Clear();
                GameObject holder = new GameObject("[DOTween]");
                DontDestroyOnLoad(holder);
                instance = holder.AddComponent<TweenUpdater>();
            }
            tweens.Add(tween);
        }

        private void Update()
        {
            // A callback may start new tweens: those begin at the next frame.
            Tween[] running = tweens.ToArray();
            for (int i = 0; i < running.Length; i++)
            {
                running[i].Update(Time.deltaTime);
            }
            tweens.RemoveAll(t => t.IsKilled);
        }

        private void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
                tweens.Clear();
            }
        }
    }
}
