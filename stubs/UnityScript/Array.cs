// Stand-in for UnityScript's UnityScript.Lang.Array (no registry serves it): a list of boxed
// values, only the members the game calls.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items = new List<object>();

        public int length => items.Count;

        public object this[int index] => items[index];

        public void RemoveAt(int index) { items.RemoveAt(index); }

        public static implicit operator Array(float[] values)
        {
            Array array = new Array();
            foreach (float value in values) array.items.Add(value);
            return array;
        }
    }
}
