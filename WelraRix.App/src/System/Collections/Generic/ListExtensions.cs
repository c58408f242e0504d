/*
 * List<T> helpers that insert an item at the front or end and return that same item.
 */
using System.Collections.Generic;

namespace System.Collections.Generic
{
	public static class ListExtensions
	{
    public static T AddToFront<T>(this List<T> list, T item)
    {
      list.Insert(0, item);
      return item;
    }

    public static T Add2<T>(this List<T> list , T item)
    {
      list.Add(item);
      return item;
    }
    
  }
}
