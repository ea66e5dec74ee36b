// Replacement for the Opencoding debug console's command system: [CommandHandler] methods are
// registered by type (static methods) or by object (instance methods), and a typed line runs the
// method whose name matches its first word, with the other words converted to its parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using Opencoding.Console;

namespace Opencoding.CommandHandlerSystem
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public class CommandHandlerAttribute : Attribute
	{
		public string Description { get; set; }
	}

	public static class CommandHandlers
	{
		private const BindingFlags AnyVisibility = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private static readonly Dictionary<string, KeyValuePair<MethodInfo, object>> handlers =
			new Dictionary<string, KeyValuePair<MethodInfo, object>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Registers the [CommandHandler] static methods of the type.</summary>
		public static void RegisterCommandHandlers(Type type)
		{
			Register(type, BindingFlags.Static, null);
		}

		/// <summary>Registers the [CommandHandler] instance methods of the object.</summary>
		public static void RegisterCommandHandlers(object target)
		{
			Register(target.GetType(), BindingFlags.Instance, target);
		}

		private static void Register(Type type, BindingFlags kind, object target)
		{
			lock (handlers)
			{
				foreach (MethodInfo method in type.GetMethods(AnyVisibility | kind))
				{
					if (method.IsDefined(typeof(CommandHandlerAttribute), false))
						handlers[method.Name] = new KeyValuePair<MethodInfo, object>(method, target);
				}
			}
		}

		/// <summary>
		/// Runs a typed line: the first word names the command (any case), the other words are its
		/// arguments; "double quotes" keep spaces in one argument, a last string parameter takes the
		/// rest of the line and a last params string[] the remaining words. Missing arguments take
		/// the parameter's default value. Returns false, with a message on the console, when no
		/// command matches, the arguments do not fit or the command throws.
		/// </summary>
		public static bool HandleCommand(string line)
		{
			List<string> words = Split(line ?? string.Empty, out List<int> starts);
			if (words.Count == 0)
				return false;
			KeyValuePair<MethodInfo, object> handler;
			lock (handlers)
			{
				if (!handlers.TryGetValue(words[0], out handler))
				{
					DebugConsole.Log("Unknown command: " + words[0]);
					return false;
				}
			}
			MethodInfo method = handler.Key;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = new object[parameters.Length];
			int given = words.Count - 1;
			bool restOfLine = parameters.Length > 0 && parameters[parameters.Length - 1].ParameterType == typeof(string);
			bool paramsArray = parameters.Length > 0 && parameters[parameters.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
			if (given > parameters.Length && !restOfLine && !paramsArray)
				return Usage(method, "too many arguments");
			for (int i = 0; i < parameters.Length; i++)
			{
				ParameterInfo parameter = parameters[i];
				if (paramsArray && i == parameters.Length - 1)
				{
					// A params array takes the remaining words, none when none are left.
					args[i] = words.GetRange(Math.Min(i + 1, words.Count), Math.Max(0, given - i)).ToArray();
					continue;
				}
				if (i >= given)
				{
					if (!parameter.HasDefaultValue)
						return Usage(method, "missing " + parameter.Name);
					args[i] = parameter.DefaultValue;
					continue;
				}
				string word = words[i + 1];
				if (i == parameters.Length - 1 && restOfLine && given > parameters.Length)
					word = line.Substring(starts[i + 1]).Trim();
				if (!TryConvert(word, parameter.ParameterType, out args[i]))
					return Usage(method, "cannot read '" + word + "' as " + parameter.ParameterType.Name + " for " + parameter.Name);
			}
			try
			{
				method.Invoke(handler.Value, args);
				return true;
			}
			catch (TargetInvocationException e)
			{
				DebugConsole.Log(method.Name + " failed: " + e.InnerException);
				return false;
			}
		}

		private static bool Usage(MethodInfo method, string problem)
		{
			StringBuilder sb = new StringBuilder(method.Name);
			foreach (ParameterInfo parameter in method.GetParameters())
				sb.Append(' ').Append(parameter.HasDefaultValue ? "[" + parameter.Name + "]" : parameter.Name);
			DebugConsole.Log(problem + ". Usage: " + sb);
			return false;
		}

		private static bool TryConvert(string word, Type type, out object value)
		{
			value = null;
			if (type == typeof(string))
			{
				value = word;
				return true;
			}
			if (type == typeof(bool))
			{
				if (word == "1" || word == "0")
				{
					value = word == "1";
					return true;
				}
				bool b;
				bool ok = bool.TryParse(word, out b);
				value = b;
				return ok;
			}
			if (type.IsEnum)
			{
				object e;
				bool ok = Enum.TryParse(type, word, true, out e) && (Enum.IsDefined(type, e) || !char.IsLetter(word[0]));
				value = e;
				return ok;
			}
			try
			{
				value = Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
				return true;
			}
			catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
			{
				return false;
			}
		}

		private static List<string> Split(string line, out List<int> starts)
		{
			List<string> words = new List<string>();
			starts = new List<int>();
			int i = 0;
			while (i < line.Length)
			{
				if (char.IsWhiteSpace(line[i]))
				{
					i++;
					continue;
				}
				starts.Add(i);
				if (line[i] == '"')
				{
					int end = line.IndexOf('"', i + 1);
					if (end < 0)
						end = line.Length;
					words.Add(line.Substring(i + 1, end - i - 1));
					i = end + 1;
					continue;
				}
				int start = i;
				while (i < line.Length && !char.IsWhiteSpace(line[i]))
					i++;
				words.Add(line.Substring(start, i - start));
			}
			return words;
		}
	}
}
