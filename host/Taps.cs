// The engine's input as typed lines, as the engine gives it to the game: a click on a control of an
// open screen (the UI's event system), and touches on the screen that EasyTouch reports.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using com.elroria.warlands.uiSystem;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// <c>tap &lt;screen&gt; &lt;control&gt;</c> clicks a control of an open screen; <c>type &lt;screen&gt;
	/// &lt;input&gt; &lt;text&gt;</c> types the text into an input field of an open screen (or moves its
	/// slider to the value); a control or input of a list's n-th row is named <c>name#n</c> (or <c>row/name</c>, under the object row); <c>touch x y</c>
	/// taps the screen at that point (<c>doubletap x y</c> twice), <c>longtap x y [x2 y2]</c> holds a finger there (and drags it to
	/// the second point before it is lifted), <c>drag x1 y1 x2 y2</c> puts a finger down at the first
	/// point and moves it to the second, <c>pinch x y delta</c> spreads two fingers at the point by the
	/// delta (pinches them together when negative). A moving finger takes a frame a step.
	/// </summary>
	public static class Taps
	{
		const int DragSteps = 5;
		/// <summary> How far apart (screen pixels) a pinch's fingers are at their nearest. </summary>
		const float PinchSpan = 100f;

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
				case "type":
					if (words.Length < 3)
						Debug.Log("usage: type <screen> <input> <text>");
					else
						TypeText(words[1], words[2], string.Join(" ", words.Skip(3)));
					return true;
				case "touch":
					return Touch(words, 3, p => TouchAt(p[0]));
				case "doubletap":
					return Touch(words, 3, p =>
					{
						TouchAt(p[0]);
						TouchAt(p[0]);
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
				case "pinch":
					return Touch(words, 4, p =>
					{
						// Two fingers on either side of the point; the second moves away from the first
						// by the delta (toward it when negative), and both are lifted.
						float delta = float.Parse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture);
						float apart = PinchSpan + Math.Max(0f, -delta);
						Vector2 first = p[0] - new Vector2(apart / 2, 0), second = p[0] + new Vector2(apart / 2, 0), end = second + new Vector2(delta, 0);
						Raise(EasyTouch.EvtType.On_TouchStart, first, first);
						Raise(EasyTouch.EvtType.On_TouchStart, second, second, 1);
						Move(second, end, 1);
						Raise(EasyTouch.EvtType.On_TouchUp, second, end, 1);
						Raise(EasyTouch.EvtType.On_TouchUp, first, first);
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
		/// The screen is named by its asset id (ToastPanel) or its full id (ConfirmationDialog/QuitApp),
		/// or another view of the canvas by its object's name (TutorialLayer); the control by the name
		/// of its Button or Toggle (a view's field; of several of that name, as the rows of a list, the
		/// name and its number among them from 1: Buy 2), by the name of a part of the screen whose
		/// UI_ method its button calls (collectionBubble), or by a public method of the view that its button
		/// calls (UI_OnHonorClicked, also written OnHonorClicked or Honor; UI_OnConfirm or
		/// UI_SelectHeroClicked also as Confirm or SelectHero; through the button that calls it, where
		/// one does), followed by the values that the button passes (UI_OnStarClicked 3), or a public
		/// event of the view, with the values that a list entry fires it with (EventButtonClicked
		/// POINTS_EVENT_DAILY).
		/// </summary>
		static void Tap(string screenName, string controlName)
		{
			View view = Screen("tap", screenName);
			if (view == null)
				return;

			Selectable control = Nth(view.GetComponentsInChildren<Selectable>().Where(s => s is Button || s is Toggle), controlName);
			string id = view is AScreenView ? ((AScreenView)view).ScreenId.ToString() : screenName;
			if (control != null)
			{
				Debug.Log("tap: " + id + " " + control.name);
				((IPointerClickHandler)control).OnPointerClick(new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left });
				return;
			}

			// One of several controls of that name (the rows of a list): its number among them, from 1.
			string[] parts = controlName.Split(' ');
			List<Selectable> same = view.GetComponentsInChildren<Selectable>().Where(s => (s is Button || s is Toggle) && parts.Length == 2 && Same(s.name, parts[0])).ToList();
			int number;
			if (same.Count > 0 && int.TryParse(parts[1], out number) && number >= 1 && number <= same.Count)
			{
				Debug.Log("tap: " + id + " " + controlName + " of " + same.Count);
				((IPointerClickHandler)same[number - 1]).OnPointerClick(new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left });
				return;
			}
			// A part of the screen that its button's click calls (the tax bubble, a category tile): its UI_ method.
			foreach (MonoBehaviour part in view.GetComponentsInChildren<MonoBehaviour>().Where(b => !(b is View) && Same(b.name, controlName)))
			{
				MethodInfo partCall = part.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => m.Name.StartsWith("UI_", StringComparison.Ordinal) && m.GetParameters().Length == 0);
				if (partCall != null)
				{
					Debug.Log("tap: " + id + " " + controlName);
					partCall.Invoke(part, null);
					return;
				}
			}

			List<KeyValuePair<string, Delegate>> calls = Calls(view).ToList();
			Delegate call = new[] { "UI_On" + controlName + "Clicked", "UI_" + controlName + "Clicked", "UI_On" + controlName, "UI_" + controlName, controlName }
				.SelectMany(name => calls.Where(c => Same(c.Key, name))).Select(c => c.Value).FirstOrDefault();
			if (call != null)
			{
				// A method that a button of the screen calls is tapped through that button (a shown one first): one that is hidden or not interactable does nothing.
				Button button = call.Target == view ? view.GetComponentsInChildren<Button>(true).OrderBy(b => !b.gameObject.activeInHierarchy)
					.FirstOrDefault(b => Enumerable.Range(0, b.onClick.GetPersistentEventCount()).Any(i => b.onClick.GetPersistentMethodName(i) == call.Method.Name)) : null;
				Debug.Log("tap: " + id + " " + (button != null ? button.name : controlName));
				if (button != null)
					button.OnPointerClick(new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left });
				else
					call.DynamicInvoke();
				return;
			}
			// A control that passes values (the third star: UI_OnStarClicked(3)): its method of the view, then the values.
			string[] words = controlName.Split(' ');
			MethodInfo method = new[] { "UI_On" + words[0] + "Clicked", "UI_" + words[0] + "Clicked", "UI_On" + words[0], "UI_" + words[0], words[0] }
				.SelectMany(name => view.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => Same(m.Name, name) && m.GetParameters().Length == words.Length - 1))
				.FirstOrDefault();
			if (words.Length > 1 && method != null)
			{
				Debug.Log("tap: " + id + " " + controlName);
				method.Invoke(view, method.GetParameters().Select((p, i) => Value(words[i + 1], p.ParameterType)).ToArray());
				return;
			}
			// An entry of a list that the view fires its event for (an event stream entry: EventButtonClicked POINTS_EVENT_DAILY).
			Delegate handlers = words.Length > 1 ? view.GetType().GetEvents(BindingFlags.Public | BindingFlags.Instance).Where(e => Same(e.Name, words[0]))
				.Select(e => Handlers(view, e)).FirstOrDefault(h => h != null && h.Method.GetParameters().Length == words.Length - 1) : null;
			if (handlers != null)
			{
				Debug.Log("tap: " + id + " " + controlName);
				handlers.DynamicInvoke(handlers.Method.GetParameters().Select((p, i) => Value(words[i + 1], p.ParameterType)).ToArray());
				return;
			}
			Debug.Log("tap: " + id + " has no control " + controlName + "; controls: "
				+ string.Join(", ", view.GetComponentsInChildren<Selectable>().Where(s => s is Button || s is Toggle).Select(s => s.name)
					.Concat(view.GetComponentsInChildren<MonoBehaviour>().Where(b => !(b is View) && b.GetType().GetMethods().Any(m => m.Name.StartsWith("UI_", StringComparison.Ordinal) && m.GetParameters().Length == 0)).Select(b => b.name))
					.Concat(calls.Select(c => c.Key)).Distinct()));
		}

		/// <summary>
		/// Selects the input field (named by its field in the view), replaces its text with the typed
		/// characters (each passes the field's validation, as from the keyboard) and ends the edit.
		/// </summary>
		static void TypeText(string screenName, string inputName, string text)
		{
			View view = Screen("type", screenName);
			if (view == null)
				return;
			InputField input = Nth(view.GetComponentsInChildren<InputField>(), inputName);
			Slider slider = Nth(view.GetComponentsInChildren<Slider>(), inputName);
			if (input == null && slider != null)
			{
				Debug.Log("type: " + screenName + " " + inputName + " " + text);
				slider.value = float.Parse(text, CultureInfo.InvariantCulture);
				return;
			}
			if (input == null)
			{
				Debug.Log("type: " + screenName + " has no input " + inputName + "; inputs: " + string.Join(", ", view.GetComponentsInChildren<InputField>().Select(f => f.name)));
				return;
			}
			Debug.Log("type: " + screenName + " " + input.name);
			input.ActivateInputField();
			input.text = string.Empty;
			input.Append(text);
			input.DeactivateInputField();
		}

		/// <summary> The control of that name; "name#n" is the n-th of them (from 1), where a list's rows hold several. </summary>
		static T Nth<T>(IEnumerable<T> controls, string name) where T : Component
		{
			int hash = name.LastIndexOf('#');
			int n;
			if (hash < 0 || !int.TryParse(name.Substring(hash + 1), out n))
			{
				hash = name.Length;
				n = 1;
			}
			// "Item/Button" names the one under the object Item (a list whose items share their buttons' names).
			string wanted = name.Substring(0, hash);
			return controls.Where(c => Same(c.name, wanted) || c.transform.parent != null && Same(c.transform.parent.name + "/" + c.name, wanted)).Skip(n - 1).FirstOrDefault();
		}

		/// <summary>
		/// The open screen of that asset id or full id, or another active view of that name (the
		/// tutorial layer); null, with the open ones logged, when there is none.
		/// </summary>
		static View Screen(string line, string screenName)
		{
			List<AScreenView> open = OpenScreens().ToList();
			View view = (View)open.FirstOrDefault(v => Same(v.ScreenId.ToString(), screenName))
				?? open.LastOrDefault(v => Same(v.ScreenId.AssetId, screenName))
				?? UnityEngine.Object.FindObjectsOfType<View>().FirstOrDefault(v => v.gameObject.activeInHierarchy && !(v is AScreenView) && Same(v.name.Replace("(Clone)", ""), screenName));
			if (view == null)
				Debug.Log(line + ": no open screen " + screenName + "; open screens: " + string.Join(", ", open.Select(v => v.ScreenId.ToString())));
			return view;
		}

		/// <summary>
		/// The view's public methods without parameters (of the screen base classes only the UI_ ones
		/// that buttons call) and its own events without values.
		/// </summary>
		static IEnumerable<KeyValuePair<string, Delegate>> Calls(View view)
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
				Delegate handlers = Handlers(view, e);
				if (handlers != null && handlers.Method.GetParameters().Length == 0)
					yield return new KeyValuePair<string, Delegate>(e.Name, handlers);
			}
		}

		/// <summary> The handlers that the view's event holds now (its backing field), or null. </summary>
		static Delegate Handlers(View view, EventInfo e)
		{
			Delegate handlers = null;
			for (Type t = view.GetType(); t != null && handlers == null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(e.Name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				handlers = field != null ? field.GetValue(view) as Delegate : null;
			}
			return handlers;
		}

		/// <summary> A typed word as a control's value: a number, a word, a name of an enum's member. </summary>
		static object Value(string word, Type type)
		{
			return type.IsEnum ? Enum.Parse(type, word, true) : Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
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
					Debug.Log("usage: touch x y | doubletap x y | longtap x y [x2 y2] | drag x1 y1 x2 y2 | pinch x y delta (screen points)");
					return true;
				}
			}
			Vector2[] points = new Vector2[values.Length / 2];
			for (int i = 0; i < points.Length; i++)
				points[i] = new Vector2(values[2 * i], values[2 * i + 1]);
			raise(points);
			return true;
		}

		/// <summary> A tap: the finger is down for a frame at least (the resource fields count taps from it). </summary>
		static void TouchAt(Vector2 point)
		{
			Raise(EasyTouch.EvtType.On_TouchStart, point, point);
			Raise(EasyTouch.EvtType.On_TouchDown, point, point);
			Raise(EasyTouch.EvtType.On_TouchUp, point, point);
			Raise(EasyTouch.EvtType.On_SimpleTap, point, point);
		}

		/// <summary>
		/// The finger held down moves from one point to the other in a few steps, a frame each, and
		/// rests there a frame (so it is lifted without a flick).
		/// </summary>
		static void Move(Vector2 from, Vector2 to, int finger = 0)
		{
			for (int i = 0; i <= DragSteps + 1; i++)
			{
				Raise(EasyTouch.EvtType.On_TouchDown, from, Vector2.Lerp(from, to, Math.Min(1f, (float)i / DragSteps)), finger);
				EngineLoop.RunFrame();
			}
		}

		/// <summary> One event of the touch; what its handlers throw is logged and the touch goes on. </summary>
		static void Raise(EasyTouch.EvtType type, Vector2 start, Vector2 position, int finger = 0)
		{
			try
			{
				EasyTouch.Raise(type, new Gesture { fingerIndex = finger, touchCount = 1, startPosition = start, position = position });
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
	}
}
