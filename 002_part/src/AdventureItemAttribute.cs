/*
 * Marks a class with the adventure item type it implements and a starting state, which defaults to
 * ItemNotSpawnedYet. Both constructors leave Type null.
 */
using System;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = false), System.Serializable]
public class AdventureItemAttribute : Attribute
{
    public AdventureItemType ItemType;
    public AdventureState StartState;
    public Type Type;

    public AdventureItemAttribute(AdventureItemType itemType)
        : this(itemType, AdventureState.ItemNotSpawnedYet)
    {
    }

    public AdventureItemAttribute(AdventureItemType itemType, AdventureState state)
    {
        this.StartState = state;
        this.ItemType = itemType;
        this.Type = null;
    }
}
