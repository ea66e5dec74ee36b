namespace com.elroria.warlands.uiSystem.events
{
	/// <summary>
	/// Fire raises an event field or property only when something listens to it.
	/// </summary>
	public static class GenericEventExtensions
	{
		public static void Fire(this GenericEvent e)
		{
			if (e != null) e();
		}

		public static void Fire<T>(this GenericEvent<T> e, T t)
		{
			if (e != null) e(t);
		}

		public static void Fire<T, U>(this GenericEvent<T, U> e, T t, U u)
		{
			if (e != null) e(t, u);
		}

		public static void Fire<T, U, V>(this GenericEvent<T, U, V> e, T t, U u, V v)
		{
			if (e != null) e(t, u, v);
		}

		public static void Fire<T, U, V, W>(this GenericEvent<T, U, V, W> e, T t, U u, V v, W w)
		{
			if (e != null) e(t, u, v, w);
		}
	}
}
