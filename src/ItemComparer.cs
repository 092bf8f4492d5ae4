using System;
using System.Collections.Generic;

using Jalrivik.Belberen.Item;

/// <summary>
/// Orders items by ascending Id, using the Id type's own CompareTo.
/// </summary>
public class ItemComparer : IComparer<Item>
{
    // Compare by Id
    public int Compare(Item anItem, Item anotherItem)
    {
        return anItem.Id.CompareTo(anotherItem.Id);
    }
}
