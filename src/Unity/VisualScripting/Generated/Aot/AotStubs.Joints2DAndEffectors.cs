/*
 * Holds static methods, each marked with Unity's [Preserve] attribute, and each applies one
 * UnityEngine.Object operator to null operands of a single 2D joint, 2D effector, 2D physics,
 * sprite mask or terrain type: the bool conversion, == or !=. Each method then builds a
 * StaticFunctionInvoker closed over that operator's signature and calls Invoke on it in two
 * shapes. No method reads or writes shared state or calls another, so they can run in any order or
 * not at all. What they contribute is the references they contain, which keep these operators and
 * invoker type combinations in a build that strips unreferenced code or must produce generic code
 * ahead of time.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Tilemaps;
using UnityEngine.Rendering;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
        /// <summary>
        /// Covers the != operator for RelativeJoint2D operands. The method name follows
        /// Namespace_Type_op_Name, and op_Inequality is the metadata name C# gives an overloaded !=
        /// operator.
        /// </summary>
        [Preserve]
        public static void UnityEngine_RelativeJoint2D_op_Inequality()
        {
            // default for a class type is a null reference, so both operands are null and no
            // component is created or looked up. Under Unity's equality two nulls compare equal,
            // so the discarded != result would be false.
            RelativeJoint2D a1 = default;
            RelativeJoint2D a2 = default;

            // A bare comparison is not a valid C# statement. The discard assignment is what lets
            // the operator call stand alone, and the bool it yields is dropped.
            _ = a1 != a2;

            // The type arguments repeat the signature of the UnityEngine.Object != that these
            // operands bind to: two Objects in, bool out. A stub for a type not derived from
            // UnityEngine.Object would not compile with these arguments.
            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            // The leading default fills the first parameter. The two operands follow in the
            // operator's left-then-right order, each widened to UnityEngine.Object by implicit
            // reference conversion.
            stubEnsureInvoked.Invoke(default, a1, a2);
            // Passing only a default argument references a second Invoke overload on the same
            // closed type, so both call shapes appear in the method.
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// op_Implicit is the metadata name of the conversion from UnityEngine.Object to bool, and
        /// this stub exercises it on a SliderJoint2D.
        /// </summary>
        [Preserve]
        public static void UnityEngine_SliderJoint2D_op_Implicit()
        {
            SliderJoint2D a1 = default;
            
            // The cast is written explicitly so the conversion binds inside a discard. On a null
            // operand, Unity's bool conversion yields false, the same answer it gives for a
            // destroyed object.
            _ = (bool)a1;

            // Two type arguments suffice because the conversion takes a single operand and returns
            // bool.
            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            // Only one operand follows the leading default because the conversion is unary.
            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// op_Equality is the metadata name of ==. This stub and the next cover equality and
        /// inequality for SliderJoint2D.
        /// </summary>
        [Preserve]
        public static void UnityEngine_SliderJoint2D_op_Equality()
        {
            SliderJoint2D a1 = default;
            SliderJoint2D a2 = default;

            // Both sides are null, so under Unity's equality the discarded result would be true.
            _ = a1 == a2;

            // This is the same closed invoker type as in the != stubs, because == and != share one
            // signature.
            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_SliderJoint2D_op_Inequality()
        {
            SliderJoint2D a1 = default;
            SliderJoint2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// TargetJoint2D gets the same three stubs as the joints before it, each independent of the
        /// others.
        /// </summary>
        [Preserve]
        public static void UnityEngine_TargetJoint2D_op_Implicit()
        {
            TargetJoint2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_TargetJoint2D_op_Equality()
        {
            TargetJoint2D a1 = default;
            TargetJoint2D a2 = default;

            // Nothing branches on the discarded result, so the operands only need to type-check,
            // not hold real objects.
            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_TargetJoint2D_op_Inequality()
        {
            TargetJoint2D a1 = default;
            TargetJoint2D a2 = default;

            _ = a1 != a2;

            // The invoker is built anew in each method, so no stub depends on an instance created
            // elsewhere and none is cached.
            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// The locals are declared with the concrete FixedJoint2D type, so the operator is written
        /// against that type even though the one that binds takes UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_FixedJoint2D_op_Implicit()
        {
            FixedJoint2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_FixedJoint2D_op_Equality()
        {
            FixedJoint2D a1 = default;
            FixedJoint2D a2 = default;

            _ = a1 == a2;

            // The closed type depends only on the operator's signature and not on the joint type.
            // Every equality stub in the file constructs this identical combination.
            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_FixedJoint2D_op_Inequality()
        {
            FixedJoint2D a1 = default;
            FixedJoint2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// WheelJoint2D values are handed to an invoker whose parameter is UnityEngine.Object. That
        /// relies on WheelJoint2D deriving from that class, as the stub would otherwise fail to
        /// build.
        /// </summary>
        [Preserve]
        public static void UnityEngine_WheelJoint2D_op_Implicit()
        {
            WheelJoint2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_WheelJoint2D_op_Equality()
        {
            WheelJoint2D a1 = default;
            WheelJoint2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_WheelJoint2D_op_Inequality()
        {
            WheelJoint2D a1 = default;
            WheelJoint2D a2 = default;

            // With two null operands, != would yield false, the negation of == for the same
            // values.
            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// Effector2D follows the three-method pattern. A new type needs all three stubs, since
        /// each operator is referenced only in its own method for that type.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Effector2D_op_Implicit()
        {
            Effector2D a1 = default;
            
            // A null Effector2D converts to false, so any code built on this pattern that tested
            // the result would take the missing-object branch.
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_Effector2D_op_Equality()
        {
            Effector2D a1 = default;
            Effector2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_Effector2D_op_Inequality()
        {
            Effector2D a1 = default;
            Effector2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// Both AreaEffector2D operands are null, so the operators would run with no object
        /// existing at all.
        /// </summary>
        [Preserve]
        public static void UnityEngine_AreaEffector2D_op_Implicit()
        {
            AreaEffector2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_AreaEffector2D_op_Equality()
        {
            AreaEffector2D a1 = default;
            AreaEffector2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_AreaEffector2D_op_Inequality()
        {
            AreaEffector2D a1 = default;
            AreaEffector2D a2 = default;

            _ = a1 != a2;

            // Reuses the shared equality signature, so this line adds no type combination beyond
            // the ones already built above.
            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// Applies the same operators to BuoyancyEffector2D, with the same null-operand results:
        /// false for the conversion, true for ==, false for !=.
        /// </summary>
        [Preserve]
        public static void UnityEngine_BuoyancyEffector2D_op_Implicit()
        {
            BuoyancyEffector2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_BuoyancyEffector2D_op_Equality()
        {
            BuoyancyEffector2D a1 = default;
            BuoyancyEffector2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_BuoyancyEffector2D_op_Inequality()
        {
            BuoyancyEffector2D a1 = default;
            BuoyancyEffector2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// PointEffector2D stubs mirror the ones above line for line; only the declared operand
        /// type changes.
        /// </summary>
        [Preserve]
        public static void UnityEngine_PointEffector2D_op_Implicit()
        {
            PointEffector2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_PointEffector2D_op_Equality()
        {
            PointEffector2D a1 = default;
            PointEffector2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            // The operands are passed in the order they appear in the comparison, matching the
            // left and right parameters of the operator.
            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_PointEffector2D_op_Inequality()
        {
            PointEffector2D a1 = default;
            PointEffector2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// PlatformEffector2D gets the conversion, equality and inequality stubs in that order. The
        /// order has no effect, because no method calls another.
        /// </summary>
        [Preserve]
        public static void UnityEngine_PlatformEffector2D_op_Implicit()
        {
            PlatformEffector2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_PlatformEffector2D_op_Equality()
        {
            PlatformEffector2D a1 = default;
            PlatformEffector2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_PlatformEffector2D_op_Inequality()
        {
            PlatformEffector2D a1 = default;
            PlatformEffector2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// SurfaceEffector2D stubs follow the same shape, and each can be removed or added on its
        /// own without affecting the rest.
        /// </summary>
        [Preserve]
        public static void UnityEngine_SurfaceEffector2D_op_Implicit()
        {
            SurfaceEffector2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_SurfaceEffector2D_op_Equality()
        {
            SurfaceEffector2D a1 = default;
            SurfaceEffector2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_SurfaceEffector2D_op_Inequality()
        {
            SurfaceEffector2D a1 = default;
            SurfaceEffector2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// PhysicsUpdateBehaviour2D is handled like the concrete component types. The operators
        /// bind through UnityEngine.Object regardless of where in the hierarchy the declared type
        /// sits.
        /// </summary>
        [Preserve]
        public static void UnityEngine_PhysicsUpdateBehaviour2D_op_Implicit()
        {
            PhysicsUpdateBehaviour2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_PhysicsUpdateBehaviour2D_op_Equality()
        {
            PhysicsUpdateBehaviour2D a1 = default;
            PhysicsUpdateBehaviour2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_PhysicsUpdateBehaviour2D_op_Inequality()
        {
            PhysicsUpdateBehaviour2D a1 = default;
            PhysicsUpdateBehaviour2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// ConstantForce2D stubs keep the same pattern, so a null ConstantForce2D tests false and
        /// equals another null one.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ConstantForce2D_op_Implicit()
        {
            ConstantForce2D a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_ConstantForce2D_op_Equality()
        {
            ConstantForce2D a1 = default;
            ConstantForce2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_ConstantForce2D_op_Inequality()
        {
            ConstantForce2D a1 = default;
            ConstantForce2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// PhysicsMaterial2D need not be a component. Any type usable as a UnityEngine.Object takes
        /// these operators, so the stub shape is unchanged.
        /// </summary>
        [Preserve]
        public static void UnityEngine_PhysicsMaterial2D_op_Implicit()
        {
            PhysicsMaterial2D a1 = default;
            
            // For an asset type, the bool conversion still answers whether the reference denotes a
            // live object, and here it would yield false.
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_PhysicsMaterial2D_op_Equality()
        {
            PhysicsMaterial2D a1 = default;
            PhysicsMaterial2D a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_PhysicsMaterial2D_op_Inequality()
        {
            PhysicsMaterial2D a1 = default;
            PhysicsMaterial2D a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// SpriteMask stubs repeat the pattern exactly, including both Invoke shapes at the end of
        /// each method.
        /// </summary>
        [Preserve]
        public static void UnityEngine_SpriteMask_op_Implicit()
        {
            SpriteMask a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_SpriteMask_op_Equality()
        {
            SpriteMask a1 = default;
            SpriteMask a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_SpriteMask_op_Inequality()
        {
            SpriteMask a1 = default;
            SpriteMask a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// The terrain group starts here with Terrain. The operators and invoker signatures are the
        /// same as for the 2D physics types.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Terrain_op_Implicit()
        {
            Terrain a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_Terrain_op_Equality()
        {
            Terrain a1 = default;
            Terrain a2 = default;

            _ = a1 == a2;

            // Because the signature is fixed at two Objects and bool, this line needs no change if
            // the operand type changes, provided it still derives from UnityEngine.Object.
            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_Terrain_op_Inequality()
        {
            Terrain a1 = default;
            Terrain a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// Tree receives the same three stubs, and its null operands give the same fixed results as
        /// every other type in the file.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Tree_op_Implicit()
        {
            Tree a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_Tree_op_Equality()
        {
            Tree a1 = default;
            Tree a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_Tree_op_Inequality()
        {
            Tree a1 = default;
            Tree a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// TerrainData, like PhysicsMaterial2D, is used only through UnityEngine.Object's
        /// operators, so no member of TerrainData itself is referenced.
        /// </summary>
        [Preserve]
        public static void UnityEngine_TerrainData_op_Implicit()
        {
            TerrainData a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_TerrainData_op_Equality()
        {
            TerrainData a1 = default;
            TerrainData a2 = default;

            // Two null TerrainData references compare equal under Unity's ==, so the discarded
            // value would be true.
            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_TerrainData_op_Inequality()
        {
            TerrainData a1 = default;
            TerrainData a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// TerrainLayer stubs keep the pattern, and each call passes the layer widened to
        /// UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_TerrainLayer_op_Implicit()
        {
            TerrainLayer a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_TerrainLayer_op_Equality()
        {
            TerrainLayer a1 = default;
            TerrainLayer a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_TerrainLayer_op_Inequality()
        {
            TerrainLayer a1 = default;
            TerrainLayer a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        /// <summary>
        /// TerrainCollider is the last type covered. Like the others, it contributes one conversion
        /// stub and two comparison stubs.
        /// </summary>
        [Preserve]
        public static void UnityEngine_TerrainCollider_op_Implicit()
        {
            TerrainCollider a1 = default;
            
            _ = (bool)a1;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, bool >(default);

            stubEnsureInvoked.Invoke(default, a1);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_TerrainCollider_op_Equality()
        {
            TerrainCollider a1 = default;
            TerrainCollider a2 = default;

            _ = a1 == a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            // Both operands follow the leading default in left-then-right order, matching the !=
            // being referenced.
            stubEnsureInvoked.Invoke(default, a1, a2);
            stubEnsureInvoked.Invoke(default);
        }

        [Preserve]
        public static void UnityEngine_TerrainCollider_op_Inequality()
        {
            TerrainCollider a1 = default;
            TerrainCollider a2 = default;

            _ = a1 != a2;

            var stubEnsureInvoked = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);

            // Same two-argument call as in every comparison stub, referencing Invoke with both
            // operands on the shared closed type.
            stubEnsureInvoked.Invoke(default, a1, a2);
            // The single-argument overload is referenced here too, so each method contains both
            // call shapes on its invoker.
            stubEnsureInvoked.Invoke(default);
        }
    }
}
