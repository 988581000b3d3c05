/*
 * Holds one static method per pair of listed type and UnityEngine.Object operator (the bool
 * conversion, == and !=). Each method names that operator and a matching StaticFunctionInvoker
 * instantiation in plain code, so builds compiled ahead of time can find them without reflection
 * alone. All 60 methods have the same shape. A local of static type UnityEngine.Object is set from
 * default of the named type and the operator is applied, with the result thrown away. Then an
 * invoker whose type arguments are the operand types followed by System.Boolean is built with null
 * and invoked twice. The methods take no arguments, share no state and need no call order, and
 * warnings are turned off for the whole class because the results are never read.
 */
namespace Unity.VisualScripting.Generated.Aot {
#pragma warning disable
    public partial class AotStubs
    {
        /// <summary>
        /// Zizai_op_Implicit joins the type name to the operator's metadata name, op_Implicit, and
        /// every method below follows this TypeName_op_Operator pattern. [Preserve] keeps Unity's
        /// managed code stripping from removing the method, which has no callers in this class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Zizai_op_Implicit()
        {
            // The local is typed UnityEngine.Object rather than Zizai. C# chooses user-defined
            // conversions from the operand's static type and its base classes, so the cast below
            // binds to UnityEngine.Object's bool conversion.
            UnityEngine.Object x0 = default(Zizai);
            // r0 is never read. The line exists only so that the conversion operator is
            // referenced.
            var r0 = (System.Boolean)x0;
            // The type arguments list the single operand type and then the return type, so
            // UnityEngine.Object maps to System.Boolean, matching the conversion's signature. null
            // is passed where a method would otherwise be given.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            // This call passes the null target and then the one operand, which mirrors the
            // operator's one-argument form.
            invoker.Invoke(null, x0);
            // This second call passes only the target, so a call without operands is also
            // referenced. Neither call's result is kept.
            invoker.Invoke(null);
        }

        /// <summary>
        /// This is the equality stub for Zizai and covers the two-operand operator == declared on
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Zizai_op_Equality()
        {
            // Both operands have the static type UnityEngine.Object. Any == overload that takes
            // the named type itself cannot apply here.
            UnityEngine.Object x0 = default(Zizai);
            UnityEngine.Object x1 = default(Zizai);
            // With both sides typed UnityEngine.Object, == binds to UnityEngine.Object's
            // op_Equality rather than to plain reference comparison.
            var r0 = x0 == x1;
            // There are three type arguments: two operand types, then the System.Boolean result.
            // Every equality and inequality stub in this class uses this same list.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            // This call passes both operands after the null target, so the two-argument form is
            // referenced.
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// This is the inequality stub for Zizai. It matches the equality stub except for the
        /// operator, because op_Inequality also takes two UnityEngine.Object values and returns
        /// bool.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Zizai_op_Inequality()
        {
            UnityEngine.Object x0 = default(Zizai);
            UnityEngine.Object x1 = default(Zizai);
            // != binds to UnityEngine.Object's op_Inequality, for the same static-type reason as
            // == above.
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The vvan trio repeats the Zizai trio, and only the type inside default changes. Adding a
        /// type means copying all three methods and renaming each one by the pattern.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void vvan_op_Implicit()
        {
            // default(vvan) only supplies the starting value. The operator is bound by the
            // UnityEngine.Object type of the local, not by vvan.
            UnityEngine.Object x0 = default(vvan);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The equality stub for vvan references the same op_Equality as Zizai's, reached from a
        /// different named type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void vvan_op_Equality()
        {
            UnityEngine.Object x0 = default(vvan);
            UnityEngine.Object x1 = default(vvan);
            var r0 = x0 == x1;
            // Each method builds its own invoker. No instance is shared between methods, so
            // removing one stub leaves the others unaffected.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The inequality stub for vvan differs from its equality stub only in the operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void vvan_op_Inequality()
        {
            UnityEngine.Object x0 = default(vvan);
            UnityEngine.Object x1 = default(vvan);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Yuanshijitan gets the same three stubs, each marked [Preserve] on its own, because the
        /// attribute sits on every method rather than on the class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Yuanshijitan_op_Implicit()
        {
            UnityEngine.Object x0 = default(Yuanshijitan);
            var r0 = (System.Boolean)x0;
            // The one-operand invoker shape, UnityEngine.Object to System.Boolean, is the same in
            // every conversion stub.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Yuanshijitan's equality stub sets two separate locals, one for each operand of ==.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Yuanshijitan_op_Equality()
        {
            UnityEngine.Object x0 = default(Yuanshijitan);
            UnityEngine.Object x1 = default(Yuanshijitan);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Deleting only this method drops the reference for Yuanshijitan's != and leaves its other
        /// two stubs in place.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Yuanshijitan_op_Inequality()
        {
            UnityEngine.Object x0 = default(Yuanshijitan);
            UnityEngine.Object x1 = default(Yuanshijitan);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// BazhangBullet's stubs follow the same three-method layout, with the conversion stub
        /// first.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BazhangBullet_op_Implicit()
        {
            UnityEngine.Object x0 = default(BazhangBullet);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The equality stub for BazhangBullet discards the == result in r0, just as the other
        /// stubs do.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BazhangBullet_op_Equality()
        {
            UnityEngine.Object x0 = default(BazhangBullet);
            UnityEngine.Object x1 = default(BazhangBullet);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The inequality stub for BazhangBullet uses the same invoker type arguments as its
        /// equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BazhangBullet_op_Inequality()
        {
            // Both operands come from default(BazhangBullet), so they start from the same value.
            UnityEngine.Object x0 = default(BazhangBullet);
            UnityEngine.Object x1 = default(BazhangBullet);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The three stubs for BingbaoBomb reference the bool conversion, ==, and then != from
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BingbaoBomb_op_Implicit()
        {
            UnityEngine.Object x0 = default(BingbaoBomb);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// This is BingbaoBomb's equality stub. The == result type is System.Boolean, which is the
        /// last invoker type argument.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BingbaoBomb_op_Equality()
        {
            UnityEngine.Object x0 = default(BingbaoBomb);
            UnityEngine.Object x1 = default(BingbaoBomb);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// BingbaoBomb's inequality stub, like every stub here, takes no parameters and returns
        /// void, so callers receive nothing from it.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BingbaoBomb_op_Inequality()
        {
            UnityEngine.Object x0 = default(BingbaoBomb);
            UnityEngine.Object x1 = default(BingbaoBomb);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// BingfaBullet's trio starts with the one-operand conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BingfaBullet_op_Implicit()
        {
            UnityEngine.Object x0 = default(BingfaBullet);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            // The first Invoke call passes the operand after the null target, as in each
            // conversion stub.
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// BingfaBullet's equality stub references op_Equality on UnityEngine.Object operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BingfaBullet_op_Equality()
        {
            UnityEngine.Object x0 = default(BingfaBullet);
            UnityEngine.Object x1 = default(BingfaBullet);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// BingfaBullet's inequality stub references op_Inequality in the same way.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BingfaBullet_op_Inequality()
        {
            UnityEngine.Object x0 = default(BingfaBullet);
            UnityEngine.Object x1 = default(BingfaBullet);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The stubs for DachouBullet keep the same order: conversion, equality, inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DachouBullet_op_Implicit()
        {
            UnityEngine.Object x0 = default(DachouBullet);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// DachouBullet's equality stub has the same two-local, two-call layout as the Zizai
        /// version.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DachouBullet_op_Equality()
        {
            UnityEngine.Object x0 = default(DachouBullet);
            UnityEngine.Object x1 = default(DachouBullet);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// DachouBullet's inequality stub differs from its equality stub only by != in place of ==.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DachouBullet_op_Inequality()
        {
            UnityEngine.Object x0 = default(DachouBullet);
            UnityEngine.Object x1 = default(DachouBullet);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// DiaolingBullet's conversion stub casts a UnityEngine.Object local to System.Boolean.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DiaolingBullet_op_Implicit()
        {
            UnityEngine.Object x0 = default(DiaolingBullet);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// DiaolingBullet's equality stub builds an invoker with two UnityEngine.Object type
        /// arguments and then System.Boolean.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DiaolingBullet_op_Equality()
        {
            UnityEngine.Object x0 = default(DiaolingBullet);
            UnityEngine.Object x1 = default(DiaolingBullet);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// DiaolingBullet's inequality stub has the same invoker shape as its equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DiaolingBullet_op_Inequality()
        {
            UnityEngine.Object x0 = default(DiaolingBullet);
            UnityEngine.Object x1 = default(DiaolingBullet);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The ExingliuBUFF stubs are named by the TypeName_op_Operator pattern with the type name
        /// spelled exactly as given.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ExingliuBUFF_op_Implicit()
        {
            UnityEngine.Object x0 = default(ExingliuBUFF);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// ExingliuBUFF's equality stub references == on UnityEngine.Object operands taken from
        /// default(ExingliuBUFF).
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ExingliuBUFF_op_Equality()
        {
            UnityEngine.Object x0 = default(ExingliuBUFF);
            UnityEngine.Object x1 = default(ExingliuBUFF);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// ExingliuBUFF's inequality stub references != with the same operand setup.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ExingliuBUFF_op_Inequality()
        {
            UnityEngine.Object x0 = default(ExingliuBUFF);
            UnityEngine.Object x1 = default(ExingliuBUFF);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The three FengkuiBUFF stubs repeat the shared shape, each with its own invoker instance.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void FengkuiBUFF_op_Implicit()
        {
            UnityEngine.Object x0 = default(FengkuiBUFF);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// FengkuiBUFF's equality stub discards both its r0 value and the invoker results.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void FengkuiBUFF_op_Equality()
        {
            UnityEngine.Object x0 = default(FengkuiBUFF);
            UnityEngine.Object x1 = default(FengkuiBUFF);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// FengkuiBUFF's inequality stub has the same two Invoke calls: one with both operands, one
        /// with the target only.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void FengkuiBUFF_op_Inequality()
        {
            UnityEngine.Object x0 = default(FengkuiBUFF);
            UnityEngine.Object x1 = default(FengkuiBUFF);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Huoqiushushihuoqiu's conversion stub keeps the one-argument invoker form, with two type
        /// arguments.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoqiushushihuoqiu_op_Implicit()
        {
            UnityEngine.Object x0 = default(Huoqiushushihuoqiu);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Huoqiushushihuoqiu's equality stub binds == through the UnityEngine.Object static type
        /// of its locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoqiushushihuoqiu_op_Equality()
        {
            UnityEngine.Object x0 = default(Huoqiushushihuoqiu);
            UnityEngine.Object x1 = default(Huoqiushushihuoqiu);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Huoqiushushihuoqiu's inequality stub binds != in the same way.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Huoqiushushihuoqiu_op_Inequality()
        {
            UnityEngine.Object x0 = default(Huoqiushushihuoqiu);
            UnityEngine.Object x1 = default(Huoqiushushihuoqiu);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// HuoyouweiduiBUFF's trio starts with the bool conversion stub, like every other trio
        /// here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void HuoyouweiduiBUFF_op_Implicit()
        {
            UnityEngine.Object x0 = default(HuoyouweiduiBUFF);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// HuoyouweiduiBUFF's equality stub builds its invoker with null in place of a method.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void HuoyouweiduiBUFF_op_Equality()
        {
            UnityEngine.Object x0 = default(HuoyouweiduiBUFF);
            UnityEngine.Object x1 = default(HuoyouweiduiBUFF);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// HuoyouweiduiBUFF's inequality stub mirrors its equality stub, with != in place of ==.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void HuoyouweiduiBUFF_op_Inequality()
        {
            UnityEngine.Object x0 = default(HuoyouweiduiBUFF);
            UnityEngine.Object x1 = default(HuoyouweiduiBUFF);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JiesidunBullet's stubs follow the same conversion, equality and inequality order.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JiesidunBullet_op_Implicit()
        {
            UnityEngine.Object x0 = default(JiesidunBullet);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JiesidunBullet's equality stub sets two locals from default(JiesidunBullet) before
        /// comparing them.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JiesidunBullet_op_Equality()
        {
            UnityEngine.Object x0 = default(JiesidunBullet);
            UnityEngine.Object x1 = default(JiesidunBullet);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JiesidunBullet's inequality stub references op_Inequality on UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JiesidunBullet_op_Inequality()
        {
            UnityEngine.Object x0 = default(JiesidunBullet);
            UnityEngine.Object x1 = default(JiesidunBullet);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JingziBullet's conversion stub references UnityEngine.Object's bool conversion through a
        /// local of that type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JingziBullet_op_Implicit()
        {
            UnityEngine.Object x0 = default(JingziBullet);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JingziBullet's equality stub uses the two-operand invoker shape shared by all equality
        /// stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JingziBullet_op_Equality()
        {
            UnityEngine.Object x0 = default(JingziBullet);
            UnityEngine.Object x1 = default(JingziBullet);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JingziBullet's inequality stub uses the same shape, so only the operator line separates
        /// the pair.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JingziBullet_op_Inequality()
        {
            UnityEngine.Object x0 = default(JingziBullet);
            UnityEngine.Object x1 = default(JingziBullet);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JiuField gets its own trio, separate from the JiuFieldSign trio that follows, even
        /// though the names share a prefix.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JiuField_op_Implicit()
        {
            UnityEngine.Object x0 = default(JiuField);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JiuField's equality stub references == with both operands taken from default(JiuField).
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JiuField_op_Equality()
        {
            UnityEngine.Object x0 = default(JiuField);
            UnityEngine.Object x1 = default(JiuField);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JiuField's inequality stub references != with the same operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JiuField_op_Inequality()
        {
            UnityEngine.Object x0 = default(JiuField);
            UnityEngine.Object x1 = default(JiuField);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JiuFieldSign's conversion stub is a standalone method and does not depend on the
        /// JiuField stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JiuFieldSign_op_Implicit()
        {
            UnityEngine.Object x0 = default(JiuFieldSign);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JiuFieldSign's equality stub follows the shared two-local layout.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JiuFieldSign_op_Equality()
        {
            UnityEngine.Object x0 = default(JiuFieldSign);
            UnityEngine.Object x1 = default(JiuFieldSign);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// JiuFieldSign's inequality stub follows the same layout, with != in place of ==.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void JiuFieldSign_op_Inequality()
        {
            UnityEngine.Object x0 = default(JiuFieldSign);
            UnityEngine.Object x1 = default(JiuFieldSign);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LianBullet's three stubs keep the method names unique within the class by putting the
        /// type name first.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LianBullet_op_Implicit()
        {
            UnityEngine.Object x0 = default(LianBullet);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LianBullet's equality stub passes both operands in the first Invoke call and none in the
        /// second.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LianBullet_op_Equality()
        {
            UnityEngine.Object x0 = default(LianBullet);
            UnityEngine.Object x1 = default(LianBullet);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LianBullet's inequality stub repeats that two-call pattern for !=.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LianBullet_op_Inequality()
        {
            UnityEngine.Object x0 = default(LianBullet);
            UnityEngine.Object x1 = default(LianBullet);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LiudanpaoBullet's conversion stub casts a UnityEngine.Object local to System.Boolean and
        /// keeps no result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LiudanpaoBullet_op_Implicit()
        {
            UnityEngine.Object x0 = default(LiudanpaoBullet);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LiudanpaoBullet's equality stub references op_Equality through UnityEngine.Object-typed
        /// operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LiudanpaoBullet_op_Equality()
        {
            UnityEngine.Object x0 = default(LiudanpaoBullet);
            UnityEngine.Object x1 = default(LiudanpaoBullet);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LiudanpaoBullet's inequality stub references op_Inequality in the same way.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LiudanpaoBullet_op_Inequality()
        {
            UnityEngine.Object x0 = default(LiudanpaoBullet);
            UnityEngine.Object x1 = default(LiudanpaoBullet);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LiuxuegouDot's trio starts with the one-operand conversion stub and its
        /// two-type-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LiuxuegouDot_op_Implicit()
        {
            UnityEngine.Object x0 = default(LiuxuegouDot);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LiuxuegouDot's equality stub uses three invoker type arguments, with System.Boolean
        /// last.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LiuxuegouDot_op_Equality()
        {
            UnityEngine.Object x0 = default(LiuxuegouDot);
            UnityEngine.Object x1 = default(LiuxuegouDot);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LiuxuegouDot's inequality stub matches its equality stub apart from the operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LiuxuegouDot_op_Inequality()
        {
            UnityEngine.Object x0 = default(LiuxuegouDot);
            UnityEngine.Object x1 = default(LiuxuegouDot);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LuoBullet's stubs are the last trio in the class and have the same shape as every trio
        /// before them.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LuoBullet_op_Implicit()
        {
            UnityEngine.Object x0 = default(LuoBullet);
            var r0 = (System.Boolean)x0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LuoBullet's equality stub references == on two UnityEngine.Object locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LuoBullet_op_Equality()
        {
            UnityEngine.Object x0 = default(LuoBullet);
            UnityEngine.Object x1 = default(LuoBullet);
            var r0 = x0 == x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LuoBullet's inequality stub references != on two UnityEngine.Object locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LuoBullet_op_Inequality()
        {
            UnityEngine.Object x0 = default(LuoBullet);
            UnityEngine.Object x1 = default(LuoBullet);
            var r0 = x0 != x1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            // The two-operand Invoke call here, like the one in every equality and inequality
            // stub, passes null as the target because the operator is static.
            invoker.Invoke(null, x0, x1);
            invoker.Invoke(null);
        }
    }
}
