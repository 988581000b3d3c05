/*
 * Keeps UnityEngine.Object's equality, inequality and implicit bool operators reachable, along
 * with the StaticFunctionInvoker instantiations that wrap them, for a list of UnityEngine.UI
 * component types and one UnityEngine.UIElements type. Each stub carries Unity's Preserve
 * attribute, so managed code stripping keeps the stub and everything it references. A stub
 * evaluates its operator once on null operands, builds a StaticFunctionInvoker closed over the
 * operator's parameter and return types, and calls two Invoke overloads on it. The stubs share no
 * state and need no call order. In each method name, the part before op_ names the UI type and the
 * part after names the operator.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Both operands are typed as UnityEngine.Object because that is where the operator is
        /// declared. A CanvasScaler comparison binds the same method, so a stub named for
        /// CanvasScaler still references Object's operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_CanvasScaler_op_Inequality()	
		{
			// Null operands are enough, since the statement only has to reference the operator.
			// Unity's Object comparison accepts null on either side.
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			// A bare comparison is not a valid C# statement, so the result goes to the discard.
			// With both operands null, Unity's inequality returns false here.
			_ = __a != __b;
			// The type arguments follow the operator's shape: two UnityEngine.Object parameters,
			// then bool as the result type. Naming this closed generic type in code gives an
			// ahead-of-time build a concrete instantiation to compile.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// This Invoke form takes a null first argument followed by both operands, matching the
			// two-parameter signature the invoker was closed over.
			__f1.Invoke(null, __a, __b);
			// This Invoke form takes only the null first argument, so this overload is referenced
			// as well. The return values of both calls are ignored.
			__f1.Invoke(null);
		}
		/// <summary>
		/// Implicit stubs reference UnityEngine.Object's conversion to bool, the operator behind
		/// writing a component reference directly in a condition.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ContentSizeFitter_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			// The cast calls the implicit operator explicitly. A null reference yields false, and
			// Unity also answers false for an object whose native side has been destroyed.
			_ = (bool)__c;
			// One operand means a two-argument invoker, UnityEngine.Object in and bool out, unlike
			// the three-argument form the comparison stubs use.
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// This call passes a null first argument and the single operand. The next line calls
			// the overload with only the first argument, so that overload is kept too.
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		/// <summary>
		/// Equality stubs mirror the inequality stub above. They differ only in the operator they
		/// reference; the closed invoker type is the same.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ContentSizeFitter_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			// Two nulls compare equal under Unity's operator, so this evaluates to true and is
			// discarded.
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// After this stub, ContentSizeFitter has all three stubs: implicit, equality, inequality.
		/// Every type from here through Shadow repeats that triple in the same order.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ContentSizeFitter_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// Conversion stubs name their local __c and their invoker __f2, while comparison stubs use
		/// __a, __b and __f1. The names are local to each method, so they never collide.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_GridLayoutGroup_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		/// <summary>
		/// Each stub declares its own locals and invoker, so removing or editing one stub does not
		/// affect any other.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_GridLayoutGroup_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// op_Inequality, op_Equality and op_Implicit are the .NET metadata names of the !=, == and
		/// implicit conversion operators. The method names reuse them after the type segment.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_GridLayoutGroup_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// The HorizontalLayoutGroup stubs match the GridLayoutGroup ones word for word; only the
		/// method names tie them to a type.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_HorizontalLayoutGroup_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_HorizontalLayoutGroup_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_HorizontalLayoutGroup_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// To add a type, copy a whole triple and change only the type segment of each method name.
		/// The bodies never mention the type, because they work through UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_LayoutElement_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_LayoutElement_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// Keep the Preserve attribute on any new stub. Without it, code stripping can remove the
		/// stub, and the references it holds go with it.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_LayoutElement_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// VerticalLayoutGroup follows the same triple. Its inequality stub, like the others,
		/// discards false for two null operands.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_VerticalLayoutGroup_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_VerticalLayoutGroup_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// The inequality stubs and the equality stubs share the three-argument invoker type. A
		/// change to the comparison signature would have to change both generic argument lists in
		/// step.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_VerticalLayoutGroup_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// The Mask stubs bind the same UnityEngine.Object operators as the layout types above.
		/// Behaviour never depends on the type in the name.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Mask_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Mask_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// Method names must stay unique across every part of the partial class AotStubs, because
		/// all parts merge into one type. A duplicate name in any other part would fail to compile.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Mask_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// RawImage's conversion stub gives false for its null operand, the same result every
		/// implicit stub here produces.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_RawImage_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_RawImage_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_RawImage_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// The RectMask2D stubs keep the mixed-case segment exactly as the type is spelled, so the
		/// method names can be matched to types by text.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_RectMask2D_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_RectMask2D_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_RectMask2D_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// Scrollbar starts another triple. As before, the conversion invoker has two type
		/// arguments and the comparison invokers three.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Scrollbar_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Scrollbar_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Scrollbar_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// The ScrollRect stubs follow the same pattern. Neither the null constructor argument nor
		/// the null operands carry data; what matters is that the constructor and both Invoke
		/// overloads are referenced.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ScrollRect_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ScrollRect_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ScrollRect_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// The Selectable stubs reference the same Object operators again. Any
		/// UnityEngine.Object-derived type needs only this three-method shape.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Selectable_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Selectable_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Selectable_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// In the Slider triple, the equality stub yields true and the inequality stub false for
		/// their null pairs, the same results as in every other triple.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Slider_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Slider_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Slider_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// The Text stubs follow the same order: conversion first, then equality, then inequality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Text_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Text_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Text_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// In the Toggle triple, only the method name differs from the Text stubs above.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Toggle_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Toggle_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Toggle_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// ToggleGroup gets its own triple even though Toggle precedes it; the two type segments
		/// stay distinct, so no name clashes.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ToggleGroup_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ToggleGroup_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ToggleGroup_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// Outline's stubs start the last UnityEngine.UI group; the bodies stay unchanged.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Outline_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Outline_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Outline_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// PositionAsUV1 keeps its digit in the type segment; the method name is a valid identifier
		/// as written.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_PositionAsUV1_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_PositionAsUV1_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_PositionAsUV1_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// Shadow is the last UnityEngine.UI type in this file. Its inequality stub closes the
		/// final full triple.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Shadow_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Shadow_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Shadow_op_Inequality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a != __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
		/// <summary>
		/// PanelEventHandler is in UnityEngine.UIElements rather than UnityEngine.UI, and the
		/// method name records this with a UIElements segment. The body is the same as for the UI
		/// types.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UIElements_PanelEventHandler_op_Implicit()	
		{
			UnityEngine.Object __c = null;
			_ = (bool)__c;
			StaticFunctionInvoker<UnityEngine.Object, bool> __f2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			__f2.Invoke(null, __c);
			__f2.Invoke(null);
		}
		/// <summary>
		/// For PanelEventHandler, the file holds the bool conversion and this equality stub. The
		/// two nulls again compare equal, giving true.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UIElements_PanelEventHandler_op_Equality()	
		{
			UnityEngine.Object __a = null;
			UnityEngine.Object __b = null;
			_ = __a == __b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> __f1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			__f1.Invoke(null, __a, __b);
			__f1.Invoke(null);
		}
    }
}
