// Stand-in for the Unity engine's small enums (the engine is not here): the names the game uses, with a few neighbours.
namespace UnityEngine
{
	public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }

	public enum PlayMode { StopSameLayer, StopAll }

	public enum QueueMode { CompleteOthers, PlayNow }

	public enum AnimationBlendMode { Blend, Additive }

	public enum AnimationPlayMode { Stop, Queue, Mix }

	public enum LightType { Spot, Directional, Point }

	public enum ConfigurableJointMotion { Locked, Limited, Free }

	public enum EventType { layout, repaint }

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public enum CameraClearFlags { Skybox, SolidColor, Depth, Nothing }

	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public enum SystemLanguage { English, Polish, Unknown }
}
