/*
 * Each method below, marked with Preserve, covers one operator that a named type inherits from
 * UnityEngine.Object: the implicit bool conversion, == or !=. A method uses that operator once as
 * a plain C# expression on default values. It then uses it again through a StaticFunctionInvoker
 * closed over the same parameter and result types, calling both the typed Invoke overload and the
 * target-only one. An ahead-of-time build cannot create generic instantiations at run time, so it
 * must find these concrete uses in code. The methods take no input, share no state and need no
 * call order.
 */
using System;
using Unity.VisualScripting;
using Unity.VisualScripting.FullSerializer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Scripting;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;
namespace Unity.VisualScripting.Generated.Aot
{
    // Needed to generate AOT stubs for delegate invocations
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve keeps this method, and the operator call and generic instantiation it mentions,
        /// from being removed by Unity's managed code stripping.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ZibaoBomb_op_Implicit()
        {
            // default gives a null reference, so the cast below is false. UnityEngine.Object's
            // bool conversion is true only for an object that exists and has not been destroyed.
            UnityEngine.Object arg0 = default;
            // Writing the conversion as an expression makes the build hold a direct call to the
            // inherited operator. The bool is kept only in this local.
            bool __implicit = (bool)arg0;

            // The constructor gets null instead of a method. What matters is the closed type
            // StaticFunctionInvoker<UnityEngine.Object, bool>: one parameter and a bool result.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The target is null because the operator is static. arg0 fills the one typed
            // parameter, so this reaches the typed Invoke overload of this instantiation.
            invoker.Invoke(null, arg0);
            // Passing only a target reaches a second Invoke overload of the same instantiation, so
            // both call paths exist ahead of time.
            invoker.Invoke(null);
        }
        /// <summary>
        /// Same pattern for ==: two UnityEngine.Object operands and a bool result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ZibaoBomb_op_Equality()
        {
            // Both operands are null by default, so the comparison below is true. Unity's == also
            // treats a destroyed object as equal to null.
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            // Three type arguments make a different closed type from the one-parameter invoker
            // above. Each operator arity therefore needs its own instantiation.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The target is again null, and both operands go through the typed overload.
            invoker.Invoke(null, arg0, arg1);
            // This is the target-only overload of the two-parameter invoker.
            invoker.Invoke(null);
        }
        /// <summary>
        /// != is the negation of Unity's ==, so with two null defaults it yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ZibaoBomb_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            // This is the same closed type as in the equality method, since both operators share
            // the shape (UnityEngine.Object, UnityEngine.Object) to bool.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The operands are typed UnityEngine.Object, not the named type, because the operators are
        /// declared there and bound statically. The methods for each derived type therefore reach
        /// the same operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ZizaiBullet_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            // For example, if arg0 referred to an object that had been destroyed, this cast would
            // give false even though the reference is not null.
            bool __implicit = (bool)arg0;

            // Generic arguments list the parameter types first and the result type last.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For ==, two distinct live objects compare false, the same instance compares true, and a
        /// live object against null compares false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ZizaiBullet_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            // With both defaults null the expression is true. The value is not read again; only
            // the operator call matters.
            bool opEquality = arg0 == arg1;

            // The two parameters and bool result match the operator's signature exactly, which is
            // what the instantiation must mirror.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For !=, a live object against null gives true, while a destroyed object against null
        /// gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ZizaiBullet_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            // This keeps a direct call to the inequality operator alongside the invoker path
            // below.
            bool opInequality = arg0 != arg1;

            // It uses the same two-parameter closed type as the equality method for this type.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next type. Its body matches the earlier ones,
        /// since only UnityEngine.Object appears in it.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ZizaiSkill_op_Implicit()
        {
            // With a null default, the conversion below returns false.
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For ==, the invoker type cannot be created for these arguments at run time in an
        /// ahead-of-time build, so it must be written out here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ZizaiSkill_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The typed overload receives two null operands and a null target.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality operator for the same type, with two null operands, so the local
        /// below is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ZizaiSkill_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the bool conversion again. A null or destroyed object gives false and a live one
        /// gives true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void vvanBullet_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            // This is the same one-parameter closed type as every earlier implicit-conversion
            // method.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For ==, null against null gives true here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void vvanBullet_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The typed call mirrors the operator's two-operand form.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For !=, the expected result with both defaults is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void vvanBullet_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void vvanSkill_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            // The cast runs the inherited UnityEngine.Object operator, which gives false for null.
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void vvanSkill_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            // Two operand types and a bool result make up the invoker's closed type.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method. With equal null operands the result is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void vvanSkill_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the bool conversion for the next type. Its body depends only on
        /// UnityEngine.Object, not on the named type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectDestroy_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            // default is null, so this yields false.
            bool __implicit = (bool)arg0;

            // The invoker is constructed with null and used only for its type.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For ==, both null operands give true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectDestroy_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The typed overload comes first, then the target-only overload below.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For !=, two null operands give false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectDestroy_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectDirection_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            // This is the same closed generic type as the other bool-conversion methods.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For ==, the same instance compares true, and distinct live objects compare false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectDirection_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For !=, a live object compared with a distinct live object gives true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectDirection_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion. A destroyed object and null both give false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectDisable_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the next type, with two null operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectDisable_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            // The closed type takes two UnityEngine.Object parameters and a bool result.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method. Its result is the negation of the equality method's.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectDisable_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectLayer_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For ==, a null operand equals another null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectLayer_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For !=, with both operands null this gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void EffectLayer_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the bool conversion for the next type, using the same UnityEngine.Object
        /// operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void OptimizedParticleDissolve_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method. The operands are typed UnityEngine.Object because the
        /// operator takes that type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void OptimizedParticleDissolve_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method. A live object against null would give true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void OptimizedParticleDissolve_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// These Visual Scripting asset and component types are also covered through
        /// UnityEngine.Object's operators, with the same three-part body.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_ScriptGraphAsset_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            // For a null asset reference, the cast yields false.
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For ==, two null asset references compare equal.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_ScriptGraphAsset_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For !=, with equal null references the result is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_ScriptGraphAsset_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_ScriptMachine_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_ScriptMachine_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_ScriptMachine_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The text types that follow are handled only as UnityEngine.Object. The bodies name no
        /// members of those types.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TextContainer_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            // A null text object gives false.
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TextContainer_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TextContainer_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next text type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TextMeshPro_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TextMeshPro_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TextMeshPro_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TextMeshProUGUI_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For ==, the same instance compares true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TextMeshProUGUI_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// For !=, a live object against null gives true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TextMeshProUGUI_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for an asset type. A null asset reference gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_ColorGradient_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_ColorGradient_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_ColorGradient_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_Dropdown_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_Dropdown_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_Dropdown_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next asset type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_FontAsset_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_FontAsset_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_FontAsset_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_InputField_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_InputField_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the inequality method for the same type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_InputField_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opInequality = arg0 != arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the implicit conversion for the next type. Like the others, it works only
        /// through UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_PackageResourceImporterWindow_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            bool __implicit = (bool)arg0;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This is the equality method for the same type, which ends the class. Both Invoke
        /// overloads of the two-parameter invoker are used once more.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TMPro_TMP_PackageResourceImporterWindow_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            bool opEquality = arg0 == arg1;

            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
    }
}
