/*
 * Holds parameterless static stubs that spell out UnityEngine.Object's operators: the implicit
 * conversion to bool, == and !=. Each stub first applies the operator directly as a C# expression.
 * It then builds a StaticFunctionInvoker closed over that operator's parameter and return types
 * and calls it. The steps run in a fixed order: default-valued operands, operator result into an
 * unread local, invoker construction with null, Invoke with the operands, then Invoke with the
 * target alone. Each stub carries [Preserve], so Unity's code stripping keeps it and the operator
 * uses and invoker types it names. No state is shared between stubs.
 */
using System;
using Unity.VisualScripting;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		#pragma warning disable 219

		#region TMPro

		/// <summary>
		/// Applies != to two null Object references. Unity's overloaded operator treats both sides
		/// as null, so result is false here. The type in the method name never appears in the body,
		/// because the operands are typed as UnityEngine.Object and the compiler binds to the
		/// operator declared there.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_PackageResourceImporterWindow_op_Inequality()
		{
			// default(UnityEngine.Object) is null, so the value is irrelevant. Only the static
			// type matters, because it decides which operator overload is compiled. Typing these
			// locals as a derived class would still bind Object's operator, since user-defined
			// operators are looked up in base classes.
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 != arg1;

			// The type arguments mirror the operator signature in order: two Object parameters,
			// then the bool return. Swapping in the named type would produce a different closed
			// generic type from the one matching the operator as declared.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// The target is null because the operator is static and has no instance to run on. The
			// two operands follow in parameter order, matching the first two type arguments.
			invoker.Invoke(null, arg0, arg1);

			// This is a second call form that passes the target alone, with no operands. Together
			// with the call above, both ways of reaching Invoke on this closed invoker type are
			// referenced.
			invoker.Invoke(null);
		}

		/// <summary>
		/// Uses UnityEngine.Object's implicit conversion to bool, which Unity defines as an
		/// existence check. For the null arg0 the conversion yields false.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_ScrollbarEventHandler_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			// Assigning an Object to a bool local is what triggers the implicit operator.
			// Declaring result as var or object would compile no conversion at all.
			bool result = arg0;

			// This invoker has only two type arguments, for the single Object parameter and the
			// bool return, because the conversion takes one operand.
			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// The null target is followed by the conversion's single operand, so the argument
			// count matches the two-type-argument invoker.
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		/// <summary>
		/// This stub has the same shape but uses ==. With two null operands Unity's equality
		/// returns true, the opposite of the false computed by the != stubs.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_ScrollbarEventHandler_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// Both sides are Object, so this binds UnityEngine.Object's == rather than plain
			// reference equality, which matters for destroyed objects though not for these nulls.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The body is identical to the != stub at the top of the region; only the method name
		/// differs. Each named type gets its own preserved entry point.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_ScrollbarEventHandler_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The SelectionCaret group repeats the conversion, == and != order used for
		/// ScrollbarEventHandler. The three bodies differ only in operand count and operator.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SelectionCaret_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			// Here arg0 is null, so the implicit conversion returns false. A live object would
			// give true, and a destroyed but still-referenced one would give false under Unity's
			// existence check.
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_SelectionCaret_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// result receives true for two nulls. No other code in the stub reads it, which is why
			// the CS0219 warning is suppressed above.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_SelectionCaret_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The Settings stubs keep the same signatures as the other groups: every parameter is
		/// UnityEngine.Object, even though the name refers to a specific type.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Settings_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// Invoke receives exactly the operand that the direct expression above used. The
			// invoker is not given the bool computed by the expression.
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_Settings_op_Equality()
		{
			// The two operands are separate locals even though both are null. This keeps the
			// argument list shaped like the operator's two parameters for the invoker call below.
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_Settings_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The SpriteAnimator conversion stub follows the same pattern: one null operand, with
		/// false as the conversion result.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SpriteAnimator_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		/// <summary>
		/// With two null operands, the == stub here records true in result.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SpriteAnimator_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The != stub for SpriteAnimator records false in result for two nulls. Only the method
		/// name separates it from the other != stubs.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SpriteAnimator_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The SpriteAsset group starts here with the conversion to bool. Its operand and invoker
		/// types are the same as in every other conversion stub in this class.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SpriteAsset_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_SpriteAsset_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// Unity's == on two nulls gives true here. If the declared types were changed to
			// something other than Object, a different operator or reference equality could bind
			// instead.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_SpriteAsset_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// The != on null operands gives false, mirroring the == stub just above.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The StyleSheet group applies the same three operators to default Object values.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_StyleSheet_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// The target argument stays null for every static operator call in this class, because
			// no stub passes an instance.
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_StyleSheet_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// The == stub for StyleSheet yields true for the two nulls.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_StyleSheet_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The SubMesh group keeps the conversion, == and != order; only the method names change.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SubMesh_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// Invoke with the lone operand of the conversion, which matches the single Object type
			// argument.
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_SubMesh_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// With both operands null, the == stub yields true.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_SubMesh_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// With both operands null, the != stub yields false.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The SubMeshUI conversion stub follows the same sequence of locals, invoker and the two
		/// Invoke calls.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SubMeshUI_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_SubMeshUI_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// The == stub here records true for two nulls.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TMPro_TMP_SubMeshUI_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// The != stub here records false for two nulls.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		#endregion

		#region UnityEditor.Timeline

		/// <summary>
		/// The Timeline region uses exactly the same Object-typed bodies, so grouping by region
		/// sorts only the method names, not the code.
		/// </summary>
		[Preserve]
		public static void TimelinePreferences_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			// The conversion of a null Object to bool gives false, as in every conversion stub.
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// The operand follows the null static target.
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TimelinePreferences_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// Both operands are null, so == gives true.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TimelinePreferences_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// Both operands are null, so != gives false.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// TimelineProjectSettings gets the same conversion, == and != stubs as TimelinePreferences
		/// above.
		/// </summary>
		[Preserve]
		public static void TimelineProjectSettings_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// The single-operand Invoke matches the two-type-argument invoker built just before
			// it.
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TimelineProjectSettings_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// Unity's == returns true when both operands are null.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void TimelineProjectSettings_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// The operands are passed in the same order as the direct != expression above.
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		#endregion

		#region Unity.VisualScripting

		/// <summary>
		/// The Visual Scripting region uses the same Object-based bodies for its two named types.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_AnimatorMessageListener_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			// This conversion to bool yields false for the default null operand.
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void Unity_VisualScripting_AnimatorMessageListener_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// == yields true for two null Object operands.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void Unity_VisualScripting_AnimatorMessageListener_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// != yields false for the same pair of nulls.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The MacroScriptableObject stubs follow the same conversion, == and != order.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_MacroScriptableObject_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// The call passes the static null target, then the single operand.
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void Unity_VisualScripting_MacroScriptableObject_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// The == result of true for the nulls is discarded like every other result.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void Unity_VisualScripting_MacroScriptableObject_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// The two operands follow the null target, matching the three type arguments of this
			// invoker.
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		#endregion

		#region UnityEngine.UI

		/// <summary>
		/// The UI region repeats the pattern for each named component type, still typed only as
		/// UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Button_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			// The implicit conversion yields false for null.
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_Button_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// == yields true for the two default operands.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_Button_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// != yields false for the two default operands.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The Dropdown conversion stub follows the same shape as Button's.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Dropdown_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_Dropdown_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// Here too, two null Objects compare equal under Unity's ==.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_Dropdown_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// Two null Objects are not unequal, so result is false.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The GraphicRaycaster conversion stub is the same one-operand form.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_GraphicRaycaster_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// The invoker is called with the null target and one operand.
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_GraphicRaycaster_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// The == stub records true for the nulls.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_GraphicRaycaster_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// The != stub records false for the nulls.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The Image group starts with the conversion to bool.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Image_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_Image_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// == on two nulls gives true.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_Image_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// != on two nulls gives false.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The InputField conversion stub uses the single Object operand.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_InputField_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_InputField_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// The == stub here records true.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_InputField_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// The != stub here records false.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The AspectRatioFitter group uses the same three stub bodies.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_AspectRatioFitter_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_AspectRatioFitter_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// == on the null pair gives true.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UI_AspectRatioFitter_op_Inequality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// != on the null pair gives false.
			bool result = arg0 != arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0, arg1);

			invoker.Invoke(null);
		}

		/// <summary>
		/// The CanvasScaler conversion stub yields false for its null operand.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_CanvasScaler_op_Implicit()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			bool result = arg0;

			StaticFunctionInvoker<UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker.Invoke(null, arg0);

			invoker.Invoke(null);
		}

		/// <summary>
		/// This is the last stub before the CS0219 warning is restored; it computes true for two
		/// nulls under Unity's ==.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_CanvasScaler_op_Equality()
		{
			UnityEngine.Object arg0 = default(UnityEngine.Object);
			UnityEngine.Object arg1 = default(UnityEngine.Object);
			// As in every == stub, result holds true and is never read.
			bool result = arg0 == arg1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// The null target comes first, then both operands, matching the invoker's Object,
			// Object, bool type arguments.
			invoker.Invoke(null, arg0, arg1);

			// The target-only call closes the stub, as in all the others.
			invoker.Invoke(null);
		}

		#endregion

		#pragma warning restore 219
	}
}
