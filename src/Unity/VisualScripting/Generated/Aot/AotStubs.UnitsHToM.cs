/*
 * Keeps UnityEngine.Object's bool conversion, its == operator and its != operator reachable in
 * ahead-of-time builds, along with the StaticFunctionInvoker instantiations that match them.
 * Ahead-of-time compilation cannot create generic instantiations at run time, so each method names
 * its operator directly and builds an invoker with the same type arguments. It then calls two
 * Invoke overloads on that invoker. Methods come in triplets per prefix (_op_Implicit,
 * _op_Equality, _op_Inequality), and every body works on UnityEngine.Object values only, so the
 * prefix changes the method name but not what gets referenced. The methods share no state and need
 * no call order.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve stops Unity's managed code stripping from removing this method even though
        /// nothing in this class calls it. Without the attribute the linker could drop the method,
        /// and with it every reference its body exists to make.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huadongzhe_op_Implicit()
        {
            // default for a reference type is null, so obj0 starts as null. Only its declared
            // type, UnityEngine.Object, matters for the operator and invoker bound below.
            UnityEngine.Object obj0 = default;
            // Casting to bool calls UnityEngine.Object's implicit bool operator, which is true
            // only for a live object, so for this null obj0 it yields false. The discard is
            // required because a bare cast is not a valid C# statement.
            _ = (bool)obj0;
            // The two type arguments mirror the conversion: one UnityEngine.Object parameter and a
            // bool result. This names the exact StaticFunctionInvoker instantiation that the bool
            // conversion would need.
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            // Calls the Invoke overload that takes a leading argument followed by the operand, so
            // that overload is compiled for these type arguments too.
            inv1.Invoke(default, obj0);
            // Calls the overload that takes only the leading argument as well. Each overload is a
            // separate method and has to be referenced on its own to be kept.
            inv1.Invoke(default);
        }

        /// <summary>
        /// Covers UnityEngine.Object's == operator, a static method taking two objects and
        /// returning bool. It follows the same three steps as the conversion stub above.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huadongzhe_op_Equality()
        {
            // Both operands are typed locals rather than literals, so overload resolution picks
            // UnityEngine.Object's operator.
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            // UnityEngine.Object overloads ==, so this binds to that operator rather than to plain
            // reference comparison. With obj0 and obj1 both null it gives true. The discard is
            // needed because a comparison alone cannot stand as a statement.
            _ = obj0 == obj1;
            // Three type arguments here, two UnityEngine.Object parameters and a bool result,
            // matching the binary operator's signature rather than the conversion's.
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            // The operands go in the order the operator declares them, obj0 then obj1, after the
            // leading argument.
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Same shape as the equality stub, except that its first statement binds to the !=
        /// operator, which gives false for the two null locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huadongzhe_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            // The invoker type is identical to the one in the equality stub, because == and !=
            // share one signature. Each stub still names it itself.
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Repeats the Huadongzhe conversion stub under another name. Nothing in the body refers to
        /// a Huilimao type, only to UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huilimao_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            // obj0 is declared as UnityEngine.Object, so the conversion chosen here does not
            // depend on the method's prefix.
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Huilimao prefix. Its body matches the Huadongzhe equality stub
        /// statement for statement.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huilimao_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Huilimao prefix. Once more, null != null is false for the two
        /// default locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huilimao_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Huiwei prefix. inv1 must be constructed before either Invoke
        /// call, but the cast on the line before has no dependency on the lines after it.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huiwei_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Huiwei prefix, with the same locals, operator and invoker as the
        /// others.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huiwei_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            // Binds to UnityEngine.Object's == operator, exactly as in the earlier equality stubs.
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Huiwei prefix. Removing either Invoke call would stop that
        /// overload from being referenced by this method.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huiwei_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Huoqiushushi prefix. The (bool) cast is written explicitly, but
        /// it still invokes the implicit operator, since C# allows an explicit cast to use a
        /// user-defined implicit conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoqiushushi_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Huoqiushushi prefix. All three statements are needed: the operator
        /// itself, the invoker's constructor and both Invoke overloads.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoqiushushi_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Huoqiushushi prefix, differing from its equality partner only in
        /// the operator on its first statement.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoqiushushi_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Huoyouheti prefix. It follows the Huadongzhe pattern of cast,
        /// construct, then two Invoke calls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoyouheti_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Huoyouheti prefix. The constructor receives default for whatever
        /// its parameter type is, so no real callable is supplied.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoyouheti_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Huoyouheti prefix, using the three-argument invoker shared with
        /// equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoyouheti_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Huoyouweidui prefix. A new prefix added to this class would
        /// follow this same triplet of methods.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoyouweidui_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Huoyouweidui prefix. Both locals are null, so the == on the line
        /// below evaluates to true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoyouweidui_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Huoyouweidui prefix. The result is discarded, because only the
        /// reference to the operator is needed.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoyouweidui_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Huoyouyingren prefix, with one UnityEngine.Object local and a
        /// two-type-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoyouyingren_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Huoyouyingren prefix, with two UnityEngine.Object locals and a
        /// three-type-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoyouyingren_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Huoyouyingren prefix. The != operator binds here, while every
        /// other line matches the equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoyouyingren_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Jian prefix. Its body is the same as the other conversion stubs,
        /// and only the name differs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jian_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Jian prefix. The Invoke call with operands passes obj0 and obj1,
        /// whose static type fixes the overload resolved.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jian_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Jian prefix, completing the three operators for this name.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jian_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Jiangshi prefix. The prefix is distinct from Jian, so both
        /// triplets exist side by side without clashing.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiangshi_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Jiangshi prefix, with the same locals and invoker type as every
        /// equality stub in the class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiangshi_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Jiangshi prefix. For the null operands the operator returns
        /// false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiangshi_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Jiefangquan prefix. Because of Preserve, stripping keeps it even
        /// without a caller.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiefangquan_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Jiefangquan prefix. Its Invoke(default) call uses the overload
        /// with just the leading argument.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiefangquan_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Jiefangquan prefix, which references the same invoker
        /// instantiation as its equality partner.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiefangquan_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Jiesidun prefix. The implicit bool operator returns false here
        /// because obj0 is null.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiesidun_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Jiesidun prefix, binding UnityEngine.Object's == on two null
        /// locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiesidun_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Jiesidun prefix, binding UnityEngine.Object's != on two null
        /// locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiesidun_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Jingzi prefix. Dropping the cast line would leave the invoker
        /// referenced but not the operator itself.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jingzi_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Jingzi prefix. Both the direct operator use and the invoker are
        /// kept, so each form of the call stays referenced.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jingzi_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Jingzi prefix, mirroring the equality stub with != in place of
        /// ==.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jingzi_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Jiutong prefix, with the standard cast, constructor and two
        /// Invoke calls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiutong_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Jiutong prefix. The generic arguments must match the operator's
        /// parameter and return types exactly.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiutong_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Jiutong prefix, with the same three-argument invoker as
        /// equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Jiutong_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Kuangmaishouwei prefix. Like all the others, it touches only
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Kuangmaishouwei_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Kuangmaishouwei prefix. The == on two null UnityEngine.Object
        /// values is true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Kuangmaishouwei_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Kuangmaishouwei prefix. The != on the same null pair is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Kuangmaishouwei_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Laiyinxiaobing prefix. The bool result is discarded, since only
        /// the binding matters.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Laiyinxiaobing_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Laiyinxiaobing prefix, following the shared two-local,
        /// three-type-argument pattern.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Laiyinxiaobing_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Laiyinxiaobing prefix, which completes that name's triplet.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Laiyinxiaobing_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Lianshen prefix, using the single-parameter invoker with a bool
        /// result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Lianshen_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Lianshen prefix, using the two-parameter invoker with a bool
        /// result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Lianshen_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Lianshen prefix. Its only difference from equality is the
        /// operator token.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Lianshen_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Liudanpaoge prefix. Statement order matters only in that inv1 is
        /// created before it is invoked.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Liudanpaoge_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Liudanpaoge prefix, with operator, constructor and both Invoke
        /// overloads named in turn.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Liudanpaoge_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Liudanpaoge prefix, which yields false for the null pair it
        /// compares.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Liudanpaoge_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Liuxuegou prefix. It references the same operator and invoker as
        /// every other conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Liuxuegou_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Liuxuegou prefix, which gives true for its two null locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Liuxuegou_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Liuxuegou prefix, which gives false for its two null locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Liuxuegou_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Luo prefix, the shortest name in the class, with a body
        /// identical to the rest.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Luo_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Luo prefix. Preserve keeps it through stripping like its siblings.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Luo_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Luo prefix, using the shared UnityEngine.Object operator
        /// signature.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Luo_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for the Manghe prefix, the last triplet in this class, following the
        /// same cast, construct and Invoke steps.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Manghe_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool> inv1 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            inv1.Invoke(default, obj0);
            inv1.Invoke(default);
        }

        /// <summary>
        /// Equality stub for the Manghe prefix. null == null through UnityEngine.Object's operator
        /// is true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Manghe_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for the Manghe prefix, the final method here. It keeps != and its
        /// invoker referenced just as the earlier ones do.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Manghe_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != obj1;
            Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> inv2 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            inv2.Invoke(default, obj0, obj1);
            inv2.Invoke(default);
        }
    }
}
