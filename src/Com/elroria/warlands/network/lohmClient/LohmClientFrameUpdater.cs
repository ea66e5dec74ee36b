using System;
using UnityEngine;

namespace com.elroria.warlands.network.lohmClient
{
    /// <summary>
    /// Pumps the client's socket service once per frame.
    /// </summary>
    public class LohmClientFrameUpdater : MonoBehaviour
    {
        public Action<float> OnFrameUpdate { get; set; }

        private void Update()
        {
            if (OnFrameUpdate != null)
            {
                OnFrameUpdate(Time.deltaTime);
            }
        }
    }
}
