// Stand-in for the scripting runtime library that the scripts import (UnityScript.Lang),
// which no registry serves: only the members the scripts call.
using System.Collections.Generic;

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
