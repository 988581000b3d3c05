/*
 * Holds static methods, each kept in builds by the Preserve attribute so that code stripping does
 * not remove it. Each method evaluates one UnityEngine.Object operator (==, != or the implicit
 * bool conversion) on default values. It then builds a StaticFunctionInvoker whose type arguments
 * match that operator's signature and calls Invoke on it in two shapes. Although each method is
 * named after an Event Systems, UI Elements or Timeline type, every body works with
 * UnityEngine.Object alone, so methods with the same suffix differ only in local names. The
 * methods take no input, return nothing, share no state and do not call one another.
 */
using System;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Inequality stub under the PanelEventHandler name. The body references the != operator
        /// and a two-operand invoker, both typed on UnityEngine.Object rather than on the named
        /// type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UIElements_PanelEventHandler_op_Inequality()
        {
            // Both operands start as default, which for a class type is a null reference. The
            // comparison below therefore compares null with null.
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            // UnityEngine.Object overloads !=, so this resolves to that operator rather than to
            // plain reference comparison. With both operands null it yields false.
            var temp3 = param0 != param1;
            // The type arguments mirror the operator: two UnityEngine.Object parameters and a bool
            // result. The MethodInfo handed to the constructor is default, meaning null.
            var temp41 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // This shape passes a default UnityEngine.Object first, then both operands, matching
            // the invoker's two-parameter form.
            temp41.Invoke(default(UnityEngine.Object), param0, param1);
            // The same invoker is called again with only the leading argument, which references a
            // second Invoke overload on the closed generic type.
            temp41.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub under the PanelRaycaster name. It references the bool
        /// conversion of UnityEngine.Object and a one-parameter invoker returning bool.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UIElements_PanelRaycaster_op_Implicit()
        {
            // A single default operand suffices because the conversion takes one value.
            UnityEngine.Object param0 = default(UnityEngine.Object);
            // The cast selects UnityEngine.Object's implicit conversion to bool. For the null
            // value here it yields false.
            var temp6 = (bool)param0;
            // The type arguments are one UnityEngine.Object parameter and a bool result, mirroring
            // the conversion's signature.
            var temp71 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // This call passes a default leading argument followed by the single operand.
            temp71.Invoke(default(UnityEngine.Object), param0);
            // This call passes only the leading argument, referencing the shorter Invoke shape on
            // the same closed type.
            temp71.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub under the PanelRaycaster name. Its body has the same layout as the
        /// inequality stubs but uses == instead of !=.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UIElements_PanelRaycaster_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            // With both operands null, UnityEngine.Object's == yields true.
            var temp9 = param0 == param1;
            // This invoker has the same generic shape as the inequality stubs, since == and !=
            // share a signature.
            var temp101 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp101.Invoke(default(UnityEngine.Object), param0, param1);
            temp101.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub for PanelRaycaster. Its body matches the PanelEventHandler inequality
        /// stub apart from local names.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UIElements_PanelRaycaster_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp12 = param0 != param1;
            var temp131 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp131.Invoke(default(UnityEngine.Object), param0, param1);
            temp131.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for EventSystem. It keeps UnityEngine.Object's bool
        /// conversion and the StaticFunctionInvoker&lt;UnityEngine.Object, bool&gt; instantiation
        /// referenced.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_EventSystem_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            // The null operand makes the conversion yield false. The value is only stored in a
            // local.
            var temp15 = (bool)param0;
            var temp161 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp161.Invoke(default(UnityEngine.Object), param0);
            temp161.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for EventSystem. Both operands are UnityEngine.Object, so the ==
        /// here is the base class operator rather than one declared on the named type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_EventSystem_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp18 = param0 == param1;
            // The invoker is constructed with default arguments only, then called twice.
            var temp191 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp191.Invoke(default(UnityEngine.Object), param0, param1);
            temp191.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for EventSystem. It is built from the same three steps: a !=
        /// expression, an invoker construction, and two Invoke shapes.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_EventSystem_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp21 = param0 != param1;
            var temp221 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp221.Invoke(default(UnityEngine.Object), param0, param1);
            temp221.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for EventTrigger. Its body is the same as the other
        /// op_Implicit stubs and uses only UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_EventTrigger_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp24 = (bool)param0;
            var temp251 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The first Invoke passes two UnityEngine.Object arguments: the default leading one
            // and the operand.
            temp251.Invoke(default(UnityEngine.Object), param0);
            temp251.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for EventTrigger. With null on both sides the == result is true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_EventTrigger_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp27 = param0 == param1;
            var temp281 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp281.Invoke(default(UnityEngine.Object), param0, param1);
            temp281.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for EventTrigger. Its two Invoke calls reference the
        /// three-argument and one-argument shapes of the invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_EventTrigger_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp30 = param0 != param1;
            var temp311 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp311.Invoke(default(UnityEngine.Object), param0, param1);
            temp311.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for BaseInput. It references the bool conversion on a
        /// null UnityEngine.Object, which evaluates to false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_BaseInput_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp33 = (bool)param0;
            var temp341 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp341.Invoke(default(UnityEngine.Object), param0);
            temp341.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for BaseInput. It follows the same pattern as every other
        /// op_Equality method in the class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_BaseInput_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp36 = param0 == param1;
            // The generic arguments match the == signature: UnityEngine.Object,
            // UnityEngine.Object, bool.
            var temp371 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp371.Invoke(default(UnityEngine.Object), param0, param1);
            temp371.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for BaseInput. The != result for two null operands is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_BaseInput_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp39 = param0 != param1;
            var temp401 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp401.Invoke(default(UnityEngine.Object), param0, param1);
            temp401.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for StandaloneInputModule. Despite the name, the
        /// conversion is applied to a UnityEngine.Object local.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_StandaloneInputModule_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp42 = (bool)param0;
            var temp431 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // The leading argument is default, just as in every other Invoke call in this class.
            temp431.Invoke(default(UnityEngine.Object), param0);
            temp431.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for StandaloneInputModule. It exercises the base == operator and the
        /// two-parameter invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_StandaloneInputModule_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp45 = param0 == param1;
            var temp461 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp461.Invoke(default(UnityEngine.Object), param0, param1);
            temp461.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for StandaloneInputModule. Its body is identical in shape to the
        /// other op_Inequality stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_StandaloneInputModule_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp48 = param0 != param1;
            var temp491 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp491.Invoke(default(UnityEngine.Object), param0, param1);
            temp491.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for Physics2DRaycaster. It references the one-parameter
        /// invoker with a bool result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_Physics2DRaycaster_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            // The operand is null, so the conversion gives false.
            var temp51 = (bool)param0;
            var temp521 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp521.Invoke(default(UnityEngine.Object), param0);
            temp521.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for Physics2DRaycaster. Here == runs on two null UnityEngine.Object
        /// values and gives true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_Physics2DRaycaster_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp54 = param0 == param1;
            var temp551 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp551.Invoke(default(UnityEngine.Object), param0, param1);
            temp551.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for Physics2DRaycaster. It constructs the invoker with a null
        /// MethodInfo and then references both Invoke shapes.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_Physics2DRaycaster_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp57 = param0 != param1;
            var temp581 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp581.Invoke(default(UnityEngine.Object), param0, param1);
            temp581.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for PhysicsRaycaster. The body follows the same sequence
        /// as the Physics2DRaycaster conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_PhysicsRaycaster_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp60 = (bool)param0;
            var temp611 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp611.Invoke(default(UnityEngine.Object), param0);
            temp611.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for PhysicsRaycaster. Its locals are typed UnityEngine.Object, so
        /// the base operator is the one referenced.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_PhysicsRaycaster_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp63 = param0 == param1;
            var temp641 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp641.Invoke(default(UnityEngine.Object), param0, param1);
            temp641.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for PhysicsRaycaster. This is the last stub named for an Event
        /// Systems type; the Timeline-named stubs follow.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_PhysicsRaycaster_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp66 = param0 != param1;
            var temp671 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp671.Invoke(default(UnityEngine.Object), param0, param1);
            temp671.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for ActivationTrack. As with the Event Systems stubs,
        /// only UnityEngine.Object appears in the body.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ActivationTrack_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp69 = (bool)param0;
            var temp701 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            // Both Invoke calls go through the same invoker instance, one with the operand and one
            // without.
            temp701.Invoke(default(UnityEngine.Object), param0);
            temp701.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for ActivationTrack. It references == and the two-operand invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ActivationTrack_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp72 = param0 == param1;
            var temp731 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp731.Invoke(default(UnityEngine.Object), param0, param1);
            temp731.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for ActivationTrack. For the null operands used here, != evaluates
        /// to false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ActivationTrack_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp75 = param0 != param1;
            var temp761 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp761.Invoke(default(UnityEngine.Object), param0, param1);
            temp761.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for AnimationPlayableAsset. The bool conversion of a null
        /// UnityEngine.Object yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationPlayableAsset_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp78 = (bool)param0;
            var temp791 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp791.Invoke(default(UnityEngine.Object), param0);
            temp791.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for AnimationPlayableAsset. Its three statements match the other
        /// op_Equality stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationPlayableAsset_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp81 = param0 == param1;
            var temp821 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp821.Invoke(default(UnityEngine.Object), param0, param1);
            temp821.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for AnimationPlayableAsset. It keeps the same != and invoker
        /// instantiation referenced as its siblings.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationPlayableAsset_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp84 = param0 != param1;
            var temp851 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp851.Invoke(default(UnityEngine.Object), param0, param1);
            temp851.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for AnimationTrack. It references a StaticFunctionInvoker
        /// with one UnityEngine.Object parameter and a bool result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationTrack_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp87 = (bool)param0;
            var temp881 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp881.Invoke(default(UnityEngine.Object), param0);
            temp881.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for AnimationTrack. The == over two nulls gives true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationTrack_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp90 = param0 == param1;
            var temp911 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp911.Invoke(default(UnityEngine.Object), param0, param1);
            temp911.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for AnimationTrack. Its invoker is called with three arguments and
        /// then with one.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationTrack_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp93 = param0 != param1;
            var temp941 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp941.Invoke(default(UnityEngine.Object), param0, param1);
            temp941.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for TimelineAsset. Its single operand is a default
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TimelineAsset_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp96 = (bool)param0;
            var temp971 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp971.Invoke(default(UnityEngine.Object), param0);
            temp971.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for TimelineAsset. It uses the base class equality operator on two
        /// default values.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TimelineAsset_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp99 = param0 == param1;
            var temp1001 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1001.Invoke(default(UnityEngine.Object), param0, param1);
            temp1001.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for TimelineAsset. Its body mirrors the TimelineAsset equality
        /// stub, with != in place of ==.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TimelineAsset_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp102 = param0 != param1;
            var temp1031 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1031.Invoke(default(UnityEngine.Object), param0, param1);
            temp1031.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for AudioPlayableAsset. It follows the same sequence:
        /// cast to bool, construct invoker, then call Invoke twice.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioPlayableAsset_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp105 = (bool)param0;
            var temp1061 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1061.Invoke(default(UnityEngine.Object), param0);
            temp1061.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for AudioPlayableAsset. The comparison result, true for two nulls,
        /// is kept in a local.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioPlayableAsset_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp108 = param0 == param1;
            var temp1091 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1091.Invoke(default(UnityEngine.Object), param0, param1);
            temp1091.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for AudioPlayableAsset. It references the two-parameter invoker
        /// shared by all equality and inequality stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioPlayableAsset_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp111 = param0 != param1;
            var temp1121 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1121.Invoke(default(UnityEngine.Object), param0, param1);
            temp1121.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for AudioTrack. The cast on a null operand evaluates to
        /// false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioTrack_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp114 = (bool)param0;
            var temp1151 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1151.Invoke(default(UnityEngine.Object), param0);
            temp1151.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for AudioTrack. Its body matches the other op_Equality methods.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioTrack_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp117 = param0 == param1;
            var temp1181 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1181.Invoke(default(UnityEngine.Object), param0, param1);
            temp1181.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for AudioTrack. Both Invoke calls pass a default
        /// UnityEngine.Object as their first argument.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioTrack_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp120 = param0 != param1;
            var temp1211 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1211.Invoke(default(UnityEngine.Object), param0, param1);
            temp1211.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for ControlPlayableAsset. It references the bool
        /// conversion and the one-parameter invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp123 = (bool)param0;
            var temp1241 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1241.Invoke(default(UnityEngine.Object), param0);
            temp1241.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for ControlPlayableAsset. Here == is evaluated on two null
        /// UnityEngine.Object locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp126 = param0 == param1;
            var temp1271 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1271.Invoke(default(UnityEngine.Object), param0, param1);
            temp1271.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for ControlPlayableAsset. Its != over two nulls yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp129 = param0 != param1;
            var temp1301 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1301.Invoke(default(UnityEngine.Object), param0, param1);
            temp1301.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for ControlTrack. Its generic arguments are
        /// UnityEngine.Object and bool.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlTrack_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp132 = (bool)param0;
            var temp1331 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1331.Invoke(default(UnityEngine.Object), param0);
            temp1331.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for ControlTrack. It constructs its invoker from a default
        /// MethodInfo, like every other stub here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlTrack_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp135 = param0 == param1;
            var temp1361 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1361.Invoke(default(UnityEngine.Object), param0, param1);
            temp1361.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for ControlTrack. It follows the same three-step layout as the
        /// other inequality methods.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlTrack_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp138 = param0 != param1;
            var temp1391 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1391.Invoke(default(UnityEngine.Object), param0, param1);
            temp1391.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for MarkerTrack. The body converts a null
        /// UnityEngine.Object to bool, giving false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_MarkerTrack_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp141 = (bool)param0;
            var temp1421 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1421.Invoke(default(UnityEngine.Object), param0);
            temp1421.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for MarkerTrack. It references == and both Invoke shapes of the
        /// two-parameter invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_MarkerTrack_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp144 = param0 == param1;
            var temp1451 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1451.Invoke(default(UnityEngine.Object), param0, param1);
            temp1451.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for MarkerTrack. Its locals and operator are all on
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_MarkerTrack_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp147 = param0 != param1;
            var temp1481 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1481.Invoke(default(UnityEngine.Object), param0, param1);
            temp1481.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for SignalAsset. It keeps the one-parameter invoker and
        /// the bool conversion referenced.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalAsset_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp150 = (bool)param0;
            var temp1511 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1511.Invoke(default(UnityEngine.Object), param0);
            temp1511.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for SignalAsset. The null-with-null comparison yields true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalAsset_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp153 = param0 == param1;
            var temp1541 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1541.Invoke(default(UnityEngine.Object), param0, param1);
            temp1541.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for SignalAsset. It calls Invoke with the operands and then with
        /// the leading argument alone.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalAsset_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp156 = param0 != param1;
            var temp1571 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1571.Invoke(default(UnityEngine.Object), param0, param1);
            temp1571.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for SignalEmitter. It is the same as the SignalAsset
        /// conversion stub apart from local names.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalEmitter_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            var temp159 = (bool)param0;
            var temp1601 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1601.Invoke(default(UnityEngine.Object), param0);
            temp1601.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Equality stub named for SignalEmitter. Its invoker type arguments are two
        /// UnityEngine.Object parameters and bool.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalEmitter_op_Equality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp162 = param0 == param1;
            var temp1631 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1631.Invoke(default(UnityEngine.Object), param0, param1);
            temp1631.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Inequality stub named for SignalEmitter. Its != expression on default operands gives
        /// false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalEmitter_op_Inequality()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            UnityEngine.Object param1 = default(UnityEngine.Object);
            var temp165 = param0 != param1;
            var temp1661 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1661.Invoke(default(UnityEngine.Object), param0, param1);
            temp1661.Invoke(default(UnityEngine.Object));
        }

        /// <summary>
        /// Implicit-conversion stub named for SignalReceiver, and the last method in the class. It
        /// references the bool conversion and one-parameter invoker like the other op_Implicit
        /// stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalReceiver_op_Implicit()
        {
            UnityEngine.Object param0 = default(UnityEngine.Object);
            // The conversion applies to a null reference, so it yields false.
            var temp168 = (bool)param0;
            // As in every stub, the invoker receives a default MethodInfo and is then called with
            // and without the operand.
            var temp1691 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
            temp1691.Invoke(default(UnityEngine.Object), param0);
            temp1691.Invoke(default(UnityEngine.Object));
        }
    }
}
