using System;

using UnityEngine;

/// <summary>
/// A conditional cutscene is a group cutscene that stops if a condition is not met. Useful to only trigger second and further clicks.
/// </summary>
public class ConditionalGroupCutscene : BaseGroupCutscene
{
    // Invoked object (Adventure Objects are prefered!) is looked up at runtime.
    protected InvokeObjectType InvokeType;
    /// <summary>
    /// The condition that decides if the cutscene is aborted or not
    /// </summary>
    protected AbortConditionMode Mode;
    /// <summary>
    /// The name of the property on the target object to check for truthness (when checking for AdventureStates, set to null)
    /// </summary>
    protected string               PropertyName;
    /// <summary>
    /// The resolved target of the cutscene. Can be an AdventureObject or a Net Object
    /// </summary>
    protected object               Target;
    /// <summary>
    /// Id of the target Object. Used and resolved at runtime of the first cutscene.
    /// </summary>
    protected object               TargetId;
    /// <summary>
    /// The state the target object needs to be in, for the cutscene to be played.
    /// </summary>
    protected AdventureState       matchState;

    /// <summary>
    /// Creates a new conditional group cutscene, unsing the truthyness of a property
    /// </summary>
    /// <param name="id">Identifier</param>
    /// <param name="flags">Cutscene Flags</param>
    /// <param name="target">Target object id or net object</param>
    /// <param name="invokeType">Needs to be <c>AdventureObject</c> or <c>NetObject</c>, depending on which object <c>target</c> points to.</param>
    /// <param name="mode">Either <c>AbortIfTrue</c> or <c>AbortIfFalse</c></param>
    /// <param name="propertyName">The name of the value on the targetObject</param>
    /// <param name="cutscenes">The cutscenes its wrapping</param>
    /// <remarks>This parameter is better not used directly, but used via the AdventureCutscene or NetworkCutscene CutsceneBuilder.</remarks>
    public ConditionalGroupCutscene(int id, CutsceneFlags flags, object target, InvokeObjectType invokeType, AbortConditionMode mode, string propertyName, params Cutscene[] cutscenes)
        : base(id, flags, cutscenes)
    {
        // The id is kept unresolved here. Start turns it into Target on the first run, after the
        // scene has set up its objects.
        TargetId = target;
        InvokeType = invokeType;
        Mode = mode;
        PropertyName = propertyName;

        // Any is only a placeholder. With PropertyName set, CheckCondition takes the property
        // branch and never reads matchState.
        matchState = AdventureState.Any;
    }

    /// <summary>
    /// Creates a new conditional group cutscene, using the state of an adventure object
    /// </summary>
    /// <param name="id">Identifier</param>
    /// <param name="flags">Cutscene Flags</param>
    /// <param name="target">Id of an in the scenes registered adventure object</param>
    /// <param name="invokeType">Needs to be <c>AdventureObject</c></param>
    /// <param name="mode">Either <c>AbortIfTrue</c> or <c>AbortIfFalse</c></param>
    /// <param name="state">The state of the object that allows the scene to be played.</param>
    /// <param name="cutscenes">The cutscenes its wrapping</param>
    /// <remarks>This parameter is better not used directly, but used via the AdventureCutscene CutsceneBuilder.</remarks>
    public ConditionalGroupCutscene(int id, CutsceneFlags flags, object target, InvokeObjectType invokeType, AbortConditionMode mode, AdventureState state, params Cutscene[] cutscenes)
        : base(id, flags, cutscenes)
    {
        TargetId = target;
        InvokeType = invokeType;
        Mode = mode;
        // A null PropertyName is what makes CheckCondition compare states instead of reading a
        // property, so this constructor must keep it null.
        PropertyName = null;
        matchState = state;
    }

    /// <summary>
    /// Creates a new conditional group cutscene, unsing the truthyness of a property of an adventure object.
    /// </summary>
    /// <param name="id">Identifier</param>
    /// <param name="flags">Cutscene Flags</param>
    /// <param name="item">The adventure object</param>
    /// <param name="mode">Either <c>AbortIfTrue</c> or <c>AbortIfFalse</c></param>
    /// <param name="propertyName">The name of the value on the targetObject</param>
    /// <param name="cutscenes">The cutscenes its wrapping</param>
    public ConditionalGroupCutscene(int id, CutsceneFlags flags, AdventureItemType item, AbortConditionMode mode, string propertyName, params Cutscene[] cutscenes)
        : this(id, flags, (object)item, InvokeObjectType.AdventureObject, mode, propertyName, cutscenes)
    {
    }

    /// <summary>
    /// Creates a new conditional group cutscene, using the state of an adventure object
    /// </summary>
    /// <param name="id">Identifier</param>
    /// <param name="flags">Cutscene Flags</param>
    /// <param name="item">Id of an in the scenes registered adventure object</param>
    /// <param name="mode">Either <c>AbortIfTrue</c> or <c>AbortIfFalse</c></param>
    /// <param name="state">The state of the object that allows the scene to be played.</param>
    /// <param name="cutscenes">The cutscenes its wrapping</param>
    public ConditionalGroupCutscene(int id, CutsceneFlags flags, AdventureItemType item, AbortConditionMode mode, AdventureState state, params Cutscene[] cutscenes)
        : this(id, flags, (object)item, InvokeObjectType.AdventureObject, mode, state, cutscenes)
    {
    }

    /// <summary>
    /// Creates a new conditional group cutscene, using the truthyness of a property of an network object
    /// </summary>
    /// <param name="id">Identifier</param>
    /// <param name="flags">Cutscene Flags</param>
    /// <param name="mode">Either <c>AbortIfTrue</c> or <c>AbortIfFalse</c></param>
    /// <param name="netObject">The network object</param>
    /// <param name="propertyName">The name of the value on the targetObject</param>
    /// <param name="cutscenes">The cutscenes its wrapping</param>
    public ConditionalGroupCutscene(int id, CutsceneFlags flags, AbortConditionMode mode, object netObject, string propertyName, params Cutscene[] cutscenes)
        : this(id, flags, netObject, InvokeObjectType.NetObject, mode, propertyName, cutscenes)
    {
    }

    /// <summary>
    /// Checks if the cutscene is in the right state to be played.
    /// </summary>
    /// <returns>Truthyness value indicating if the cutscene should be played.</returns>
    private bool CheckCondition()
    {
        // The branch is chosen by PropertyName alone, not by InvokeType, so a net object can only
        // be checked through a property.
        if (PropertyName != null)
        {
            // Without a resolved target nothing is checked and the group plays. With a target, the
            // property's value must be a bool, because the unboxing cast throws on null or any
            // other type.
            if (Target != null)
            {
                // Abort if the value is falsy when mode is 'AbortIfFalse' or abort if the value is truthy when mode is 'AbortIfTrue'.
                bool value = (bool)Target.GetType().InvokeMember(PropertyName,
                                                     System.Reflection.BindingFlags.GetProperty |
                                                     System.Reflection.BindingFlags.Instance |
                                                     System.Reflection.BindingFlags.NonPublic |
                                                     System.Reflection.BindingFlags.Public,
                                                     null,
                                                     Target,
                                                     null);

                // Example: AbortOnFalse with false returns false, and AbortOnFalse with true
                // plays. AbortOnTrue reverses both outcomes.
                if ((Mode == AbortConditionMode.AbortOnFalse && value == false) ||
                    (Mode == AbortConditionMode.AbortOnTrue  && value == true))
                {
                    // Logging only depends on the debugger switch; the result returned is the same
                    // either way.
                    if (Debugger.CutsceneDebugger)
                        Debug.Log("[ConditionalAbortCutscene] Aborting " + Parent.CutsceneId);

                    return false;
                }
            }
        }
        else
        {
            //using state
            BaseAdventureItem item = Target as BaseAdventureItem;

            // Only a BaseAdventureItem can be checked by state. A net object or any other target
            // gives null here, and the group plays.
            if (item != null)
            {
                // Stop if the value is falsy when mode is 'AbortIfFalse' or stop if the value is truthy when mode is 'AbortIfTrue'.
                if (item.CurrentState == matchState && Mode == AbortConditionMode.AbortOnTrue ||
                    item.CurrentState != matchState && Mode == AbortConditionMode.AbortOnFalse)
                {
                    if (Debugger.CutsceneDebugger)
                        Debug.Log("[ConditionalAbortCutscene] Aborting " + Parent.CutsceneId);
                    // Example: with matchState Acquired and AbortOnFalse, an item in any other
                    // state aborts and an Acquired item plays. With AbortOnTrue, an Acquired item
                    // aborts instead.
                    return false;
                }
            }
        }

        // Every case not caught above, including a missing target, lets the group play.
        return true;
    }

    /// <summary>
    /// Starts the subcutscenes. The target of the cutscene is looked up at the first run.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The target is only looked up at the first run, to allow the scene to setup the adventure object two times:
    /// </para>
    /// <code>
    /// // first time the player needs to click on the toothbrush to acquire it, then the cutscene is run
    /// // the player now uses the toothbrush and the brushing gets played.
    ///
    /// AdventureCutsceneBuilder.Condition("toothbrush", "Toothbrush", AdventureState.Acquired, AddCutscene(someCutscene, someOtherCutscene));
    /// AddCutscene("Toothbrush", AdventureState.Acquired, AddCutscene(brushingTeethCutscene));
    /// </code>
    /// </remarks>
    public override void Start()
    {
        // Target is resolved once and kept, so later runs reuse the same object instead of looking
        // it up again.
        if (Target == null)
        {
            //set target. we cant look up the target on construction, because normally, the scene setup the
            //objects with changes to the item usage. These need to be done, before we can search for the target.
            switch (InvokeType)
            {
                // Any other InvokeType leaves Target null, which CheckCondition treats as play.
                case InvokeObjectType.AdventureObject:
                    // The boxed id is unboxed to int and used to look up AdventureObjects. A value
                    // that does not unbox to int throws here.
                    Target = AdventureManager.Instance.AdventureObjects[(int) TargetId];
                    break;

                case InvokeObjectType.NetObject:
                    // A net object is passed in directly and serves as the target itself.
                    Target = TargetId;
                    break;
            }
        }

        // A failed condition leaves IsPlaying false and skips base.Start, so no child cutscene is
        // started.
        IsPlaying = CheckCondition();

        if (IsPlaying)
            base.Start();
    }
}
