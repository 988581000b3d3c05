/*
 * Holds static methods marked with Unity's Preserve attribute. Each one first writes out, in
 * ordinary C#, one of three UnityEngine.Object operators: the implicit bool conversion, == or !=.
 * It then builds a StaticFunctionInvoker whose type arguments match that operator and calls it
 * twice. Every method body follows the same pattern under a different name prefix, and every value
 * is a default, so the methods compute nothing useful; what they carry is the concrete operator
 * calls and closed generic invoker types they reference. Preserve keeps managed code stripping
 * from removing the methods, and with them those references. No method reads or writes a field, so
 * none depends on another having run.
 */
using System;
using System.Reflection;
using Unity.Collections;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.Scripting;
using UnityEngine.UI;
using UnityEngine.Serialization;
using Object = UnityEngine.Object;
namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        // Operator-methods of Men
        [Preserve] public static void Men_op_Implicit()
        {
            // default(Object) is null for this reference type, so the conversion below always sees
            // a null operand; the stub needs the operator to be named, not a live object.
            Object obj_1 = default(Object);
            // UnityEngine.Object's implicit bool returns false for a null or destroyed object, so
            // here b_1 is false; the local exists because C# does not accept a bare cast as a
            // statement.
            bool b_1 = (bool)obj_1;
            // The type arguments give the parameter type first and the return type last, mirroring
            // a conversion that takes Object and yields bool; the MethodInfo passed is null, so
            // what this line pins down is the closed type StaticFunctionInvoker<Object, bool>.
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            // A static operator has no instance, so the target is null and obj_1 fills the single
            // typed argument slot.
            sfi_1.Invoke(null, obj_1);
            // This call passes the target alone, with nothing for the operator's parameter, so
            // whichever Invoke overload accepts that shape is referenced alongside the call above.
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Men_op_Equality()
        {
            // Both operands start as null, which is the one case Unity's equality handles without
            // touching a native object.
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // Unity's overloaded == treats two nulls as equal, so b_1 is true in this trace: null
            // == null gives true.
            bool b_1 = obj_1 == obj_2;
            // Three type arguments here: two Object parameters, then the bool result, matching a
            // binary operator rather than the one-argument conversion.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            // The two typed arguments are passed in the order the operator declares them, after
            // the null target.
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Men_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // != is the negation of Unity's ==, so for two nulls b_1 is false.
            bool b_1 = obj_1 != obj_2;
            // Same closed invoker type as the equality stub; it is built again here, not shared.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Mogutou
        [Preserve] public static void Mogutou_op_Implicit()
        {
            // Same null operand as the Men conversion stub; a new prefix reuses the body without
            // change.
            Object obj_1 = default(Object);
            bool b_1 = (bool)obj_1;
            // To cover an operator with a different signature, these type arguments must be
            // changed to match it exactly, or the referenced generic type will not be the one that
            // is needed.
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Mogutou_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // If obj_1 and obj_2 were two different destroyed objects, Unity's == would still not
            // report them equal to each other, only to null; with both null, as here, the result
            // is true.
            bool b_1 = obj_1 == obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Mogutou_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // The comparison is kept as an expression assigned to a local because a bare
            // comparison is not a valid C# statement.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Mulie
        [Preserve] public static void Mulie_op_Implicit()
        {
            Object obj_1 = default(Object);
            // A destroyed object would also convert to false, so this line gives false whether
            // obj_1 is null or dead.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            // The invoker created above is discarded when the method returns; no invoker is cached
            // between stubs.
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Mulie_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // The equality result is never read; only the call to the operator matters here.
            bool b_1 = obj_1 == obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Mulie_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 != obj_2;
            // Both Invoke calls on this invoker go through the same instance, so the two call
            // shapes share one closed type.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Niu
        [Preserve] public static void Niu_op_Implicit()
        {
            Object obj_1 = default(Object);
            // With obj_1 null, the trace is: operand null, conversion returns false, b_1 holds
            // false.
            bool b_1 = (bool)obj_1;
            // One parameter type and one return type, the same pairing used by every conversion
            // stub in this class.
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Niu_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // The == here resolves to UnityEngine.Object's overload, not reference equality,
            // because both locals are statically typed as Object.
            bool b_1 = obj_1 == obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Niu_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 != obj_2;
            // Argument order matches the two-parameter operator; swapping obj_1 and obj_2 would
            // not change the result for two nulls.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Sakazinu
        [Preserve] public static void Sakazinu_op_Implicit()
        {
            Object obj_1 = default(Object);
            // This cast needs the Object alias declared at the top; without it, Object would be
            // ambiguous between System.Object and UnityEngine.Object.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            // The target is null in both Invoke calls because no instance exists for a static
            // operator.
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Sakazinu_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // For two null operands the comparison gives true, as in the other equality stubs.
            bool b_1 = obj_1 == obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Sakazinu_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 != obj_2;
            // The invoker's generic arguments must stay Object, Object, bool to match a binary
            // operator returning bool.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Sakesi
        [Preserve] public static void Sakesi_op_Implicit()
        {
            Object obj_1 = default(Object);
            // Conversion of a null Object, yielding false; the value is kept only so the line
            // forms a statement.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            // Only the target is passed in this call, leaving the operator's parameter unfilled.
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Sakesi_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // With obj_1 and obj_2 both null, b_1 evaluates to true.
            bool b_1 = obj_1 == obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Sakesi_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 != obj_2;
            // The invoker is built with a null MethodInfo, so it is tied to no real operator
            // method.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Shadao
        [Preserve] public static void Shadao_op_Implicit()
        {
            Object obj_1 = default(Object);
            // Same conversion as the earlier stubs; each name prefix has its own copy of the body.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shadao_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // Two nulls compare equal under Unity's ==, giving true.
            bool b_1 = obj_1 == obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shadao_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // The inequality of two nulls is false, being the negation of the equality result.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Shanxuegui
        [Preserve] public static void Shanxuegui_op_Implicit()
        {
            Object obj_1 = default(Object);
            // UnityEngine.Object converts to false when null, so b_1 is false.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shanxuegui_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Two Object parameters and a bool result; a method with a different arity would need
            // a different invoker type.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shanxuegui_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // For null and null, != yields false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Shanbi
        [Preserve] public static void Shanbi_op_Implicit()
        {
            Object obj_1 = default(Object);
            // The operand is the default value, null, so the conversion returns false.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shanbi_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // This invoker type matches the equality operator's two parameters and bool return.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shanbi_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // Inequality result for two nulls: false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Shitouren
        [Preserve] public static void Shitouren_op_Implicit()
        {
            Object obj_1 = default(Object);
            // Null converts to false under Unity's implicit bool.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shitouren_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Typed arguments come after the null target, in declaration order.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shitouren_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 != obj_2;
            // != on two null Objects gives false.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Shuidunrenzhe
        [Preserve] public static void Shuidunrenzhe_op_Implicit()
        {
            Object obj_1 = default(Object);
            // b_1 is false here, since obj_1 is null.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shuidunrenzhe_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Same closed type as the other equality stubs, StaticFunctionInvoker<Object, Object,
            // bool>.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shuidunrenzhe_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // Two nulls are equal under Unity's ==, so != gives false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Shuishou
        [Preserve] public static void Shuishou_op_Implicit()
        {
            Object obj_1 = default(Object);
            // A null operand converts to false.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shuishou_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // The first Invoke supplies both operands explicitly; the second supplies none.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Shuishou_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // Negation of null == null: false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Suanyechong
        [Preserve] public static void Suanyechong_op_Implicit()
        {
            Object obj_1 = default(Object);
            // Converting null yields false, kept in b_1.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Suanyechong_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Both operands are null, so equality holds.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Suanyechong_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // With both operands null, the result is false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Suigu
        [Preserve] public static void Suigu_op_Implicit()
        {
            Object obj_1 = default(Object);
            // Null operand, so the conversion returns false.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Suigu_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Invoker type arguments follow parameter, parameter, return.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Suigu_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // For null and null, != evaluates to false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Suliao
        [Preserve] public static void Suliao_op_Implicit()
        {
            Object obj_1 = default(Object);
            // The cast resolves to UnityEngine.Object's conversion, returning false for null.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Suliao_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Equality invoker with the same generic shape as the others.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Suliao_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // The inequality of two nulls is false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        // Operator-methods of Suzhu
        [Preserve] public static void Suzhu_op_Implicit()
        {
            Object obj_1 = default(Object);
            // obj_1 is null, so b_1 is false.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Suzhu_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Both typed arguments are null defaults.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Suzhu_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // For two nulls, != gives false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Pangbei_op_Implicit()
        {
            // This stub has no group heading above it but follows the same conversion pattern;
            // null converts to false.
            Object obj_1 = default(Object);
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Pangbei_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Same two-parameter invoker as the other equality stubs.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Pangbei_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // Null against null under != yields false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Qiaokelichong_op_Implicit()
        {
            Object obj_1 = default(Object);
            // The conversion of the null default gives false.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Qiaokelichong_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // The invoker is created per call and dropped at return.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Qiaokelichong_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // Inequality of two null operands: false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void PaoGod_op_Implicit()
        {
            Object obj_1 = default(Object);
            // b_1 is false for the null operand.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void PaoGod_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Parameter types Object and Object, then bool.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void PaoGod_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // != on two nulls gives false.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Reid_op_Implicit()
        {
            Object obj_1 = default(Object);
            // Null converts to false.
            bool b_1 = (bool)obj_1;
            var sfi_1 = new StaticFunctionInvoker<Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Reid_op_Equality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            bool b_1 = obj_1 == obj_2;
            // Both operands null, equality true, invoker type matching a binary operator.
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            sfi_1.Invoke(null);
        }
        [Preserve] public static void Reid_op_Inequality()
        {
            Object obj_1 = default(Object);
            Object obj_2 = default(Object);
            // For null and null, != is false, the last of the three operator stubs under this
            // prefix.
            bool b_1 = obj_1 != obj_2;
            var sfi_1 = new StaticFunctionInvoker<Object, Object, bool>(default(MethodInfo));
            sfi_1.Invoke(null, obj_1, obj_2);
            // Passing only the target ends the method; nothing is returned and no state is left
            // behind.
            sfi_1.Invoke(null);
        }
}}
