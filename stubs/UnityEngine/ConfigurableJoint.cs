// Stand-in for the Unity engine's ConfigurableJoint (the engine is not here): keeps which motions are locked; nothing is simulated.
namespace UnityEngine
{
	public class ConfigurableJoint : Component
	{
		public ConfigurableJointMotion zMotion = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion angularXMotion = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion angularYMotion = ConfigurableJointMotion.Free;
	}
}
