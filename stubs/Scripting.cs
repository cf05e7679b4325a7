// Small working replacements for the Boo and UnityScript runtime helpers that compiled scripts call
// (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.UnityBuiltins and UnityRuntimeServices).
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Gives value as toType: null stays null, an instance is kept, else it is converted.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, toType);
        }
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        /// <summary>The whole part of value, as UnityScript's parseInt gives it.</summary>
        public static int parseInt(float value) => (int)value;
    }

    public static class UnityRuntimeServices
    {
        /// <summary>Walks a list by index, so that items may be written back and the list changed meanwhile.</summary>
        class ListEnumerator : IEnumerator
        {
            public readonly IList list;
            public int index = -1;
            public ListEnumerator(IList list) { this.list = list; }
            public object Current => list[index];
            public bool MoveNext() => ++index < list.Count;
            public void Reset() => index = -1;
        }

        public static IEnumerator GetEnumerator(object enumerable) =>
            enumerable is IList list ? new ListEnumerator(list) : ((IEnumerable)enumerable).GetEnumerator();

        /// <summary>Writes the loop variable back into the list it came from.</summary>
        public static void Update(IEnumerator enumerator, object newValue)
        {
            if (enumerator is ListEnumerator walk && walk.index < walk.list.Count) walk.list[walk.index] = newValue;
        }
    }
}
