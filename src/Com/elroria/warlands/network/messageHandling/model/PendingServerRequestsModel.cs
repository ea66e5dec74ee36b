using System.Collections.Generic;

namespace com.elroria.warlands.network.messageHandling.model
{
    /// <summary>
    /// The lock conditions of the requests sent and not answered yet, per command id in the order
    /// sent: a reply carries the id of its request, so it belongs to the oldest open request with
    /// that id.
    /// </summary>
    public class PendingServerRequestsModel
    {
        private readonly Dictionary<int, Queue<LockConditionVO>> pending = new Dictionary<int, Queue<LockConditionVO>>();

        public void Add(int commandId, LockConditionVO lockCondition)
        {
            Queue<LockConditionVO> queue;
            if (!pending.TryGetValue(commandId, out queue))
            {
                queue = new Queue<LockConditionVO>();
                pending[commandId] = queue;
            }
            queue.Enqueue(lockCondition);
        }

        /// <summary>
        /// Removes and returns the oldest open request's condition, or null for a message the
        /// server sent on its own.
        /// </summary>
        public LockConditionVO Take(int commandId)
        {
            Queue<LockConditionVO> queue;
            if (!pending.TryGetValue(commandId, out queue) || queue.Count == 0)
            {
                return null;
            }
            return queue.Dequeue();
        }

        /// <summary>
        /// Drops every waiting request, as no reply comes for them once the connection is gone,
        /// and gives the command id of each dropped request that holds the message lock.
        /// </summary>
        public List<int> Clear()
        {
            List<int> lockedCommandIds = new List<int>();
            foreach (KeyValuePair<int, Queue<LockConditionVO>> entry in pending)
            {
                foreach (LockConditionVO lockCondition in entry.Value)
                {
                    if (lockCondition.LockBehaviour == GameLockBehaviourType.Lock)
                    {
                        lockedCommandIds.Add(entry.Key);
                    }
                }
            }
            pending.Clear();
            return lockedCommandIds;
        }
    }
}
