/*
 * Keeps UnityEngine.Object's implicit bool conversion, its == operator and its != operator
 * reachable in ahead-of-time builds, together with StaticFunctionInvoker closed over the matching
 * type arguments. Each [Preserve] method names those members and types in its body. The methods
 * come in groups of three under one prefix: a conversion stub, an equality stub and an inequality
 * stub. In each, the operator is applied to default operands and the result is discarded. An
 * invoker is then built with a default argument, and both of its Invoke overloads are called with
 * default values. No method returns anything or shares state with another, so their order does not
 * matter.
 */
using System;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Scripting;
#pragma warning disable 219
namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Conversion stub: [Preserve] keeps this method through managed code stripping, and with
        /// it every member and closed generic type its body references.
        /// </summary>
        [Preserve]
        public static void Ta_op_Implicit()
        {
            // default for a reference type is null, so o1 is null; under Unity's conversion a null
            // or destroyed object converts to false, while a live object converts to true.
            UnityEngine.Object o1 = default;
            // The cast names the implicit operator so that it is referenced, and the discard shows
            // that the value itself is not wanted.
            _ = (bool) o1;
            // Closing the invoker over <UnityEngine.Object, bool> matches the conversion's one
            // parameter and its bool result; the constructor receives a default argument.
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            // This overload takes a target and one argument; the target slot gets default here, as
            // it does in every call in this class.
            sfi2.Invoke(default, o1);
            // This overload takes only the target, so both Invoke overloads of this closed invoker
            // type are referenced.
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: Unity overloads == so that a destroyed object compares equal to null,
        /// unlike plain reference equality.
        /// </summary>
        [Preserve]
        public static void Ta_op_Equality()
        {
            // Both operands start as null, so o1 == o2 would be true under Unity's operator; the
            // stub needs the reference, not the value.
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            // Two parameter types plus a bool result give the three-argument invoker shape that
            // the equality and inequality stubs share.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            // Passes both operands after the default target, in the same order as the operator's
            // left and right sides.
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: the negation of Unity's ==, so two null operands would give false.
        /// </summary>
        [Preserve]
        public static void Ta_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            // Same closed invoker type as in the equality stub; referencing it again is harmless
            // and keeps each stub self-contained.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub under another prefix: a null o1 makes the cast yield false, and the
        /// &lt;UnityEngine.Object, bool&gt; invoker is referenced again.
        /// </summary>
        [Preserve]
        public static void Talula_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: it names two default operands and the three-type invoker, so both the
        /// overloaded == and that instantiation are referenced.
        /// </summary>
        [Preserve]
        public static void Talula_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: with both operands null, o1 != o2 would be false, the opposite of the
        /// equality case.
        /// </summary>
        [Preserve]
        public static void Talula_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: the cast goes through Unity's operator, which checks whether the object
        /// still exists and not only whether the reference is null.
        /// </summary>
        [Preserve]
        public static void Tangguoche_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: if o1 referred to a destroyed object and o2 were null, Unity's == would
        /// still report true.
        /// </summary>
        [Preserve]
        public static void Tangguoche_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: the two-argument Invoke call matches a two-operand operator, with the
        /// target passed first as default.
        /// </summary>
        [Preserve]
        public static void Tangguoche_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: Invoke(default, o1) passes the single operand, and Invoke(default)
        /// covers the overload without arguments.
        /// </summary>
        [Preserve]
        public static void Tianpinshang_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: if the operand types changed, the invoker's type arguments would have to
        /// change with them, or the referenced instantiation would not match the operator.
        /// </summary>
        [Preserve]
        public static void Tianpinshang_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: its result is discarded, as in every stub here, so nothing depends on
        /// the comparison's value.
        /// </summary>
        [Preserve]
        public static void Tianpinshang_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: o1 stays null, so if the cast were evaluated it would produce false.
        /// </summary>
        [Preserve]
        public static void Wang_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: one declaration sets both locals to default, so each operand is null.
        /// </summary>
        [Preserve]
        public static void Wang_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: its invoker is the same closed type as in the paired equality stub.
        /// </summary>
        [Preserve]
        public static void Wang_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: the invoker's first type argument is the parameter type and its last is
        /// the result type, bool.
        /// </summary>
        [Preserve]
        public static void Wangqiushushi_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: both Invoke overloads are referenced, so neither is dropped from the
        /// build.
        /// </summary>
        [Preserve]
        public static void Wangqiushushi_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: as the negation of ==, it gives false when a destroyed object is
        /// compared with null.
        /// </summary>
        [Preserve]
        public static void Wangqiushushi_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: keep the cast, the invoker construction and both calls together, since
        /// each names a different member that has to remain.
        /// </summary>
        [Preserve]
        public static void Xiaoguan_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: o1 == o2 follows Unity's identity rules, not value comparison, so two
        /// distinct live objects give false.
        /// </summary>
        [Preserve]
        public static void Xiaoguan_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: two distinct live objects would give true here.
        /// </summary>
        [Preserve]
        public static void Xiaoguan_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: every conversion stub follows the same pattern of one cast, one invoker
        /// and two calls.
        /// </summary>
        [Preserve]
        public static void Xinazhe_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: it references the &lt;UnityEngine.Object, UnityEngine.Object, bool&gt;
        /// invoker and both of its Invoke overloads.
        /// </summary>
        [Preserve]
        public static void Xinazhe_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: its body matches the paired equality stub except for the operator.
        /// </summary>
        [Preserve]
        public static void Xinazhe_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: under Unity's operator, casting a null reference to bool does not
        /// throw; it yields false.
        /// </summary>
        [Preserve]
        public static void Xingjiuche_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: comparing null with null through Unity's == yields true without throwing.
        /// </summary>
        [Preserve]
        public static void Xingjiuche_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: same as the equality stub above, with the result inverted.
        /// </summary>
        [Preserve]
        public static void Xingjiuche_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: the invoker is created inside the method and goes out of scope on
        /// return, so it holds no shared state.
        /// </summary>
        [Preserve]
        public static void Xixuechong_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: the operator call and the invoker calls all use default operands, so no
        /// scene object is needed.
        /// </summary>
        [Preserve]
        public static void Xixuechong_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: if Unity's == were bypassed, destroyed objects would compare
        /// differently, so this line has to use the overloaded != on UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void Xixuechong_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: a live object cast to bool gives true, and a null or destroyed one
        /// gives false.
        /// </summary>
        [Preserve]
        public static void Xueqiu_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: its three-argument invoker takes both operands and returns the bool
        /// result.
        /// </summary>
        [Preserve]
        public static void Xueqiu_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: it pairs with the equality stub above and uses the same invoker shape.
        /// </summary>
        [Preserve]
        public static void Xueqiu_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: it references the single-parameter bool invoker, matching the shape of
        /// the conversion operator.
        /// </summary>
        [Preserve]
        public static void Xuesi_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: with both locals null, the result would be true; no value is stored.
        /// </summary>
        [Preserve]
        public static void Xuesi_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: with both locals null, the result would be false; no value is stored.
        /// </summary>
        [Preserve]
        public static void Xuesi_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: it references the cast and both Invoke overloads on the
        /// &lt;UnityEngine.Object, bool&gt; invoker.
        /// </summary>
        [Preserve]
        public static void Xulagujiaoche_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: Unity's == treats a destroyed object and null as equal, and this line
        /// keeps that overload referenced.
        /// </summary>
        [Preserve]
        public static void Xulagujiaoche_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: if one operand were live and the other null, != would give true.
        /// </summary>
        [Preserve]
        public static void Xulagujiaoche_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: the two Invoke calls differ only in whether the operand is passed after
        /// the default target.
        /// </summary>
        [Preserve]
        public static void Xunluzhepaodun_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: the invoker constructor gets a default argument, and both calls pass
        /// default as the target.
        /// </summary>
        [Preserve]
        public static void Xunluzhepaodun_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: the shape is the same as every other inequality stub in this class.
        /// </summary>
        [Preserve]
        public static void Xunluzhepaodun_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: the bool cast over UnityEngine.Object is the member referenced here.
        /// </summary>
        [Preserve]
        public static void Yang_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: the overloaded == over two UnityEngine.Object operands is the member
        /// referenced here.
        /// </summary>
        [Preserve]
        public static void Yang_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: the overloaded != over two UnityEngine.Object operands is the member
        /// referenced here.
        /// </summary>
        [Preserve]
        public static void Yang_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: o1 is default, so the cast's value would be false.
        /// </summary>
        [Preserve]
        public static void Yibanzhiming_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: both operands are default, so the comparison's value would be true.
        /// </summary>
        [Preserve]
        public static void Yibanzhiming_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: both operands are default, so the comparison's value would be false.
        /// </summary>
        [Preserve]
        public static void Yibanzhiming_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: it uses one operand, one invoker and two Invoke overloads.
        /// </summary>
        [Preserve]
        public static void Yijia_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: it uses two operands, the three-type invoker and two Invoke overloads.
        /// </summary>
        [Preserve]
        public static void Yijia_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: it uses the same members as the equality stub, with != in place of ==.
        /// </summary>
        [Preserve]
        public static void Yijia_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: a destroyed object would convert to false here, the same as null.
        /// </summary>
        [Preserve]
        public static void Zhengqizhanche_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: a destroyed object and null would compare equal here.
        /// </summary>
        [Preserve]
        public static void Zhengqizhanche_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: a destroyed object and null would not be reported as unequal here.
        /// </summary>
        [Preserve]
        public static void Zhengqizhanche_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: the result type in the invoker must stay bool to match the operator
        /// being named.
        /// </summary>
        [Preserve]
        public static void Zhigushou_op_Implicit()
        {
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: each operand type argument must stay UnityEngine.Object to match the
        /// overloaded operator.
        /// </summary>
        [Preserve]
        public static void Zhigushou_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: it shares its invoker type with the equality stub above.
        /// </summary>
        [Preserve]
        public static void Zhigushou_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 != o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Conversion stub: this is the last conversion stub, with the same shape as the first.
        /// </summary>
        [Preserve]
        public static void Zibaochong_op_Implicit()
        {
            // A null o1 would make the cast below yield false.
            UnityEngine.Object o1 = default;
            _ = (bool) o1;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            // The one-argument overload passes o1 after the default target.
            sfi2.Invoke(default, o1);
            sfi2.Invoke(default);
        }
        
        /// <summary>
        /// Equality stub: this is the last equality stub; two null operands would give true.
        /// </summary>
        [Preserve]
        public static void Zibaochong_op_Equality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            _ = o1 == o2;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
        
        /// <summary>
        /// Inequality stub: this is the last method in the class, and it closes the final group of
        /// three.
        /// </summary>
        [Preserve]
        public static void Zibaochong_op_Inequality()
        {
            UnityEngine.Object o1 = default, o2 = default;
            // Two null operands make != false under Unity's rules.
            _ = o1 != o2;
            // The same three-type invoker is used by every equality and inequality stub.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            sfi3.Invoke(default, o1, o2);
            sfi3.Invoke(default);
        }
    }
}
