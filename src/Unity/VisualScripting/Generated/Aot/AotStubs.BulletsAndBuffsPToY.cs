/*
 * Declares sixty static methods, three for each of twenty name prefixes, and each one exercises a
 * single UnityEngine.Object operator: bool conversion, equality or inequality. Each method applies
 * that operator to null locals, builds a StaticFunctionInvoker closed over the operator's
 * parameter and result types, and calls Invoke on it twice. The methods take no input, share no
 * state and return nothing, so no call order is needed among them. Their bodies differ only in
 * which operator they use, never in the operand type, so the name prefix does not change what
 * runs. The Preserve attributes on the class and on every method ask Unity's managed code
 * stripping to keep them.
 */
using UnityEngine;

namespace Unity.VisualScripting.Generated.Aot
{
    [UnityEngine.Scripting.Preserve]
    public partial class AotStubs
	{
		/// <summary>
		/// Preserve asks Unity's managed code stripping to keep this method in a build even when no
		/// code calls it. The class carries the same attribute, so the type that holds the stubs is
		/// kept as well.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void PangbeiBullet_op_Implicit()
		{
			// Only UnityEngine is imported, so Object here resolves to UnityEngine.Object and the
			// cast below binds to its bool operator. Adding a using directive for System would
			// make the name ambiguous and stop the file from compiling.
			Object value = null;
			// The cast syntax selects Object's implicit bool operator, whose metadata name
			// op_Implicit the method name echoes. For this null value it yields false, the same
			// result as for a destroyed object.
			bool arg = (bool)value;
			// The type arguments follow the operator's shape: first the single Object parameter,
			// then the bool result as the last argument.
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			// Null is the target because the operator is static and has no instance. The one
			// remaining argument matches the single typed parameter, so this call binds to the
			// typed Invoke overload.
			staticFunctionInvoker.Invoke(null, value);
			// With only a target, this call cannot match the one-parameter typed overload and
			// binds to a different Invoke overload. As a result, both call paths of this closed
			// invoker type are referenced.
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PangbeiBullet_op_Equality()
		{
			// Declaring both operands as UnityEngine.Object rather than object routes == to
			// Unity's overloaded operator. With plain object, the compiler would use built-in
			// reference comparison and op_Equality would never be referenced.
			Object left = null;
			Object right = null;
			// Both operands are null, so Unity's equality yields true.
			bool arg = left == right;
			// The three type arguments are the two operand types followed by the bool result,
			// matching the two-operand, bool-returning signature of op_Equality.
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			// The typed call passes both operands after the null static target, in the same
			// left-then-right order used by the comparison above.
			staticFunctionInvoker.Invoke(null, left, right);
			// This target-only call binds to the untyped overload, as in the conversion stub, so
			// the two-operand invoker type is also referenced through both paths.
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PangbeiBullet_op_Inequality()
		{
			// Inequality takes the same operand types as equality, so this invoker is the same
			// closed type as in the equality stub. The stub still names that type on its own.
			Object left = null;
			Object right = null;
			// Two nulls compare equal, so != yields false here, the opposite of the equality stub.
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// The PangbeiDot stubs repeat the PangbeiBullet bodies exactly. Only the name prefix
		/// differs, and every operation still goes through UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void PangbeiDot_op_Implicit()
		{
			Object value = null;
			// Null converts to false through the same Object operator as the earlier conversion
			// stub.
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PangbeiDot_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			// The constructor receives null, so nothing in this stub gives the invoker a method to
			// describe.
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PangbeiDot_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// Because AotStubs is partial, each stub name must be unique across every declaration of
		/// the class. Pairing the prefix with an operator suffix keeps all sixty names here
		/// distinct.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void PaoBullet_op_Implicit()
		{
			Object value = null;
			// A null Object converts to false. This value does not depend on the PaoBullet prefix.
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PaoBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			// Unity's equality on two nulls gives true, just as in every other equality stub in
			// this file.
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PaoBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// Each prefix follows the same three-method pattern of implicit, equality and inequality,
		/// and each method carries its own Preserve attribute. A new prefix added in the same style
		/// needs all three.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void QiaokeliBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			// The closed type StaticFunctionInvoker<Object, bool> is the same one used by every
			// conversion stub here.
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void QiaokeliBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void QiaokeliBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			// Two null operands are not unequal, so the result is false.
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// The Sakesi stubs use UnityEngine.Object for every operand, as the others do, so renaming
		/// the prefix would not change what runs.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void SakesiBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			// The call passes the static target first and the single operand second, matching the
			// order of the type arguments on the line above.
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void SakesiBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void SakesiBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// The Suanyezidan prefix lacks the Bullet suffix, but its three bodies match the other
		/// triples line for line.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Suanyezidan_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Suanyezidan_op_Equality()
		{
			Object left = null;
			Object right = null;
			// Equality of null with null is true.
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Suanyezidan_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// The Buff-suffixed stubs also go through UnityEngine.Object, so they use the same three
		/// operators as the bullet stubs.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void SuiguBuff_op_Implicit()
		{
			Object value = null;
			// Converting null to bool gives false.
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void SuiguBuff_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void SuiguBuff_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// SuiguBullet sits beside SuiguBuff. Each has its own three stubs, even though their
		/// bodies match.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void SuiguBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void SuiguBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			// The three type arguments list left, right and the result, the same as in the earlier
			// equality stubs.
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void SuiguBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// Every local in these stubs starts as null and is never reassigned, so each operator
		/// result is fixed: false for conversion, true for equality and false for inequality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void SuliaoBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void SuliaoBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void SuliaoBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// The Ta stubs keep the pattern. The local named arg in each body only receives the
		/// operator's result.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void TaBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void TaBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void TaBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// The Talulahuo prefix has no Bullet or Buff suffix, yet its body matches the other
		/// conversion stubs.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Talulahuo_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Talulahuo_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void Talulahuo_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			// Inequality between two nulls gives false.
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void WangBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void WangBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void WangBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// WangqiushushiBUFF is written with an upper-case suffix, and the method names keep that
		/// spelling exactly as written.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void WangqiushushiBUFF_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void WangqiushushiBUFF_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void WangqiushushiBUFF_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// WangqiushushiBullet shares its leading word with the BUFF stubs above but has its own
		/// three methods.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void WangqiushushiBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void WangqiushushiBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			// The same two-operand invoker type appears again here, closed over Object, Object and
			// bool.
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void WangqiushushiBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// The Xueqiu conversion stub follows the same three steps as the others: apply the
		/// operator to null, build the invoker, then invoke it through both overloads.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void XueqiuBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void XueqiuBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void XueqiuBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// XuesiBuff and XuesiBullet each get a full triple, even though their bodies are
		/// identical.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void XuesiBuff_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void XuesiBuff_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void XuesiBuff_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void XuesiBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void XuesiBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void XuesiBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// XuewuBomb uses a Bomb suffix, but its operators still act on UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void XuewuBomb_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void XuewuBomb_op_Equality()
		{
			Object left = null;
			Object right = null;
			// Null equals null, so this is true.
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void XuewuBomb_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// YangBullet repeats the conversion pattern: null converts to false, and the invoker is
		/// called with and without the operand.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void YangBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void YangBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void YangBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		/// <summary>
		/// YijiaBullet's triple is the last in the class and keeps the same order as the rest:
		/// implicit, equality, inequality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void YijiaBullet_op_Implicit()
		{
			Object value = null;
			bool arg = (bool)value;
			StaticFunctionInvoker<Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, bool>(null);
			staticFunctionInvoker.Invoke(null, value);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void YijiaBullet_op_Equality()
		{
			Object left = null;
			Object right = null;
			bool arg = left == right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			staticFunctionInvoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void YijiaBullet_op_Inequality()
		{
			Object left = null;
			Object right = null;
			// The last comparison in the class also works on two nulls and yields false.
			bool arg = left != right;
			StaticFunctionInvoker<Object, Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			staticFunctionInvoker.Invoke(null, left, right);
			// This final target-only call, like every second Invoke here, binds to the untyped
			// overload rather than the typed one.
			staticFunctionInvoker.Invoke(null);
		}
	}
}
