// Stand-in for the scripting runtime libraries that the scripts import (Boo.Lang, UnityScript.Lang),
// which no registry serves: only the members the scripts call.
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> itens;

        public Array(params object[] items) { itens = new List<object>(items); }

        // Setting past the end grows the array.
        public object this[int index]
        {
            get => itens[index];
            set
            {
                while (itens.Count <= index) itens.Add(null);
                itens[index] = value;
            }
        }

        public void Sort() => itens.Sort();
    }
}
