// The engine's input as typed lines, as the engine gives it to the game: a click on a control of an
// open screen (the UI's event system), and touches on the screen that EasyTouch reports.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using com.elroria.warlands.uiSystem;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// <c>tap &lt;screen&gt; &lt;control&gt;</c> clicks a control of an open screen; <c>touch x y</c>
	/// taps the screen at that point, <c>longtap x y [x2 y2]</c> holds a finger there (and drags it to
	/// the second point before it is lifted), <c>drag x1 y1 x2 y2</c> puts a finger down at the first
	/// point and moves it to the second; <c>enter &lt;screen&gt; &lt;field&gt; &lt;text&gt;</c> types into an input field.
	/// </summary>
	public static class Taps
	{
		const int DragSteps = 5;

		/// <summary>
		/// Runs the line when it is one of the input lines; false when it is not. What the input
		/// throws is logged, as the engine logs an exception of an input handler.
		/// </summary>
		public static bool Run(string line)
		{
			try
			{
				return RunInput(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e)
			{
				Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
				return true;
			}
		}

		static bool RunInput(string[] words)
		{
			switch (words[0].ToLowerInvariant())
			{
				case "tap":
					if (words.Length < 3)
						Debug.Log("usage: tap <screen> <control>; open screens: " + string.Join(", ", OpenScreens().Select(v => v.ScreenId.ToString())));
					else
						Tap(words[1], string.Join(" ", words.Skip(2)));
					return true;
				case "enter":
					if (words.Length < 3)
						Debug.Log("usage: enter <screen> <input field> <text>");
					else
						Enter(words[1], words[2], string.Join(" ", words.Skip(3)));
					return true;
				case "touch":
					return Touch(words, 3, p =>
					{
						Raise(EasyTouch.EvtType.On_TouchStart, p[0], p[0]);
						Raise(EasyTouch.EvtType.On_TouchUp, p[0], p[0]);
						Raise(EasyTouch.EvtType.On_SimpleTap, p[0], p[0]);
					});
				case "longtap":
					return Touch(words, words.Length >= 5 ? 5 : 3, p =>
					{
						Raise(EasyTouch.EvtType.On_TouchStart, p[0], p[0]);
						Raise(EasyTouch.EvtType.On_LongTap, p[0], p[0]);
						Vector2 end = p.Length > 1 ? p[1] : p[0];
						if (p.Length > 1)
							Move(p[0], end);
						Raise(EasyTouch.EvtType.On_TouchUp, p[0], end);
					});
				case "drag":
					return Touch(words, 5, p =>
					{
						Raise(EasyTouch.EvtType.On_TouchStart, p[0], p[0]);
						Move(p[0], p[1]);
						Raise(EasyTouch.EvtType.On_TouchUp, p[0], p[1]);
					});
				default:
					return false;
			}
		}

		/// <summary> The screens on screen: opened by their layer and not hidden. </summary>
		public static IEnumerable<AScreenView> OpenScreens()
		{
			return UnityEngine.Object.FindObjectsOfType<AScreenView>().Where(v => v.IsOpen && v.gameObject.activeInHierarchy && v.ScreenId != null);
		}

		/// <summary>
		/// The screen is named by its asset id (ToastPanel) or its full id (ConfirmationDialog/QuitApp);
		/// the control by the name of its Button or Toggle (a view's field; "Item/Button" names the one
	/// under the object Item, as in a list whose items share their buttons' names), or by a public method of
		/// the view that its button calls (UI_OnHonorClicked, also written OnHonorClicked or Honor), or
		/// a public event of the view.
		/// </summary>
		static void Tap(string screenName, string controlName)
		{
			List<AScreenView> open = OpenScreens().ToList();
			AScreenView view = open.FirstOrDefault(v => Same(v.ScreenId.ToString(), screenName))
				?? open.LastOrDefault(v => Same(v.ScreenId.AssetId, screenName));
			if (view == null)
			{
				Debug.Log("tap: no open screen " + screenName + "; open screens: " + string.Join(", ", open.Select(v => v.ScreenId.ToString())));
				return;
			}

			Selectable control = view.GetComponentsInChildren<Selectable>().FirstOrDefault(s => (s is Button || s is Toggle)
				&& (Same(s.name, controlName) || s.transform.parent != null && Same(s.transform.parent.name + "/" + s.name, controlName)));
			if (control != null)
			{
				Debug.Log("tap: " + view.ScreenId + " " + control.name);
				((IPointerClickHandler)control).OnPointerClick(new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left });
				return;
			}

			List<KeyValuePair<string, Delegate>> calls = Calls(view).ToList();
			Delegate call = new[] { "UI_On" + controlName + "Clicked", "UI_" + controlName, controlName }
				.SelectMany(name => calls.Where(c => Same(c.Key, name))).Select(c => c.Value).FirstOrDefault();
			if (call == null)
			{
				Debug.Log("tap: " + view.ScreenId + " has no control " + controlName + "; controls: "
					+ string.Join(", ", view.GetComponentsInChildren<Selectable>().Where(s => s is Button || s is Toggle).Select(s => s.name).Concat(calls.Select(c => c.Key)).Distinct()));
				return;
			}
			Debug.Log("tap: " + view.ScreenId + " " + controlName);
			call.DynamicInvoke();
		}

		/// <summary> Types the text into an input field of an open screen and ends the edit, as a user does. </summary>
		static void Enter(string screenName, string fieldName, string text)
		{
			AScreenView view = OpenScreens().LastOrDefault(v => Same(v.ScreenId.ToString(), screenName) || Same(v.ScreenId.AssetId, screenName));
			InputField field = view != null ? view.GetComponentsInChildren<InputField>().FirstOrDefault(f => Same(f.name, fieldName)) : null;
			if (field == null)
			{
				Debug.Log("enter: no input field " + fieldName + " on an open screen " + screenName + (view != null ? "; fields: " + string.Join(", ", view.GetComponentsInChildren<InputField>().Select(f => f.name)) : string.Empty));
				return;
			}
			Debug.Log("enter: " + view.ScreenId + " " + field.name + " \"" + text + "\"");
			field.text = text;
			field.onEndEdit.Invoke(field.text);
		}

		/// <summary>
		/// The view's public methods without parameters (of the screen base classes only the UI_ ones
		/// that buttons call) and its own events without values.
		/// </summary>
		static IEnumerable<KeyValuePair<string, Delegate>> Calls(AScreenView view)
		{
			Type type = view.GetType();
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				bool screenBase = method.DeclaringType.IsAssignableFrom(typeof(ADialogScreenView)) || method.DeclaringType.IsAssignableFrom(typeof(APanelScreenView));
				if (method.GetParameters().Length == 0 && method.ReturnType == typeof(void) && !method.IsSpecialName
					&& method.DeclaringType.Assembly == typeof(AScreenView).Assembly && (!screenBase || method.Name.StartsWith("UI_", StringComparison.Ordinal)))
					yield return new KeyValuePair<string, Delegate>(method.Name, Delegate.CreateDelegate(typeof(Action), view, method));
			}
			foreach (EventInfo e in type.GetEvents(BindingFlags.Public | BindingFlags.Instance))
			{
				if (e.DeclaringType.IsAssignableFrom(typeof(ADialogScreenView)) || e.DeclaringType.IsAssignableFrom(typeof(APanelScreenView)))
					continue;
				Delegate handlers = null;
				for (Type t = type; t != null && handlers == null; t = t.BaseType)
				{
					FieldInfo field = t.GetField(e.Name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
					handlers = field != null ? field.GetValue(view) as Delegate : null;
				}
				if (handlers != null && handlers.Method.GetParameters().Length == 0)
					yield return new KeyValuePair<string, Delegate>(e.Name, handlers);
			}
		}

		static bool Same(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary> Reads the points (x y pairs from the second word) and raises the touch; false when they do not read. </summary>
		static bool Touch(string[] words, int count, Action<Vector2[]> raise)
		{
			float[] values = new float[count - 1];
			for (int i = 1; i < count; i++)
			{
				if (words.Length <= i || !float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i - 1]))
				{
					Debug.Log("usage: touch x y | longtap x y [x2 y2] | drag x1 y1 x2 y2 (screen points)");
					return true;
				}
			}
			Vector2[] points = new Vector2[values.Length / 2];
			for (int i = 0; i < points.Length; i++)
				points[i] = new Vector2(values[2 * i], values[2 * i + 1]);
			raise(points);
			return true;
		}

		/// <summary> The finger held down moves from one point to the other in a few steps. </summary>
		static void Move(Vector2 from, Vector2 to)
		{
			for (int i = 0; i <= DragSteps; i++)
				Raise(EasyTouch.EvtType.On_TouchDown, from, Vector2.Lerp(from, to, (float)i / DragSteps));
		}

		/// <summary> One event of the touch; what its handlers throw is logged and the touch goes on. </summary>
		static void Raise(EasyTouch.EvtType type, Vector2 start, Vector2 position)
		{
			try
			{
				EasyTouch.Raise(type, new Gesture { fingerIndex = 0, touchCount = 1, startPosition = start, position = position });
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
	}
}
