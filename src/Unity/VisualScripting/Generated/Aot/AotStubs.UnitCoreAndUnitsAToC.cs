/*
 * Gives Unity's build concrete, visible uses of UnityEngine.Object's implicit bool conversion, its
 * == and != operators, and two closed StaticFunctionInvoker types, which lets ahead-of-time builds
 * and code stripping keep them. The methods come in threes per name prefix: _op_Implicit,
 * _op_Equality and _op_Inequality. Every trio has the same body apart from its name. Each body
 * evaluates the operator on default locals and discards the result. It then constructs an invoker
 * with a null argument and calls Invoke on it twice. None of the methods takes parameters, returns
 * a value, reads shared state or calls another method here.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

using Unity.VisualScripting;
namespace Unity.VisualScripting.Generated.Aot { 
    public partial class AotStubs {
        /// <summary>
        /// PreserveAttribute from UnityEngine.Scripting tells Unity's managed code stripping to
        /// keep this method even when no caller references it. None of the methods here calls
        /// another, so without the attribute this method and the references inside it could be
        /// stripped from a player build.
        /// </summary>
        [Preserve]
        public static void SettingPause_op_Implicit() {
            // UnityEngine.Object is a reference type, so default makes @obj null. The @ prefix is
            // only C# verbatim-identifier syntax and does not change the variable.
            UnityEngine.Object @obj = default;
            // The cast resolves to UnityEngine.Object's implicit conversion to bool, which is true
            // only for an existing, not-destroyed object. Here @obj is null, so it yields false,
            // and the discard drops that value.
            _ = (Boolean)@obj;
            // The generic arguments mirror the conversion's signature: one UnityEngine.Object
            // input and a Boolean result. The constructor receives null, and no other setup
            // happens before Invoke.
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            // This call passes the leading null and then the single operand, in the same order as
            // the generic parameters are listed.
            __node.Invoke(null, @obj);
            // The second call passes only the leading null, so a second Invoke call shape is
            // referenced. Both calls use the same __node instance.
            __node.Invoke(null);
        }
        [Preserve]
        public static void SettingPause_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // Both locals are statically typed UnityEngine.Object, so == binds to Unity's
            // overloaded operator rather than plain reference equality. With both operands null,
            // it returns true.
            _ = @obj == @other;
            // Three generic arguments match the binary operator: two UnityEngine.Object operands
            // and a Boolean result.
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            // Operands go in declaration order, @obj then @other, matching the first and second
            // generic parameters.
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void SettingPause_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // != is the negation of the overloaded ==, so with the same pair of nulls it returns
            // false.
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Shuying_op_Implicit() {
            UnityEngine.Object @obj = default;
            // The Shuying prefix does not change the types involved. The local is typed
            // UnityEngine.Object, so this references the same base-class conversion as the
            // SettingPause trio.
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Shuying_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj == @other;
            // This is the same closed invoker type built in SettingPause_op_Equality. Each method
            // still constructs its own instance, so removing one trio leaves the references in
            // every other trio in place.
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Shuying_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void TextShow_op_Implicit() {
            UnityEngine.Object @obj = default;
            // The discard assignment is needed because C# does not accept a bare cast or
            // comparison as a statement; the expression alone would not compile.
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void TextShow_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj == @other;
            // Building the invoker right after the comparison ties the operator and the matching
            // generic instantiation to one preserved method.
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        /// <summary>
        /// To add a trio for another prefix, copy these three methods and change only the prefix in
        /// the names. Types and bodies stay as they are, since every trio uses UnityEngine.Object
        /// locals.
        /// </summary>
        [Preserve]
        public static void TextShow_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Zuizhongjiesuan_op_Implicit() {
            UnityEngine.Object @obj = default;
            // All twenty prefixes use this same conversion, so this body references nothing that
            // the earlier _op_Implicit methods do not. It still keeps its own Preserve attribute.
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Zuizhongjiesuan_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // The comparison and the invoker steps are independent: neither uses the other's
            // result.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Zuizhongjiesuan_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Enemy_op_Implicit() {
            UnityEngine.Object @obj = default;
            // Across the file there are sixty methods but only three distinct operators and two
            // distinct invoker types. Each added prefix adds three methods and no new operator.
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Enemy_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // Only the Equality and Inequality methods declare @other. The Implicit methods have a
            // single operand because the bool conversion is unary.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Enemy_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemyAttack_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            // StaticFunctionInvoker<UnityEngine.Object, Boolean> is the two-argument form used by
            // every _op_Implicit method. The comparisons use the three-argument form.
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemyAttack_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj == @other;
            // Invoke receives three values here: the leading null, then @obj and @other, one for
            // each operand type in the generic argument list.
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemyAttack_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemyBUFF_op_Implicit() {
            UnityEngine.Object @obj = default;
            // A destroyed UnityEngine.Object would also convert to false, but this local is never
            // assigned, so only the null case is evaluated.
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemyBUFF_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // @other is default as well, so both sides are null. The true result is discarded, and
            // no branch depends on it.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemyBUFF_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            // The final Boolean generic argument is the invoker's result type. It is shared by all
            // three operator kinds.
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemyMove_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            // __node is a local, so nothing here keeps a reference to it after the method returns.
            // Calling the method again builds a fresh instance.
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemyMove_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // If either local were declared as a subclass type that defines its own ==, overload
            // resolution could bind a different operator. Keeping both declared as
            // UnityEngine.Object keeps Unity's operator referenced.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemyMove_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemySP_op_Implicit() {
            UnityEngine.Object @obj = default;
            // Repeating the conversion in each trio adds no state: the method reads only its own
            // default local.
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemySP_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // EnemySP_op_Equality differs from every other _op_Equality method only in its name.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void EnemySP_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Yuanshixingfen_op_Implicit() {
            UnityEngine.Object @obj = default;
            // Writing (Boolean) names the target of an implicit operator explicitly, which gives
            // the discard a typed expression to hold.
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Yuanshixingfen_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Yuanshixingfen_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            // This follows the same two-step pattern as the conversions: the operator first, then
            // an invoker built from null with two Invoke calls.
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Aicunzhe_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Aicunzhe_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // Worked values for every _op_Equality body: obj = null and other = null give true.
            // The paired _op_Inequality body gives false.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Aicunzhe_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Baopochui_op_Implicit() {
            UnityEngine.Object @obj = default;
            // The Baopochui trio contributes no type beyond UnityEngine.Object and Boolean; its
            // body matches the SettingPause conversion exactly.
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Baopochui_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // Unity's == also treats a destroyed object as equal to null. Here, though, only real
            // nulls reach this comparison.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Baopochui_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bazhangge_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            // The one-operand Invoke call lists exactly as many values after the leading null as
            // there are input types in the generic arguments, which is one here.
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bazhangge_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bazhangge_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bear_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bear_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bear_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bingbaochong_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            // The trio order (Implicit, Equality, Inequality) has no effect at runtime, because
            // none of these methods calls another.
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bingbaochong_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bingbaochong_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bingfa_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bingfa_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // A comparison between two freshly defaulted locals needs no scene or loaded assets,
            // so the body can run anywhere the method itself can.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bingfa_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bingyuanlieren_op_Implicit() {
            UnityEngine.Object @obj = default;
            // Like every conversion here, this reads a local that is never written after its
            // default initialisation.
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bingyuanlieren_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Bingyuanlieren_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // Reversing the operands would give the same false result for two nulls. Keeping obj
            // first still matches the invoker's parameter order.
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Chongmu_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Chongmu_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // Only the method name ties this body to the Chongmu prefix; the compiled operator
            // call is identical to the one in every other trio.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Chongmu_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Chuancishou_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            // This is the same two-argument invoker as the other conversions. Nothing
            // distinguishes the Chuancishou instance except the method it lives in.
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Chuancishou_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Chuancishou_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Chuanciyu_op_Implicit() {
            UnityEngine.Object @obj = default;
            _ = (Boolean)@obj;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Chuanciyu_op_Equality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            // Evaluates to true with both locals null, as in every _op_Equality method above.
            _ = @obj == @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
        [Preserve]
        public static void Chuanciyu_op_Inequality() {
            UnityEngine.Object @obj = default;
            UnityEngine.Object @other = default;
            _ = @obj != @other;
            var __node = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(null);
            // This is the last call of the final trio. Like the rest of the file, it adds only
            // another preserved reference to the existing invoker type, and no new operator or
            // type.
            __node.Invoke(null, @obj, @other);
            __node.Invoke(null);
        }
    }
}
