// Stand-in for PlayMaker (HutongGames.PlayMaker): the FSM's variables. A variable is an object
// that actions share by reference; one set to "none" (IsNone) stands for a field left empty. A
// plain value converts to an unnamed variable holding it.
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public abstract class NamedVariable
    {
        protected NamedVariable()
        {
        }

        protected NamedVariable(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public bool IsNone { get; set; }
    }

    public class FsmString : NamedVariable
    {
        public FsmString() { }
        public FsmString(string name) : base(name) { }
        public string Value { get; set; }
        public static implicit operator FsmString(string value) { return new FsmString { Value = value }; }
    }

    public class FsmBool : NamedVariable
    {
        public FsmBool() { }
        public FsmBool(string name) : base(name) { }
        public bool Value { get; set; }
        public static implicit operator FsmBool(bool value) { return new FsmBool { Value = value }; }
    }

    public class FsmInt : NamedVariable
    {
        public FsmInt() { }
        public FsmInt(string name) : base(name) { }
        public int Value { get; set; }
        public static implicit operator FsmInt(int value) { return new FsmInt { Value = value }; }
    }

    public class FsmFloat : NamedVariable
    {
        public FsmFloat() { }
        public FsmFloat(string name) : base(name) { }
        public float Value { get; set; }
        public static implicit operator FsmFloat(float value) { return new FsmFloat { Value = value }; }
    }

    public class FsmVector2 : NamedVariable
    {
        public FsmVector2() { }
        public FsmVector2(string name) : base(name) { }
        public Vector2 Value { get; set; }
        public static implicit operator FsmVector2(Vector2 value) { return new FsmVector2 { Value = value }; }
    }

    public class FsmVector3 : NamedVariable
    {
        public FsmVector3() { }
        public FsmVector3(string name) : base(name) { }
        public Vector3 Value { get; set; }
        public static implicit operator FsmVector3(Vector3 value) { return new FsmVector3 { Value = value }; }
    }

    /// <summary>The named variables of one FSM.</summary>
    public class FsmVariables
    {
        private readonly Dictionary<string, NamedVariable> variables = new Dictionary<string, NamedVariable>();

        public void Add(NamedVariable variable)
        {
            variables[variable.Name] = variable;
        }

        /// <summary>The variable of that name and type, or null.</summary>
        public T Find<T>(string name) where T : NamedVariable
        {
            NamedVariable variable;
            variables.TryGetValue(name, out variable);
            return variable as T;
        }
    }
}
