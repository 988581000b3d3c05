/*
 * Keeps Unity's object-validity and equality operators reachable for ahead-of-time compilation
 * under il2cpp, for light, mesh-rendering, light-probe, LOD and texture types. Each preserved
 * static method declares typed null locals and applies one operator directly, so the call binds to
 * UnityEngine.Object's bool conversion, == or !=. It then builds a StaticFunctionInvoker closed
 * over UnityEngine.Object and bool, and calls Invoke both with and without the operands. The
 * methods share no state and need no call order. Their results are never read, which is why
 * warning 0219 for assigned-but-unused locals is disabled around them.
 */
using System;
using System.Collections.Concurrent;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.Scripting;
using UnityEngine.UI;

namespace Unity.VisualScripting.Generated.Aot {
    /// <summary>
    /// This class exists as a stub to generate serialization code ahead of build time to
    /// support AOT compilation for il2cpp.
    /// No types need to be part of this class, as we instead only need to generate the code for the types.
    /// However, it is great for tracking which property/constructor/field are actually included in the AOT generation.
    /// </summary>
    public partial class AotStubs {
#pragma warning disable 0219
        #region UnityEngine.OcclusionArea
        /// <summary>
        /// Preserve tells Unity's managed code stripping to keep this method, and with it the
        /// operator and invoker references in its body, in an il2cpp build. If the attribute were
        /// removed and nothing else referenced the method, stripping could drop it together with
        /// those references.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_OcclusionArea_op_Implicit() {
            // A typed null local gives the cast a statically typed OcclusionArea operand without
            // creating any Unity object, and the cast still binds at compile time.
            UnityEngine.OcclusionArea arg0 = null;
            // The explicit bool cast resolves to the implicit bool operator that OcclusionArea
            // inherits from UnityEngine.Object. For this null operand it evaluates to false, and
            // the result is never read.
            var aotOpImplicitOutput = (bool) arg0;

            // The generic arguments are UnityEngine.Object and bool, which are the operator's
            // declared parameter and return types, not OcclusionArea. Every conversion stub in
            // this class names this same closed generic type.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            // Both Invoke calls pass null first. This one also passes the operand and the next
            // passes nothing more, so both argument shapes appear in the compiled method.
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Equality stub. Under Unity's operator, null == null evaluates to true, because two null
        /// references compare equal.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_OcclusionArea_op_Equality() {
            UnityEngine.OcclusionArea arg0 = null;
            UnityEngine.OcclusionArea arg1 = null;
            // Both operands are typed OcclusionArea, yet the comparison binds to
            // UnityEngine.Object's op_Equality, because the derived type declares no == of its
            // own. The local keeps the name aotOpImplicitOutput even though this is an equality.
            var aotOpImplicitOutput = arg0 == arg1;

            // Two UnityEngine.Object parameters and a bool result mirror op_Equality's signature.
            // The inequality stub below closes exactly the same generic type.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Inequality stub. For the two null operands, != yields false, the inverse of the equality
        /// result above.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_OcclusionArea_op_Inequality() {
            UnityEngine.OcclusionArea arg0 = null;
            UnityEngine.OcclusionArea arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.Flare
        /// <summary>
        /// Follows the same pattern as the OcclusionArea conversion stub, applied to Flare. Only
        /// the local variable types change, and the invoker stays closed over UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Flare_op_Implicit() {
            UnityEngine.Flare arg0 = null;
            // With arg0 null the cast gives false. Under Unity's operator, a reference to a
            // destroyed Flare would also give false, which a plain null check would not capture.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            // Passing a Flare where the invoker's type argument is UnityEngine.Object relies on
            // Flare deriving from UnityEngine.Object.
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Flare equality stub. Its operands are both null, so the comparison is true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Flare_op_Equality() {
            UnityEngine.Flare arg0 = null;
            UnityEngine.Flare arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Flare inequality stub. Its null operands make != false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Flare_op_Inequality() {
            UnityEngine.Flare arg0 = null;
            UnityEngine.Flare arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.LensFlare
        /// <summary>
        /// LensFlare conversion stub. It repeats the shape used above, so a change to the invoker's
        /// constructor or Invoke signatures has to be applied to every region alike.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LensFlare_op_Implicit() {
            UnityEngine.LensFlare arg0 = null;
            // The conversion binds to UnityEngine.Object's operator through LensFlare's base types
            // and evaluates to false for null.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// LensFlare equality stub, which binds to the same op_Equality as every other region.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LensFlare_op_Equality() {
            UnityEngine.LensFlare arg0 = null;
            UnityEngine.LensFlare arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// LensFlare inequality stub, which closes the two-object invoker over UnityEngine.Object
        /// again instead of over LensFlare.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LensFlare_op_Inequality() {
            UnityEngine.LensFlare arg0 = null;
            UnityEngine.LensFlare arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.Light
        /// <summary>
        /// Light conversion stub. A typed null stands in for a real Light component, so running the
        /// method creates no scene object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Light_op_Implicit() {
            UnityEngine.Light arg0 = null;
            // Casting to bool on null yields false. A destroyed Light would also yield false,
            // because Unity's conversion checks the native object as well as the reference.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Light equality stub. With arg0 and arg1 both null, == gives true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Light_op_Equality() {
            UnityEngine.Light arg0 = null;
            UnityEngine.Light arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Light inequality stub, where != on two nulls gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Light_op_Inequality() {
            UnityEngine.Light arg0 = null;
            UnityEngine.Light arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.Skybox
        /// <summary>
        /// Skybox conversion stub, built the same way with a single null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Skybox_op_Implicit() {
            UnityEngine.Skybox arg0 = null;
            // Evaluates to false for the null Skybox, and the value is discarded.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Skybox equality stub, which binds to the inherited UnityEngine.Object operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Skybox_op_Equality() {
            UnityEngine.Skybox arg0 = null;
            UnityEngine.Skybox arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Skybox inequality stub. Two null operands make the result false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Skybox_op_Inequality() {
            UnityEngine.Skybox arg0 = null;
            UnityEngine.Skybox arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.MeshFilter
        /// <summary>
        /// MeshFilter conversion stub. Like every conversion stub here, it creates a
        /// single-argument invoker and calls Invoke once with the operand and once without it.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshFilter_op_Implicit() {
            UnityEngine.MeshFilter arg0 = null;
            // The null MeshFilter converts to false through UnityEngine.Object's operator.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// MeshFilter equality stub. null == null is true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshFilter_op_Equality() {
            UnityEngine.MeshFilter arg0 = null;
            UnityEngine.MeshFilter arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// MeshFilter inequality stub. null != null is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshFilter_op_Inequality() {
            UnityEngine.MeshFilter arg0 = null;
            UnityEngine.MeshFilter arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.LightProbeProxyVolume
        /// <summary>
        /// LightProbeProxyVolume conversion stub, which keeps the same operator reachable for this
        /// component type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeProxyVolume_op_Implicit() {
            UnityEngine.LightProbeProxyVolume arg0 = null;
            // Binds to the inherited bool conversion. For the null local it evaluates to false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// LightProbeProxyVolume equality stub, which uses two typed null operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeProxyVolume_op_Equality() {
            UnityEngine.LightProbeProxyVolume arg0 = null;
            UnityEngine.LightProbeProxyVolume arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// LightProbeProxyVolume inequality stub, which closes the same two-object invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeProxyVolume_op_Inequality() {
            UnityEngine.LightProbeProxyVolume arg0 = null;
            UnityEngine.LightProbeProxyVolume arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.SkinnedMeshRenderer
        /// <summary>
        /// SkinnedMeshRenderer conversion stub. The operand's static type differs from the
        /// MeshRenderer stub, but both bind to the same UnityEngine.Object operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SkinnedMeshRenderer_op_Implicit() {
            UnityEngine.SkinnedMeshRenderer arg0 = null;
            // False for the null operand. The result is kept in an unread local, which needs the
            // disabled warning.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// SkinnedMeshRenderer equality stub, where two nulls compare equal.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SkinnedMeshRenderer_op_Equality() {
            UnityEngine.SkinnedMeshRenderer arg0 = null;
            UnityEngine.SkinnedMeshRenderer arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// SkinnedMeshRenderer inequality stub, where two nulls make != false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SkinnedMeshRenderer_op_Inequality() {
            UnityEngine.SkinnedMeshRenderer arg0 = null;
            UnityEngine.SkinnedMeshRenderer arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.MeshRenderer
        /// <summary>
        /// MeshRenderer conversion stub, which follows the same preserved shape.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshRenderer_op_Implicit() {
            UnityEngine.MeshRenderer arg0 = null;
            // The null MeshRenderer converts to false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// MeshRenderer equality stub, which binds to op_Equality on UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshRenderer_op_Equality() {
            UnityEngine.MeshRenderer arg0 = null;
            UnityEngine.MeshRenderer arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// MeshRenderer inequality stub, which binds to op_Inequality on UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshRenderer_op_Inequality() {
            UnityEngine.MeshRenderer arg0 = null;
            UnityEngine.MeshRenderer arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.LightProbeGroup
        /// <summary>
        /// LightProbeGroup conversion stub, with a single typed null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeGroup_op_Implicit() {
            UnityEngine.LightProbeGroup arg0 = null;
            // Evaluates to false for null through the inherited conversion.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// LightProbeGroup equality stub. Its result for the two null operands is true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeGroup_op_Equality() {
            UnityEngine.LightProbeGroup arg0 = null;
            UnityEngine.LightProbeGroup arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// LightProbeGroup inequality stub. Its result for the two null operands is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeGroup_op_Inequality() {
            UnityEngine.LightProbeGroup arg0 = null;
            UnityEngine.LightProbeGroup arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.LODGroup
        /// <summary>
        /// LODGroup conversion stub, which repeats the pattern for the LODGroup component.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LODGroup_op_Implicit() {
            UnityEngine.LODGroup arg0 = null;
            // The null LODGroup converts to false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// LODGroup equality stub, where the comparison of two nulls gives true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LODGroup_op_Equality() {
            UnityEngine.LODGroup arg0 = null;
            UnityEngine.LODGroup arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// LODGroup inequality stub, where the comparison of two nulls gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LODGroup_op_Inequality() {
            UnityEngine.LODGroup arg0 = null;
            UnityEngine.LODGroup arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.Texture
        /// <summary>
        /// Texture conversion stub. Texture is the shared base of the texture types in the
        /// following regions, but each of those regions still declares its own typed locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture_op_Implicit() {
            UnityEngine.Texture arg0 = null;
            // The bool conversion on a null Texture gives false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Texture equality stub. Operands typed Texture still bind to UnityEngine.Object's
        /// op_Equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture_op_Equality() {
            UnityEngine.Texture arg0 = null;
            UnityEngine.Texture arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Texture inequality stub, where two nulls make != false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture_op_Inequality() {
            UnityEngine.Texture arg0 = null;
            UnityEngine.Texture arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.Texture2D
        /// <summary>
        /// Texture2D conversion stub. Its operand derives from Texture, and the invoker is still
        /// closed over UnityEngine.Object rather than over either texture type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2D_op_Implicit() {
            UnityEngine.Texture2D arg0 = null;
            // A null Texture2D converts to false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Texture2D equality stub, true for two nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2D_op_Equality() {
            UnityEngine.Texture2D arg0 = null;
            UnityEngine.Texture2D arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Texture2D inequality stub, false for two nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2D_op_Inequality() {
            UnityEngine.Texture2D arg0 = null;
            UnityEngine.Texture2D arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.Cubemap
        /// <summary>
        /// Cubemap conversion stub, with the same shape and a single null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Cubemap_op_Implicit() {
            UnityEngine.Cubemap arg0 = null;
            // Converts the null Cubemap to false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Cubemap equality stub, which binds to the inherited op_Equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Cubemap_op_Equality() {
            UnityEngine.Cubemap arg0 = null;
            UnityEngine.Cubemap arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Cubemap inequality stub, which binds to the inherited op_Inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Cubemap_op_Inequality() {
            UnityEngine.Cubemap arg0 = null;
            UnityEngine.Cubemap arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.Texture3D
        /// <summary>
        /// Texture3D conversion stub, which keeps the conversion operator reachable for volume
        /// textures declared as Texture3D.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture3D_op_Implicit() {
            UnityEngine.Texture3D arg0 = null;
            // False for the null Texture3D operand.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Texture3D equality stub, true when both operands are null.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture3D_op_Equality() {
            UnityEngine.Texture3D arg0 = null;
            UnityEngine.Texture3D arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Texture3D inequality stub, false when both operands are null.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture3D_op_Inequality() {
            UnityEngine.Texture3D arg0 = null;
            UnityEngine.Texture3D arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.Texture2DArray
        /// <summary>
        /// Texture2DArray conversion stub, built like the other texture stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2DArray_op_Implicit() {
            UnityEngine.Texture2DArray arg0 = null;
            // The null Texture2DArray converts to false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Texture2DArray equality stub. The two null operands compare equal.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2DArray_op_Equality() {
            UnityEngine.Texture2DArray arg0 = null;
            UnityEngine.Texture2DArray arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Texture2DArray inequality stub, which closes the two-object invoker type once more.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2DArray_op_Inequality() {
            UnityEngine.Texture2DArray arg0 = null;
            UnityEngine.Texture2DArray arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.CubemapArray
        /// <summary>
        /// CubemapArray conversion stub, with one typed null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CubemapArray_op_Implicit() {
            UnityEngine.CubemapArray arg0 = null;
            // Converts the null CubemapArray to false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// CubemapArray equality stub, true for two nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CubemapArray_op_Equality() {
            UnityEngine.CubemapArray arg0 = null;
            UnityEngine.CubemapArray arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// CubemapArray inequality stub, false for two nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CubemapArray_op_Inequality() {
            UnityEngine.CubemapArray arg0 = null;
            UnityEngine.CubemapArray arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.SparseTexture
        /// <summary>
        /// SparseTexture conversion stub. It follows the same pattern and creates no texture.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SparseTexture_op_Implicit() {
            UnityEngine.SparseTexture arg0 = null;
            // The null SparseTexture converts to false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// SparseTexture equality stub, which binds to UnityEngine.Object's op_Equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SparseTexture_op_Equality() {
            UnityEngine.SparseTexture arg0 = null;
            UnityEngine.SparseTexture arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// SparseTexture inequality stub, which binds to UnityEngine.Object's op_Inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SparseTexture_op_Inequality() {
            UnityEngine.SparseTexture arg0 = null;
            UnityEngine.SparseTexture arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.RenderTexture
        /// <summary>
        /// RenderTexture conversion stub. Its operand is typed RenderTexture, the base of
        /// CustomRenderTexture in the final region.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_RenderTexture_op_Implicit() {
            UnityEngine.RenderTexture arg0 = null;
            // A null RenderTexture converts to false.
            var aotOpImplicitOutput = (bool) arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// RenderTexture equality stub, where two nulls give true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_RenderTexture_op_Equality() {
            UnityEngine.RenderTexture arg0 = null;
            UnityEngine.RenderTexture arg1 = null;
            var aotOpImplicitOutput = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// RenderTexture inequality stub, where two nulls give false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_RenderTexture_op_Inequality() {
            UnityEngine.RenderTexture arg0 = null;
            UnityEngine.RenderTexture arg1 = null;
            var aotOpImplicitOutput = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        #endregion
        #region UnityEngine.CustomRenderTexture
        /// <summary>
        /// CustomRenderTexture has only a conversion stub in this class and no equality or
        /// inequality stub of its own.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CustomRenderTexture_op_Implicit() {
            UnityEngine.CustomRenderTexture arg0 = null;
            // The null CustomRenderTexture converts to false through the same UnityEngine.Object
            // operator as every other region.
            var aotOpImplicitOutput = (bool) arg0;

            // The last use of the single-argument invoker closed over UnityEngine.Object and bool
            // before warning 0219 is restored.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        #endregion
#pragma warning restore 0219
    }
}
