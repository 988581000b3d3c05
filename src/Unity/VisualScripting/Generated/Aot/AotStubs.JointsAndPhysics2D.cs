/*
 * Keeps the Unity truth-test, equality and inequality operators, as reached through joint, 2D
 * body, 2D collider and 2D hit types, callable by Visual Scripting in ahead-of-time builds. Each
 * public static method carries [Preserve] so managed code stripping keeps it. Its body names the
 * operator expression directly and then instantiates StaticFunctionInvoker with that operator's
 * parameter and return types. Those static references make the build contain the generic
 * instantiations, which reflection-based invocation cannot create at run time under AOT. The
 * methods share no state, take no input and can run in any order; every result is discarded.
 */
using System;

using UnityEngine;
using UnityEngine.Scripting;
using System.Reflection;
using Object = UnityEngine.Object;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		// UnityEngine.FixedJoint
		[Preserve]
		public static void UnityEngine_FixedJoint_op_Implicit()
		{
			// FixedJoint inherits its implicit bool conversion from UnityEngine.Object, so the
			// operand is typed as Object rather than as the joint type. This matches the
			// operator's real declaring signature.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			// The cast calls Object's implicit bool operator. With a default, null operand it
			// yields false. Nothing reads exp; the line exists so the operator itself is
			// referenced.
			var exp = (bool)def_arg0;
			// The type arguments follow the operator's signature in order: one Object parameter,
			// then the bool result. Any other pairing would reference a different instantiation
			// and leave this one out of the build.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			// Passing the typed argument references the Invoke path that takes an explicit Object.
			invoker.Invoke(null, def_arg0);
			// Calling with only null references the other Invoke path, so together the two calls
			// cover both entry points on this invoker.
			invoker.Invoke(null);
		}

		// UnityEngine.FixedJoint
		[Preserve]
		public static void UnityEngine_FixedJoint_op_Equality()
		{
			// Equality is declared on UnityEngine.Object with two Object operands, so both locals
			// use that type whatever the joint type above says.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			// With both operands null, Unity's == returns true. The value is unused; only the
			// compiled reference to the operator matters.
			var exp = def_arg0 == def_arg1;
			// Three type arguments: both parameters first, then the bool result. This gives
			// <Object, Object, bool>, which every == and != stub below shares.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.FixedJoint
		[Preserve]
		public static void UnityEngine_FixedJoint_op_Inequality()
		{
			// Inequality has the same two-Object shape as equality. It is a separate operator
			// method, so it gets its own stub.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			// With two nulls, != returns false, the negation of the equality case traced above.
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CharacterJoint
		[Preserve]
		public static void UnityEngine_CharacterJoint_op_Implicit()
		{
			// CharacterJoint repeats the FixedJoint truth-test stub, because the conversion it
			// reaches is the same inherited Object operator.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			// The two Invoke calls reference both paths again, keeping this stub self-contained,
			// so removing any other stub does not drop them.
			invoker.Invoke(null, def_arg0);
			invoker.Invoke(null);
		}

		// UnityEngine.CharacterJoint
		[Preserve]
		public static void UnityEngine_CharacterJoint_op_Equality()
		{
			// Equality for CharacterJoint also resolves to Object's operator with two Object
			// parameters.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			// Invoking with both operands mirrors the two-argument signature fixed by the type
			// arguments.
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CharacterJoint
		[Preserve]
		public static void UnityEngine_CharacterJoint_op_Inequality()
		{
			// Inequality stub for CharacterJoint; same operand types and invoker shape as its
			// equality sibling.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.ConfigurableJoint
		[Preserve]
		public static void UnityEngine_ConfigurableJoint_op_Implicit()
		{
			// ConfigurableJoint reaches the same inherited bool conversion, so the body matches
			// the other joint stubs.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// The null-only call covers the second Invoke entry point for this <Object, bool>
			// invoker.
			invoker.Invoke(null);
		}

		// UnityEngine.ConfigurableJoint
		[Preserve]
		public static void UnityEngine_ConfigurableJoint_op_Equality()
		{
			// ConfigurableJoint equality: both operands are Object, following the operator's
			// declaring type.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.ConfigurableJoint
		[Preserve]
		public static void UnityEngine_ConfigurableJoint_op_Inequality()
		{
			// ConfigurableJoint inequality; the != expression on the next lines is what references
			// the operator.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.RaycastHit2D
		[Preserve]
		public static void UnityEngine_RaycastHit2D_op_Implicit()
		{
			// RaycastHit2D is a struct with its own implicit bool operator. That operator reports
			// whether a collider was hit, so the default value, which has no collider, converts to
			// false.
			UnityEngine.RaycastHit2D def_arg0 = default(UnityEngine.RaycastHit2D);
			var exp = (bool)def_arg0;
			// A value-type argument gets its own instantiation rather than sharing code with
			// reference types. So <RaycastHit2D, bool> is not covered by the Object stubs and must
			// be named here.
			var invoker = new StaticFunctionInvoker<UnityEngine.RaycastHit2D, bool>(default(MethodInfo));
			// The struct is passed by value, so Invoke gets a copy of the default hit.
			invoker.Invoke(null, def_arg0);
			invoker.Invoke(null);
		}

		// UnityEngine.Rigidbody2D
		[Preserve]
		public static void UnityEngine_Rigidbody2D_op_Implicit()
		{
			// Rigidbody2D derives from UnityEngine.Object, so its truth test is Object's
			// conversion: false for null or destroyed objects.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Null-only invocation, covering the remaining Invoke entry point for this stub.
			invoker.Invoke(null);
		}

		// UnityEngine.Rigidbody2D
		[Preserve]
		public static void UnityEngine_Rigidbody2D_op_Equality()
		{
			// Rigidbody2D equality compares two Object references through Unity's overloaded ==.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			// Two null operands compare equal, so this yields true; the result is discarded.
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.Rigidbody2D
		[Preserve]
		public static void UnityEngine_Rigidbody2D_op_Inequality()
		{
			// Rigidbody2D inequality; structure identical to equality apart from the operator.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.Collider2D
		[Preserve]
		public static void UnityEngine_Collider2D_op_Implicit()
		{
			// Collider2D truth test uses the inherited Object conversion, so the operand stays
			// typed as Object.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Referencing the null-only Invoke keeps both entry points for this <Object, bool>
			// invoker.
			invoker.Invoke(null);
		}

		// UnityEngine.Collider2D
		[Preserve]
		public static void UnityEngine_Collider2D_op_Equality()
		{
			// Collider2D equality with two Object operands, matching the operator's parameter
			// list.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			// Same <Object, Object, bool> instantiation as the other comparison stubs; naming it
			// again adds no new generic type.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.Collider2D
		[Preserve]
		public static void UnityEngine_Collider2D_op_Inequality()
		{
			// Collider2D inequality; != with two nulls gives false.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CustomCollider2D
		[Preserve]
		public static void UnityEngine_CustomCollider2D_op_Implicit()
		{
			// CustomCollider2D reaches the Object bool conversion like the other colliders.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			// Invoking with the default operand references the typed Invoke path.
			invoker.Invoke(null, def_arg0);
			invoker.Invoke(null);
		}

		// UnityEngine.CustomCollider2D
		[Preserve]
		public static void UnityEngine_CustomCollider2D_op_Equality()
		{
			// CustomCollider2D equality; both operands are declared as Object.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CustomCollider2D
		[Preserve]
		public static void UnityEngine_CustomCollider2D_op_Inequality()
		{
			// CustomCollider2D inequality stub, mirroring the equality stub above.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CircleCollider2D
		[Preserve]
		public static void UnityEngine_CircleCollider2D_op_Implicit()
		{
			// CircleCollider2D truth test; a null Object operand converts to false.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// The null-only Invoke call completes coverage of both paths.
			invoker.Invoke(null);
		}

		// UnityEngine.CircleCollider2D
		[Preserve]
		public static void UnityEngine_CircleCollider2D_op_Equality()
		{
			// CircleCollider2D equality; two nulls compare equal.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CircleCollider2D
		[Preserve]
		public static void UnityEngine_CircleCollider2D_op_Inequality()
		{
			// CircleCollider2D inequality; two nulls make != return false.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CapsuleCollider2D
		[Preserve]
		public static void UnityEngine_CapsuleCollider2D_op_Implicit()
		{
			// CapsuleCollider2D truth test; same inherited Object operator and invoker shape.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Null-only Invoke reference for this stub.
			invoker.Invoke(null);
		}

		// UnityEngine.CapsuleCollider2D
		[Preserve]
		public static void UnityEngine_CapsuleCollider2D_op_Equality()
		{
			// CapsuleCollider2D equality; operands follow the Object-level operator signature.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CapsuleCollider2D
		[Preserve]
		public static void UnityEngine_CapsuleCollider2D_op_Inequality()
		{
			// CapsuleCollider2D inequality; body differs from equality only in the operator token.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.EdgeCollider2D
		[Preserve]
		public static void UnityEngine_EdgeCollider2D_op_Implicit()
		{
			// EdgeCollider2D truth test through the inherited Object conversion.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			// Typed Invoke call with the default operand.
			invoker.Invoke(null, def_arg0);
			invoker.Invoke(null);
		}

		// UnityEngine.EdgeCollider2D
		[Preserve]
		public static void UnityEngine_EdgeCollider2D_op_Equality()
		{
			// EdgeCollider2D equality with two Object operands.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.EdgeCollider2D
		[Preserve]
		public static void UnityEngine_EdgeCollider2D_op_Inequality()
		{
			// EdgeCollider2D inequality stub.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.BoxCollider2D
		[Preserve]
		public static void UnityEngine_BoxCollider2D_op_Implicit()
		{
			// BoxCollider2D truth test; the cast below references Object's implicit bool operator.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Null-only Invoke call for the second entry point.
			invoker.Invoke(null);
		}

		// UnityEngine.BoxCollider2D
		[Preserve]
		public static void UnityEngine_BoxCollider2D_op_Equality()
		{
			// BoxCollider2D equality through Unity's overloaded Object ==.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.BoxCollider2D
		[Preserve]
		public static void UnityEngine_BoxCollider2D_op_Inequality()
		{
			// BoxCollider2D inequality; the result of != is unused.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.PolygonCollider2D
		[Preserve]
		public static void UnityEngine_PolygonCollider2D_op_Implicit()
		{
			// PolygonCollider2D truth test; operand typed as the declaring type, Object.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Covers the Invoke path that receives only null.
			invoker.Invoke(null);
		}

		// UnityEngine.PolygonCollider2D
		[Preserve]
		public static void UnityEngine_PolygonCollider2D_op_Equality()
		{
			// PolygonCollider2D equality; two Object operands.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.PolygonCollider2D
		[Preserve]
		public static void UnityEngine_PolygonCollider2D_op_Inequality()
		{
			// PolygonCollider2D inequality stub.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CompositeCollider2D
		[Preserve]
		public static void UnityEngine_CompositeCollider2D_op_Implicit()
		{
			// CompositeCollider2D truth test via the inherited Object conversion.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Null-only Invoke reference.
			invoker.Invoke(null);
		}

		// UnityEngine.CompositeCollider2D
		[Preserve]
		public static void UnityEngine_CompositeCollider2D_op_Equality()
		{
			// CompositeCollider2D equality; same three-type invoker as every other comparison
			// stub.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.CompositeCollider2D
		[Preserve]
		public static void UnityEngine_CompositeCollider2D_op_Inequality()
		{
			// CompositeCollider2D inequality; two nulls make != false.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.Joint2D
		[Preserve]
		public static void UnityEngine_Joint2D_op_Implicit()
		{
			// Joint2D truth test; 2D joints inherit the same Object operator as the 3D joints
			// earlier in the file.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Null-only Invoke call completing this stub.
			invoker.Invoke(null);
		}

		// UnityEngine.Joint2D
		[Preserve]
		public static void UnityEngine_Joint2D_op_Equality()
		{
			// Joint2D equality with two Object operands.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.Joint2D
		[Preserve]
		public static void UnityEngine_Joint2D_op_Inequality()
		{
			// Joint2D inequality stub.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.AnchoredJoint2D
		[Preserve]
		public static void UnityEngine_AnchoredJoint2D_op_Implicit()
		{
			// AnchoredJoint2D truth test; still Object's conversion, so the body is unchanged.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Second Invoke entry point for this <Object, bool> invoker.
			invoker.Invoke(null);
		}

		// UnityEngine.AnchoredJoint2D
		[Preserve]
		public static void UnityEngine_AnchoredJoint2D_op_Equality()
		{
			// AnchoredJoint2D equality; both operands are Object.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.AnchoredJoint2D
		[Preserve]
		public static void UnityEngine_AnchoredJoint2D_op_Inequality()
		{
			// AnchoredJoint2D inequality stub.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.SpringJoint2D
		[Preserve]
		public static void UnityEngine_SpringJoint2D_op_Implicit()
		{
			// SpringJoint2D truth test; a null operand converts to false.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Null-only Invoke reference.
			invoker.Invoke(null);
		}

		// UnityEngine.SpringJoint2D
		[Preserve]
		public static void UnityEngine_SpringJoint2D_op_Equality()
		{
			// SpringJoint2D equality; two nulls compare equal.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.SpringJoint2D
		[Preserve]
		public static void UnityEngine_SpringJoint2D_op_Inequality()
		{
			// SpringJoint2D inequality; the != expression references the operator.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.DistanceJoint2D
		[Preserve]
		public static void UnityEngine_DistanceJoint2D_op_Implicit()
		{
			// DistanceJoint2D truth test via the inherited Object conversion.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Covers the null-only Invoke path.
			invoker.Invoke(null);
		}

		// UnityEngine.DistanceJoint2D
		[Preserve]
		public static void UnityEngine_DistanceJoint2D_op_Equality()
		{
			// DistanceJoint2D equality with Object operands.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.DistanceJoint2D
		[Preserve]
		public static void UnityEngine_DistanceJoint2D_op_Inequality()
		{
			// DistanceJoint2D inequality stub.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.FrictionJoint2D
		[Preserve]
		public static void UnityEngine_FrictionJoint2D_op_Implicit()
		{
			// FrictionJoint2D truth test; same operator and invoker shape as the other joints.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Null-only Invoke call.
			invoker.Invoke(null);
		}

		// UnityEngine.FrictionJoint2D
		[Preserve]
		public static void UnityEngine_FrictionJoint2D_op_Equality()
		{
			// FrictionJoint2D equality through Object's ==.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.FrictionJoint2D
		[Preserve]
		public static void UnityEngine_FrictionJoint2D_op_Inequality()
		{
			// FrictionJoint2D inequality stub.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.HingeJoint2D
		[Preserve]
		public static void UnityEngine_HingeJoint2D_op_Implicit()
		{
			// HingeJoint2D truth test; null converts to false.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Second Invoke entry point reference.
			invoker.Invoke(null);
		}

		// UnityEngine.HingeJoint2D
		[Preserve]
		public static void UnityEngine_HingeJoint2D_op_Equality()
		{
			// HingeJoint2D equality; two Object operands.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.HingeJoint2D
		[Preserve]
		public static void UnityEngine_HingeJoint2D_op_Inequality()
		{
			// HingeJoint2D inequality stub.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 != def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}

		// UnityEngine.RelativeJoint2D
		[Preserve]
		public static void UnityEngine_RelativeJoint2D_op_Implicit()
		{
			// RelativeJoint2D truth test via the Object conversion.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			var exp = (bool)def_arg0;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0);
			// Null-only Invoke reference for this stub.
			invoker.Invoke(null);
		}

		// UnityEngine.RelativeJoint2D
		[Preserve]
		public static void UnityEngine_RelativeJoint2D_op_Equality()
		{
			// RelativeJoint2D equality is the last stub in this part of the class; it has the same
			// shape as the other == stubs.
			UnityEngine.Object def_arg0 = default(UnityEngine.Object);
			UnityEngine.Object def_arg1 = default(UnityEngine.Object);
			var exp = def_arg0 == def_arg1;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
			invoker.Invoke(null, def_arg0, def_arg1);
			invoker.Invoke(null);
		}
	}
}
