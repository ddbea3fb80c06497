/// <summary>
/// Defines the shared vocabulary of the cutscene code: a result status for starting a cutscene, a
/// bit set of cutscene options, the list of command kinds, and a handler signature that takes a
/// root cutscene and a cutscene. Nothing here holds logic; the values gain meaning only where other
/// code compares or combines them.
/// </summary>
public enum CutsceneStatus
{
	Started,
	CantBreak,
	AlreadyPlaying,
	BadSurface,
	NotFound
}

/// <summary>
/// Every member is a distinct power of two, so options can be OR-combined and tested separately:
/// Default (0) means no option is set, and Blocker | CanStop is 3.
/// </summary>
[System.Flags]
public enum CutsceneFlags
{
	Default = 0,
	Blocker = 1,
	CanStop = 2,
	AllowFastForward = 4,
	RandomSubCutscenes = 8,
	CheckWalkingSurface = 0x10,
	IgnoreMouseButton = 0x20,
	IsGroupCutscene = 0x40,
	DontRepeat = 0x80,
	ForceNoBlendout = 0x100,
	FastForwardMarker = 0x200,
	RootCutscene = 0x400,
	AmbientCutscene = 0x800,
	ShouldWaitForFinsh = 0x1000,
	IgnoreCursorLock = 0x2000,
	DisableQuickSave = 0x4000
}

public enum CutsceneCommandType
{
	SetGlobalPath,
	SetWalking,
	SetBreak,
	SetForward,
	Abort,
	StopMainSubsutscene,
	EnableFastForward,
	InvokeFastForward,
	QueueCutscene,
	StartSubCutscene,
	StopSubCutscene,
	AddToInventory,
	RemoveFromInventory,
	UseItem,
	UseItemWith,
	TriggerEvent,
	TriggerItem,
	SetVariable,
	QuickSave,
	QuickLoad,
	MemorySave,
	MemoryLoad,
	EnableMonobeh,
	SetCamera,
	SetCameraFollow,
	SetCursorType,
	SetCursorLock,
	AddItemUI,
	UpdateItemUI,
	EnableUI,
	CancelDragUI,
	RemoveItemUI,
	EnableMapUI,
	EnableLocation,
	EnableOptionsUI,
	EnableTasksUI,
	BounceMapUI,
	BounceTaskUI,
	BounceTaskUIFirst,
	BounceHintUI,
	SetColliderIsTrigger,
	SetActivateRecursively,
	SetActivateRecursivelyId,
	SetActivateRecursivelyCollidersId,
	SetSharedMaterial,
	SetMaterialColor,
	FadeIn,
	FadeOut,
	Flash,
	PlayAnimation,
	PlayAnimationId,
	PlayAnimationReverseId,
	BlendAnimation,
	SetAnimationWrap,
	EnableRenderer,
	EnableRendererId,
	EnableRendererCollidersId,
	EnableKinematic,
	SetFrame,
	AddFrame,
	PlayAnimation2D,
	StopAnimation2D,
	PlaySound,
	StopSound,
	SetLayer,
	SetLayerId,
	SetLayerCollidersId,
	SetProgress,
	SetPosition,
	SetLocalPosition,
	SetRotation,
	SetLocalRotation,
	SetLocation,
	StopAnimation,
	SetCameraNow,
	ShowMap,
	HideMap,
	ShowGUI,
	HideGUI,
	HideGUInoBlink,
	RevertInventoryItemUse,
	CommitAdventoryItemUse,
	ShowNotesGUI,
	HideNotesGUI,
	ShowNotes,
	HideNotes,
	EnableHint,
	EnableNPCHint,
	EnableNPCIdle,
	SetKretesCollider,
	SetPerspectiveCorrection,
	SetColliderTrigger,
	IgnoreCollision,
	IgnoreWalkSurfaceCollision,
	EnableFadeFollow,
	TeleportNPC,
	EnablePerspectiveCorrection,
	EnableSearcher,
	SetNodeWalker,
	ConnectNPC,
	EnableFootstepsGfx,
	SetHeadController,
	EnableAdvnetureItem,
	SetActiveAdventureItem,
	SetRendererAdventureItem,
	SetLayerAdvnetureItem,
	MuteSantiago,
	UnlockItems,
	/// <summary>
	/// No member has an explicit value, so LastCommand equals the number of command members before
	/// it.
	/// </summary>
	LastCommand
}

/// <summary>
/// Handlers receive the root cutscene and the cutscene the event concerns, and return nothing.
/// </summary>
public delegate void CutsceneEventHandler(RootCutscene rootId, Cutscene id);
