/*
 * Keeps the UnityEngine.Object operators and the matching StaticFunctionInvoker generic types
 * present in an ahead-of-time build by referencing them from methods marked [Preserve]. Each stub
 * follows one of three patterns: the implicit bool conversion, the == operator or the != operator,
 * with UnityEngine.Object operands in every case. Each then builds a StaticFunctionInvoker closed
 * over those same types and calls Invoke twice, once with typed arguments and once with the target
 * alone. The stubs share no state and need no call order. Every computed value lands in a local
 * that is never read, so what counts is which types and members the code mentions.
 */
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// [Preserve] stops Unity's managed code stripping from removing this method even though
        /// nothing shown calls it. Without the attribute the stripper could drop the stub, and with
        /// it the reference to the conversion and invoker type it mentions.
        /// </summary>
        [Preserve]
        public static void UnityEngine_WindZone_op_Implicit()
        {
            // A null operand is enough, because the value is never used after the cast and the
            // invoker calls. Only the presence of the operator in compiled code matters. A real
            // object here would not change which members are referenced.
            UnityEngine.Object obj = null;
            // Unity's implicit bool on UnityEngine.Object is true only for a live object. With obj
            // null, as here, it yields false. It would also yield false for an object that has
            // been destroyed but still has a managed reference.
            var result = (bool)obj;
            // The null constructor argument means no delegate is wrapped. The instance makes the
            // closed type StaticFunctionInvoker<UnityEngine.Object, bool> appear in compiled code,
            // with one UnityEngine.Object parameter and a bool result, mirroring the conversion
            // above.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The first argument is the target and stays null because the wrapped function is
            // static. obj fills the single typed parameter, so this call refers to the typed
            // one-argument Invoke.
            invoker.Invoke(null, obj);
            // Passing only the target selects a different Invoke overload from the typed one
            // above, so both entry points of this closed type are referenced. Removing either line
            // would leave that overload unreferenced in this stub.
            invoker.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_WindZone_op_Equality()
        {
            // Two operands are needed because == is binary. Both start null, which is legal for
            // the reference type UnityEngine.Object.
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // Unity overloads == on UnityEngine.Object to account for object lifetime as well as
            // reference identity. Here both sides are null, so result is true.
            var result = a == b;
            // The invoker takes two UnityEngine.Object type arguments before the bool result,
            // matching the operator's two operands. Any other arity or order would close a
            // different generic type from the one the operator signature needs.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // After the null target, a and b fill the two typed parameters in order.
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_WindZone_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // != is the negation of Unity's ==, so with a and b both null the result here is
            // false.
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The operand is declared as UnityEngine.Object rather than as the type in the method
        /// name. This stub therefore references exactly the same conversion and invoker type as the
        /// first one, and the same holds for each name-prefixed group that follows.
        /// </summary>
        [Preserve]
        public static void AudioManager_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void AudioManager_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // Two references to the same live object give true under this operator, and a null
            // paired with a live object gives false. With the null pair used here, it gives true.
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void AudioManager_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void BattleRecorder_op_Implicit()
        {
            UnityEngine.Object obj = null;
            // If obj pointed at an object destroyed earlier, this cast would give false even
            // though obj is not a C# null reference. This stub only ever sees null, so it gives
            // false.
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void BattleRecorder_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // A destroyed object compared with null through Unity's == gives true, because the
            // operator treats a destroyed object like null. A plain reference comparison would
            // give false for that same pair.
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void BattleRecorder_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // One live operand and one null operand give true under !=. The null pair here gives
            // false.
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void DouququManager_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            // Each stub creates its own invoker and stores it nowhere, so no stub depends on
            // another or on any field. The stubs can be reordered or removed one by one without
            // affecting the rest.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void DouququManager_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            // Both locals are typed UnityEngine.Object. If they were declared as a derived type,
            // the comparison would still bind to the UnityEngine.Object operator, unless that
            // derived type declared its own overload.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void DouququManager_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            // This invoker is the same closed type as in the equality stub just above, because ==
            // and != share the signature of two UnityEngine.Object operands and a bool result.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void EnemyManager_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void EnemyManager_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void EnemyManager_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// A new group copied from these must keep [Preserve] on every method. Without it, the copy
        /// is a candidate for stripping and no longer holds its referenced members in the build.
        /// </summary>
        [Preserve]
        public static void MapManager_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MapManager_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MapManager_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            // The typed call must supply exactly two arguments after the target to match the
            // two-parameter invoker. The untyped call below takes the target alone.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void PathFinder_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void PathFinder_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void PathFinder_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Resolution_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Resolution_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Resolution_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void UIManager_op_Implicit()
        {
            UnityEngine.Object obj = null;
            // For a live object this cast gives true, and for a null or destroyed one it gives
            // false. The stub only exercises the null case, which is false.
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void UIManager_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void UIManager_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void XueyuanManager_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void XueyuanManager_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // Two distinct live objects compare unequal under ==, giving false. Two nulls, as
            // here, give true.
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void XueyuanManager_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Element_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Element_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Element_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // Comparing a destroyed object with a null through != gives false, since Unity's
            // equality treats the two as the same.
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void HPBar_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void HPBar_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void HPBar_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void SPBar_op_Implicit()
        {
            UnityEngine.Object obj = null;
            // The result of the cast is bound to a local that is never read. Deleting the local
            // but keeping the cast expression would not compile as a statement, so the assignment
            // is what keeps the conversion in the code.
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void SPBar_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void SPBar_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Stun_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Stun_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // As in every equality stub, result is true for the null pair, and the same invoker
            // type from the earlier equality stubs is referenced again.
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Stun_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Benjinbili_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Benjinbili_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Benjinbili_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // Swapping a and b does not change the outcome: Unity's != is symmetric, so null and a
            // live object give true in either order.
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Jingqingjianzheng_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Jingqingjianzheng_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Jingqingjianzheng_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Juneijiesuan_op_Implicit()
        {
            UnityEngine.Object obj = null;
            // Null here gives false. The conversion is the same UnityEngine.Object operator
            // referenced by every implicit stub above.
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Juneijiesuan_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Juneijiesuan_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MainCanvas_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MainCanvas_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // A live object compared with itself gives true under ==. The null pair here also
            // gives true.
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MainCanvas_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MangheUnit_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MangheUnit_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MangheUnit_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // With both operands null the result is false. This is the same operator and invoker
            // pair that the other inequality stubs reference.
            var result = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MangheXianshi_op_Implicit()
        {
            UnityEngine.Object obj = null;
            var result = (bool)obj;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MangheXianshi_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void MangheXianshi_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;
            // The last inequality stub repeats the pattern exactly. Like the others, its null
            // operands give false, and its invoker calls refer to both Invoke overloads of the
            // two-parameter type.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

    }
}
