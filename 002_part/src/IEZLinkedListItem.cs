/*
 * Generic prev and next links that let an item sit in a doubly linked list.
 */
using UnityEngine;


public interface IEZLinkedListItem<T>
{
	T prev
	{
		get;
		set;
	}
	
	T next
	{
		get;
		set;
	}
}
