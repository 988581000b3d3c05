// Stand-in for the Unity engine (headless): namespaces the scripts import and types only the generated AOT stubs name.
namespace UnityEngine
{
    /// <summary>
    /// These types have empty bodies here, unlike Unity, where each carries its engine properties
    /// and methods, so scripts can name, hold and cast them but read no state from them.
    /// </summary>
    public class GraphicsBuffer { }
    public class Light : Behaviour { }
    public class Texture2D : Texture { }
    public class Cubemap : Texture { }
    public class CubemapArray : Texture { }
    public class SparseTexture : Texture { }
    public class RenderTexture : Texture { }
    public class CustomRenderTexture : RenderTexture { }
    public class Flare : Object { }
    public class LensFlare : Behaviour { }
    public class Skybox : Behaviour { }
    public class LODGroup : Component { }
    public class MeshFilter : Component { }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class LightProbeGroup : Behaviour { }
    public class LightProbeProxyVolume : Behaviour { }
    public class OcclusionArea : Component { }
    public class Texture3D : Texture { }
    public class Texture2DArray : Texture { }
    public class Joint2D : Behaviour { }
    public class AnchoredJoint2D : Joint2D { }
    public class WheelJoint2D : AnchoredJoint2D { }
    public class SliderJoint2D : AnchoredJoint2D { }
    public class FixedJoint2D : AnchoredJoint2D { }
    public class TargetJoint2D : Joint2D { }
    public class RelativeJoint2D : Joint2D { }
    public class Effector2D : Behaviour { }
    public class AreaEffector2D : Effector2D { }
    public class BuoyancyEffector2D : Effector2D { }
    public class PlatformEffector2D : Effector2D { }
    public class PointEffector2D : Effector2D { }
    public class SurfaceEffector2D : Effector2D { }
    public class PhysicsUpdateBehaviour2D : Behaviour { }
    public class ConstantForce2D : PhysicsUpdateBehaviour2D { }
    public class PhysicsMaterial2D : Object { }
    public class SpriteMask : Renderer { }
    public class Tree : Component { }
    public class Terrain : Behaviour { }
    public class TerrainData : Object { }
    public class TerrainLayer : Object { }
    public class TerrainCollider : Collider { }
    public struct RaycastHit2D { public Collider2D collider; public static implicit operator bool(RaycastHit2D hit) => hit.collider != null; }
    public class Collider2D : Behaviour { }
}
namespace UnityEngine.AI { public class NavMeshAgent : Behaviour { } }
namespace UnityEngine.Animations { public class ParentConstraint : Behaviour { } }
namespace UnityEngine.Audio { public class AudioMixer : Object { } }
namespace UnityEngine.PlayerLoop { public struct Initialization { } }
namespace UnityEngine.Rendering { public enum ShadowCastingMode { Off, On } }
namespace UnityEngine.Serialization { public class FormerlySerializedAsAttribute : System.Attribute { public FormerlySerializedAsAttribute(string oldName) { } } }
namespace UnityEngine.Tilemaps { public class Tilemap : Component { } }
namespace UnityEngine.U2D { public class SpriteAtlas : Object { } }
namespace UnityEngine.UIElements { public class VisualElement { } }
namespace UnityEngine.Video { public class VideoPlayer : Behaviour { } }
namespace Unity.Collections { public enum Allocator { None, Temp, Persistent } }
namespace Unity.VisualScripting.FullSerializer { public class fsSerializer { } }
namespace Unity.VisualScripting.Dependencies.NCalc { public enum EvaluateOptions { None } }
namespace Spine.Unity.Examples { public class SkeletonGhost : UnityEngine.MonoBehaviour { } }
