using System.Collections.Generic;

namespace com.elroria.warlands.network.lockSystem.model
{
	/// <summary>
	/// Holds the input locks. Each lock is a reason and a string; taking the same pair twice needs
	/// two releases, so overlapping requests keep the lock until the last one is answered.
	/// </summary>
	public class LockSystemModel
	{
		readonly Dictionary<KeyValuePair<CustomLockReason, string>, int> customLocks =
			new Dictionary<KeyValuePair<CustomLockReason, string>, int>();

		public bool HasLocks
		{
			get { return customLocks.Count > 0; }
		}

		public void Add(CustomLockReason reason, string customString)
		{
			var key = new KeyValuePair<CustomLockReason, string>(reason, customString);
			int count;
			customLocks.TryGetValue(key, out count);
			customLocks[key] = count + 1;
		}

		/// <summary>
		/// Releasing a pair that is not held changes nothing.
		/// </summary>
		public void RemoveCustomLock(CustomLockReason reason, string customString)
		{
			var key = new KeyValuePair<CustomLockReason, string>(reason, customString);
			int count;
			if(!customLocks.TryGetValue(key, out count))
				return;
			if(count > 1)
				customLocks[key] = count - 1;
			else
				customLocks.Remove(key);
		}

		/// <summary>
		/// The held locks, one line each: reason, string and how many times it is held.
		/// </summary>
		public IEnumerable<string> Locks
		{
			get
			{
				foreach (KeyValuePair<KeyValuePair<CustomLockReason, string>, int> held in customLocks)
					yield return held.Key.Key + " " + held.Key.Value + " x" + held.Value;
			}
		}

		public bool ContainsCustomLock(CustomLockReason reason, string customString)
		{
			return customLocks.ContainsKey(new KeyValuePair<CustomLockReason, string>(reason, customString));
		}
	}
}
