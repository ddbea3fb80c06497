/*
 * Bundles an adventure verb with an optional source collider and an optional item to combine it
 * with, as arguments for a verb event.
 */
using UnityEngine;

public class VerbEventArgs {
    public AdventureVerb    Verb;
    public ObserverCollider Source;
    public AdventureItem    UseWith;
    /// <summary>
    /// Shorter overloads chain to the full constructor, leaving omitted fields null.
    /// </summary>
    public VerbEventArgs(AdventureVerb verb)                                        : this (verb, null,   null) { }
    public VerbEventArgs(AdventureVerb verb, ObserverCollider source)               : this (verb, source, null) { }
    public VerbEventArgs(AdventureVerb verb, ObserverCollider source, AdventureItem useWith) {
        Verb    = verb;
        Source  = source;
        UseWith = useWith;
    }
}
