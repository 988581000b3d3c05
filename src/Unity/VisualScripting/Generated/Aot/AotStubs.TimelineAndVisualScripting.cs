/*
 * Each stub method names, in its body, an operator of UnityEngine.Object and a matching Visual
 * Scripting StaticFunctionInvoker type, so that ahead-of-time builds keep that code. The class and
 * every method carry Preserve, which stops Unity's code stripping from removing them. The stubs
 * take one of two shapes: equality and inequality stubs compare two null objects, and implicit
 * stubs convert one null object to bool. The Timeline and state graph types in the method names
 * get these operators from UnityEngine.Object, so all bodies use that base type.
 */
using System;
using UnityEngine;
using Unity.VisualScripting;
using Unity.VisualScripting.Dependencies.NCalc;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
	[UnityEngine.Scripting.Preserve]
	public partial class AotStubs
	{
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_SignalReceiver_op_Equality()
		{
			// Null is enough here, because only the static types of the operands matter and they
			// select UnityEngine.Object's operator overload.
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			// Discarding the result still compiles a call to the == operator, which is the
			// reference the build must keep.
			_ = left == right;
			// Creating the invoker with these exact type arguments, two objects in and a Boolean
			// out, references that generic instantiation for ahead-of-time code.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// Both Invoke overloads are referenced, the one taking typed operands and the one
			// taking only a target, so neither one is dropped.
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_SignalReceiver_op_Inequality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			// This follows the same pattern as the equality stub above, but references the !=
			// operator.
			_ = left != right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_SignalTrack_op_Implicit()
		{
			UnityEngine.Object operand = null;
			// Assigning to bool invokes UnityEngine.Object's implicit conversion, which yields
			// false for null or destroyed objects.
			bool exists = operand;
			// The type arguments are one object in and a Boolean out, matching the signature of
			// the conversion.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, operand);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_SignalTrack_op_Equality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			_ = left == right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_SignalTrack_op_Inequality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			// Inequality stubs reference != separately because it is its own operator method and
			// is not derived from ==.
			_ = left != right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_GroupTrack_op_Implicit()
		{
			UnityEngine.Object operand = null;
			// GroupTrack repeats the SignalTrack trio, and only the method names differ because
			// the bodies are identical.
			bool exists = operand;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, operand);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_GroupTrack_op_Equality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			_ = left == right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_GroupTrack_op_Inequality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			_ = left != right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_PlayableTrack_op_Implicit()
		{
			UnityEngine.Object operand = null;
			bool exists = operand;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, operand);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_PlayableTrack_op_Equality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			_ = left == right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Timeline_PlayableTrack_op_Inequality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			_ = left != right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_StateGraphAsset_op_Implicit()
		{
			// The StateGraphAsset stubs follow the same three shapes as the Timeline ones.
			UnityEngine.Object operand = null;
			bool exists = operand;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, operand);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_StateGraphAsset_op_Equality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			_ = left == right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_StateGraphAsset_op_Inequality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			_ = left != right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_StateMachine_op_Implicit()
		{
			// StateMachine's implicit conversion is likewise the one declared on
			// UnityEngine.Object.
			UnityEngine.Object operand = null;
			bool exists = operand;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, operand);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_StateMachine_op_Equality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			_ = left == right;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_StateMachine_op_Inequality()
		{
			UnityEngine.Object left = null;
			UnityEngine.Object right = null;
			_ = left != right;
			// This is the last invoker, for StateMachine inequality, and as everywhere its type
			// arguments are what the build needs.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, left, right);
			invoker.Invoke(null);
		}
	}
}
