/*
 * Holds static stub methods on the partial AotStubs class that refer to UnityEngine.Object's bool
 * conversion, == and != operators and to the StaticFunctionInvoker types that match them, so those
 * operators and closed generic types appear in compiled code. Each method declares null
 * UnityEngine.Object locals and applies one operator to them directly. It then builds a
 * StaticFunctionInvoker whose type arguments match that operator's signature and calls two Invoke
 * forms on it. Methods come in triples per name prefix, and every triple uses the same types, so
 * only the method names differ. Each method works only on its own locals, so there is no shared
 * state and no required call order.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    [global::UnityEngine.Scripting.PreserveAttribute]
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve keeps this method from being removed by Unity's managed code stripping, even
        /// though nothing in this file calls it. Removing the attribute could let the stripper drop
        /// the method and the operator and generic references inside it.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dachou_op_Implicit()
        {
            // The local is typed as UnityEngine.Object so that the cast below binds to that
            // class's own bool operator. Its value is null and is never assigned again.
            global::UnityEngine.Object Dachou_op_Implicitsrc = null;

            {
                // The explicit cast invokes UnityEngine.Object's implicit bool operator
                // (op_Implicit), which is false for a null reference, so here result is false. The
                // value is discarded, and the braces confine result to this block.
                var result = (bool)Dachou_op_Implicitsrc;
            }

            {
                // The type arguments follow the operator's shape: one UnityEngine.Object
                // parameter, then the bool return. This closes StaticFunctionInvoker over exactly
                // the op_Implicit signature, and the constructor argument is null.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                // Two Invoke forms are referred to: this one, with a leading null followed by the
                // operand, and the next one, with the leading null alone.
                invoker.Invoke(null, Dachou_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The same preserved pattern applies to UnityEngine.Object's == operator, which takes two
        /// Object operands and returns bool.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dachou_op_Equality()
        {
            global::UnityEngine.Object Dachou_op_Equalitylhs = null;

            global::UnityEngine.Object Dachou_op_Equalityrhs = null;

            {
                // Both operands are typed UnityEngine.Object, so this binds to the class's
                // overloaded == rather than to plain reference comparison. With both operands
                // null, result is true.
                var result = Dachou_op_Equalitylhs == Dachou_op_Equalityrhs;
            }

            {
                // The two Object type arguments before bool stand for the left and right operands
                // of ==, in that order.
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The operands are passed after the leading null in the same lhs-then-rhs order as
                // the comparison above, so the argument order matches the type arguments.
                invoker.Invoke(null, Dachou_op_Equalitylhs, Dachou_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// This stub covers the != operator. Its invoker closes over the same three types as the
        /// equality stub.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dachou_op_Inequality()
        {
            global::UnityEngine.Object Dachou_op_Inequalitylhs = null;

            global::UnityEngine.Object Dachou_op_Inequalityrhs = null;

            {
                // UnityEngine.Object's overloaded != is used here. With both operands null it
                // yields false, the opposite of the equality stub's result.
                var result = Dachou_op_Inequalitylhs != Dachou_op_Inequalityrhs;
            }

            {
                // The declaration is spread over several lines only for layout; the closed type is
                // identical to the one on the single-line equality declaration.
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Dachou_op_Inequalitylhs, Dachou_op_Inequalityrhs);
                // This leading-null-only call sits beside the three-argument call, so both Invoke
                // forms are referred to for the two-operand invoker type as well.
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Dadun triple repeats the Dachou types exactly. Its prefix only keeps these
        /// parameterless method names distinct inside the partial class, where two members with the
        /// same name and signature could not coexist.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dadun_op_Implicit()
        {
            global::UnityEngine.Object Dadun_op_Implicitsrc = null;

            {
                // As in every implicit stub, the null source makes the UnityEngine.Object bool
                // conversion return false, and nothing reads the result.
                var result = (bool)Dadun_op_Implicitsrc;
            }

            {
                // The closed type StaticFunctionInvoker<UnityEngine.Object, bool> is the same one
                // built in Dachou_op_Implicit.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Dadun_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The equality stub for the Dadun prefix uses two null UnityEngine.Object locals, so the
        /// overloaded == compares null with null.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dadun_op_Equality()
        {
            global::UnityEngine.Object Dadun_op_Equalitylhs = null;

            global::UnityEngine.Object Dadun_op_Equalityrhs = null;

            {
                // Changing either local's declared type to something other than UnityEngine.Object
                // would make this expression bind to a different operator.
                var result = Dadun_op_Equalitylhs == Dadun_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Dadun_op_Equalitylhs, Dadun_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The inequality stub for Dadun pairs a direct != with an invoker typed over two Object
        /// parameters and a bool return.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dadun_op_Inequality()
        {
            global::UnityEngine.Object Dadun_op_Inequalitylhs = null;

            global::UnityEngine.Object Dadun_op_Inequalityrhs = null;

            {
                var result = Dadun_op_Inequalitylhs != Dadun_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // As in the other stubs, the null constructor argument is kept, and each call
                // passes null in the leading position.
                invoker.Invoke(null, Dadun_op_Inequalitylhs, Dadun_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Dafu triple again uses only UnityEngine.Object operands and bool results. The prefix
        /// changes no type involved.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dafu_op_Implicit()
        {
            global::UnityEngine.Object Dafu_op_Implicitsrc = null;

            {
                // This cast does not compare against null explicitly. It routes through
                // UnityEngine.Object's bool operator, giving false for this null source.
                var result = (bool)Dafu_op_Implicitsrc;
            }

            {
                // The invoker is scoped by its own braces, separate from the block holding result,
                // so the two locals never share scope.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Dafu_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for the Dafu prefix: the same two-operand pattern, with result true for the two
        /// null operands.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dafu_op_Equality()
        {
            global::UnityEngine.Object Dafu_op_Equalitylhs = null;

            global::UnityEngine.Object Dafu_op_Equalityrhs = null;

            {
                // The result variable is implicitly typed and comes out as bool from
                // UnityEngine.Object's == operator.
                var result = Dafu_op_Equalitylhs == Dafu_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Dafu_op_Equalitylhs, Dafu_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for the Dafu prefix: a direct != on two nulls, then the invoker calls with
        /// and without the operands.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dafu_op_Inequality()
        {
            global::UnityEngine.Object Dafu_op_Inequalitylhs = null;

            global::UnityEngine.Object Dafu_op_Inequalityrhs = null;

            {
                var result = Dafu_op_Inequalitylhs != Dafu_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // Argument order after the leading null matches the declared type arguments: lhs
                // for the first Object, rhs for the second.
                invoker.Invoke(null, Dafu_op_Inequalitylhs, Dafu_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Dajian triple follows the same three-stub layout: conversion, equality, inequality.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dajian_op_Implicit()
        {
            global::UnityEngine.Object Dajian_op_Implicitsrc = null;

            {
                // With the null source, result is false here as well. Any non-null
                // UnityEngine.Object whose bool operator reports true would give true instead.
                var result = (bool)Dajian_op_Implicitsrc;
            }

            {
                // The invoker's type arguments must stay in this parameter-then-return order to
                // match the op_Implicit signature described by the block above.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Dajian_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Dajian equality stub keeps the operator call and the invoker in separate blocks, so
        /// each has its own scope.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dajian_op_Equality()
        {
            global::UnityEngine.Object Dajian_op_Equalitylhs = null;

            global::UnityEngine.Object Dajian_op_Equalityrhs = null;

            {
                // The overloaded == is called with null on both sides, which yields true.
                var result = Dajian_op_Equalitylhs == Dajian_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Dajian_op_Equalitylhs, Dajian_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Dajian inequality stub: the invoker type, multi-line here, is the same as the one in
        /// the equality stub just above.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Dajian_op_Inequality()
        {
            global::UnityEngine.Object Dajian_op_Inequalitylhs = null;

            global::UnityEngine.Object Dajian_op_Inequalityrhs = null;

            {
                var result = Dajian_op_Inequalitylhs != Dajian_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The three-argument call comes first and the leading-null-only call follows. The
                // two calls do not depend on each other's order.
                invoker.Invoke(null, Dajian_op_Inequalitylhs, Dajian_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Diaoling triple repeats the UnityEngine.Object operator references under its own
        /// method names.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Diaoling_op_Implicit()
        {
            global::UnityEngine.Object Diaoling_op_Implicitsrc = null;

            {
                // For this null source, the bool conversion yields false, the same outcome as
                // every other implicit stub in this class.
                var result = (bool)Diaoling_op_Implicitsrc;
            }

            {
                // The constructor argument stays null, as in all the invokers here, and only the
                // closed generic type and the Invoke calls are exercised.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Diaoling_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The equality stub for Diaoling: two null Object operands compared with the class's
        /// overloaded ==.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Diaoling_op_Equality()
        {
            global::UnityEngine.Object Diaoling_op_Equalitylhs = null;

            global::UnityEngine.Object Diaoling_op_Equalityrhs = null;

            {
                // The result variable lives only inside these braces, so the same name can be
                // reused in the next block's scope without conflict.
                var result = Diaoling_op_Equalitylhs == Diaoling_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Diaoling_op_Equalitylhs, Diaoling_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The inequality stub for Diaoling follows the shared pattern: a direct operator use, then
        /// an invoker over Object, Object and bool.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Diaoling_op_Inequality()
        {
            global::UnityEngine.Object Diaoling_op_Inequalitylhs = null;

            global::UnityEngine.Object Diaoling_op_Inequalityrhs = null;

            {
                var result = Diaoling_op_Inequalitylhs != Diaoling_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The operands are passed in declaration order after the leading null, the same
                // order that the != expression uses.
                invoker.Invoke(null, Diaoling_op_Inequalitylhs, Diaoling_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Donglingxuewu triple uses UnityEngine.Object and bool only. The long prefix affects
        /// nothing but the method and local names.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Donglingxuewu_op_Implicit()
        {
            global::UnityEngine.Object Donglingxuewu_op_Implicitsrc = null;

            {
                // The null source makes this UnityEngine.Object bool conversion yield false, and
                // the value is dropped right after.
                var result = (bool)Donglingxuewu_op_Implicitsrc;
            }

            {
                // This constructs StaticFunctionInvoker<UnityEngine.Object, bool> with a null
                // argument, the same closed type used by every implicit stub in this file.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Donglingxuewu_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Donglingxuewu: both operands are null UnityEngine.Object locals, compared
        /// through the overloaded ==.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Donglingxuewu_op_Equality()
        {
            global::UnityEngine.Object Donglingxuewu_op_Equalitylhs = null;

            global::UnityEngine.Object Donglingxuewu_op_Equalityrhs = null;

            {
                // Traced with null on both sides, this gives true, and the value goes unused.
                var result = Donglingxuewu_op_Equalitylhs == Donglingxuewu_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Donglingxuewu_op_Equalitylhs, Donglingxuewu_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Donglingxuewu: != on two nulls gives false before the invoker block runs.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Donglingxuewu_op_Inequality()
        {
            global::UnityEngine.Object Donglingxuewu_op_Inequalitylhs = null;

            global::UnityEngine.Object Donglingxuewu_op_Inequalityrhs = null;

            {
                var result = Donglingxuewu_op_Inequalitylhs != Donglingxuewu_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // This call supplies both operands, and the next line supplies none. Together they
                // cover both Invoke argument shapes used across the file.
                invoker.Invoke(null, Donglingxuewu_op_Inequalitylhs, Donglingxuewu_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Exingliu triple references the same UnityEngine.Object operators again under new
        /// method names.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Exingliu_op_Implicit()
        {
            global::UnityEngine.Object Exingliu_op_Implicitsrc = null;

            {
                // As everywhere in this class, the cast on a null UnityEngine.Object takes the
                // bool operator's false path.
                var result = (bool)Exingliu_op_Implicitsrc;
            }

            {
                // Type arguments: one Object parameter, then a bool return. This is the
                // one-operand shape, which only the implicit stubs use.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Exingliu_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The equality stub for Exingliu uses two operands, so its invoker carries two Object type
        /// arguments before bool.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Exingliu_op_Equality()
        {
            global::UnityEngine.Object Exingliu_op_Equalitylhs = null;

            global::UnityEngine.Object Exingliu_op_Equalityrhs = null;

            {
                // The Object-typed operands select UnityEngine.Object's ==, and two nulls give
                // true.
                var result = Exingliu_op_Equalitylhs == Exingliu_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Exingliu_op_Equalitylhs, Exingliu_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The inequality stub for Exingliu differs from the equality stub only in the operator;
        /// the invoker type is the same.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Exingliu_op_Inequality()
        {
            global::UnityEngine.Object Exingliu_op_Inequalitylhs = null;

            global::UnityEngine.Object Exingliu_op_Inequalityrhs = null;

            {
                var result = Exingliu_op_Inequalitylhs != Exingliu_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // Both operands follow the leading null; the next line repeats the call with the
                // leading null alone.
                invoker.Invoke(null, Exingliu_op_Inequalitylhs, Exingliu_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Eyu triple keeps the same layout, and its bodies match the Dachou triple except for
        /// the names.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Eyu_op_Implicit()
        {
            global::UnityEngine.Object Eyu_op_Implicitsrc = null;

            {
                // Null source, so the UnityEngine.Object bool conversion returns false, and result
                // is scoped to this block.
                var result = (bool)Eyu_op_Implicitsrc;
            }

            {
                // A fresh invoker is built in each method. No instance is stored or shared between
                // stubs.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Eyu_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The equality stub for Eyu: overloaded == on two null UnityEngine.Object locals, then the
        /// matching invoker.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Eyu_op_Equality()
        {
            global::UnityEngine.Object Eyu_op_Equalitylhs = null;

            global::UnityEngine.Object Eyu_op_Equalityrhs = null;

            {
                // Comparing null with null through UnityEngine.Object's == yields true.
                var result = Eyu_op_Equalitylhs == Eyu_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Eyu_op_Equalitylhs, Eyu_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The inequality stub for Eyu: the != result on these null operands is false.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Eyu_op_Inequality()
        {
            global::UnityEngine.Object Eyu_op_Inequalitylhs = null;

            global::UnityEngine.Object Eyu_op_Inequalityrhs = null;

            {
                var result = Eyu_op_Inequalitylhs != Eyu_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // Operand order after the leading null is lhs then rhs, matching the type argument
                // order on the invoker above.
                invoker.Invoke(null, Eyu_op_Inequalitylhs, Eyu_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Eyushushi triple is distinct from the Eyu triple only by name; both refer to
        /// UnityEngine.Object operators.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Eyushushi_op_Implicit()
        {
            global::UnityEngine.Object Eyushushi_op_Implicitsrc = null;

            {
                // This conversion goes through UnityEngine.Object's bool operator, and for the
                // null source it gives false.
                var result = (bool)Eyushushi_op_Implicitsrc;
            }

            {
                // The constructor argument is null and the invoker exists only within this block.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Eyushushi_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Eyushushi: the same two-null comparison as the other equality stubs, with
        /// result true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Eyushushi_op_Equality()
        {
            global::UnityEngine.Object Eyushushi_op_Equalitylhs = null;

            global::UnityEngine.Object Eyushushi_op_Equalityrhs = null;

            {
                // Both locals are declared separately and left null, so this expression compares
                // two null UnityEngine.Object references.
                var result = Eyushushi_op_Equalitylhs == Eyushushi_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Eyushushi_op_Equalitylhs, Eyushushi_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Eyushushi: direct != first, then the invoker over Object, Object and
        /// bool.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Eyushushi_op_Inequality()
        {
            global::UnityEngine.Object Eyushushi_op_Inequalitylhs = null;

            global::UnityEngine.Object Eyushushi_op_Inequalityrhs = null;

            {
                var result = Eyushushi_op_Inequalitylhs != Eyushushi_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The three-argument form passes both locals; the one-argument form below passes
                // only the leading null.
                invoker.Invoke(null, Eyushushi_op_Inequalitylhs, Eyushushi_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Famueyu triple again references only UnityEngine.Object operators and invokers
        /// closed over Object and bool.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Famueyu_op_Implicit()
        {
            global::UnityEngine.Object Famueyu_op_Implicitsrc = null;

            {
                // Casting the null source runs UnityEngine.Object's bool operator, so result is
                // false.
                var result = (bool)Famueyu_op_Implicitsrc;
            }

            {
                // Type arguments are in parameter-then-return order, the same layout the
                // two-operand invokers use with one extra Object.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Famueyu_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Famueyu: the overloaded == on two nulls gives true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Famueyu_op_Equality()
        {
            global::UnityEngine.Object Famueyu_op_Equalitylhs = null;

            global::UnityEngine.Object Famueyu_op_Equalityrhs = null;

            {
                // This binds to UnityEngine.Object's == because both sides are declared with that
                // type. A plain object-typed local would not bind to it.
                var result = Famueyu_op_Equalitylhs == Famueyu_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Famueyu_op_Equalitylhs, Famueyu_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Famueyu: != over the same two null locals, giving false.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Famueyu_op_Inequality()
        {
            global::UnityEngine.Object Famueyu_op_Inequalitylhs = null;

            global::UnityEngine.Object Famueyu_op_Inequalityrhs = null;

            {
                var result = Famueyu_op_Inequalitylhs != Famueyu_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The two operands are passed after the leading null, mirroring the comparison's
                // lhs and rhs.
                invoker.Invoke(null, Famueyu_op_Inequalitylhs, Famueyu_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Feixue triple follows the identical layout, with only the method and local names
        /// changed.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Feixue_op_Implicit()
        {
            global::UnityEngine.Object Feixue_op_Implicitsrc = null;

            {
                // With the null source, UnityEngine.Object's bool operator yields false, and the
                // value is discarded.
                var result = (bool)Feixue_op_Implicitsrc;
            }

            {
                // This is the same closed StaticFunctionInvoker type as every other implicit stub,
                // built with a null argument.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Feixue_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Feixue: two null UnityEngine.Object operands compared with ==.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Feixue_op_Equality()
        {
            global::UnityEngine.Object Feixue_op_Equalitylhs = null;

            global::UnityEngine.Object Feixue_op_Equalityrhs = null;

            {
                // Null with null through UnityEngine.Object's == gives true here.
                var result = Feixue_op_Equalitylhs == Feixue_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Feixue_op_Equalitylhs, Feixue_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Feixue: != on two nulls, then the multi-line invoker declaration.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Feixue_op_Inequality()
        {
            global::UnityEngine.Object Feixue_op_Inequalitylhs = null;

            global::UnityEngine.Object Feixue_op_Inequalityrhs = null;

            {
                var result = Feixue_op_Inequalitylhs != Feixue_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The full call passes both operands, and the following call repeats it with the
                // leading null only.
                invoker.Invoke(null, Feixue_op_Inequalitylhs, Feixue_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Fengkui triple references the same three UnityEngine.Object operators under its own
        /// names.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Fengkui_op_Implicit()
        {
            global::UnityEngine.Object Fengkui_op_Implicitsrc = null;

            {
                // UnityEngine.Object's bool conversion applied to a null reference returns false.
                var result = (bool)Fengkui_op_Implicitsrc;
            }

            {
                // The invoker type parameters match the conversion: Object in, bool out.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Fengkui_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Fengkui: the pattern is unchanged, and two null operands give true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Fengkui_op_Equality()
        {
            global::UnityEngine.Object Fengkui_op_Equalitylhs = null;

            global::UnityEngine.Object Fengkui_op_Equalityrhs = null;

            {
                // This is the overloaded UnityEngine.Object ==, so the comparison goes through
                // that class's operator.
                var result = Fengkui_op_Equalitylhs == Fengkui_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Fengkui_op_Equalitylhs, Fengkui_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Fengkui: the direct != result is false for the two nulls.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Fengkui_op_Inequality()
        {
            global::UnityEngine.Object Fengkui_op_Inequalitylhs = null;

            global::UnityEngine.Object Fengkui_op_Inequalityrhs = null;

            {
                var result = Fengkui_op_Inequalitylhs != Fengkui_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The lhs-then-rhs argument order after the leading null matches the invoker's
                // type arguments.
                invoker.Invoke(null, Fengkui_op_Inequalitylhs, Fengkui_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Fubai triple follows the same conversion, equality and inequality layout with
        /// UnityEngine.Object operands.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Fubai_op_Implicit()
        {
            global::UnityEngine.Object Fubai_op_Implicitsrc = null;

            {
                // With this null source, result is false from the bool operator.
                var result = (bool)Fubai_op_Implicitsrc;
            }

            {
                // The invoker is created with null and closed over UnityEngine.Object and bool.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Fubai_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Fubai: two null Object locals, the overloaded ==, and a true result.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Fubai_op_Equality()
        {
            global::UnityEngine.Object Fubai_op_Equalitylhs = null;

            global::UnityEngine.Object Fubai_op_Equalityrhs = null;

            {
                // Both operands keep their declared UnityEngine.Object type, which fixes which ==
                // overload is chosen.
                var result = Fubai_op_Equalitylhs == Fubai_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Fubai_op_Equalitylhs, Fubai_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Fubai: != gives false for the two nulls.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Fubai_op_Inequality()
        {
            global::UnityEngine.Object Fubai_op_Inequalitylhs = null;

            global::UnityEngine.Object Fubai_op_Inequalityrhs = null;

            {
                var result = Fubai_op_Inequalitylhs != Fubai_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // Both operands follow the leading null, and the next line makes the
                // leading-null-only call.
                invoker.Invoke(null, Fubai_op_Inequalitylhs, Fubai_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The GouPro triple is another set of the same UnityEngine.Object operator stubs,
        /// distinguished only by name.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void GouPro_op_Implicit()
        {
            global::UnityEngine.Object GouPro_op_Implicitsrc = null;

            {
                // Null source, so UnityEngine.Object's bool conversion returns false.
                var result = (bool)GouPro_op_Implicitsrc;
            }

            {
                // The type arguments Object and bool match the single-operand conversion.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, GouPro_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for GouPro: == on two nulls gives true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void GouPro_op_Equality()
        {
            global::UnityEngine.Object GouPro_op_Equalitylhs = null;

            global::UnityEngine.Object GouPro_op_Equalityrhs = null;

            {
                // This binds to UnityEngine.Object's overloaded == because of the declared operand
                // types.
                var result = GouPro_op_Equalitylhs == GouPro_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, GouPro_op_Equalitylhs, GouPro_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for GouPro: != on the same two nulls gives false.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void GouPro_op_Inequality()
        {
            global::UnityEngine.Object GouPro_op_Inequalitylhs = null;

            global::UnityEngine.Object GouPro_op_Inequalityrhs = null;

            {
                var result = GouPro_op_Inequalitylhs != GouPro_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The call passes lhs and rhs after the leading null, in the comparison's order.
                invoker.Invoke(null, GouPro_op_Inequalitylhs, GouPro_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Guangjian triple repeats the UnityEngine.Object bool, == and != references.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Guangjian_op_Implicit()
        {
            global::UnityEngine.Object Guangjian_op_Implicitsrc = null;

            {
                // The bool conversion of a null UnityEngine.Object yields false here.
                var result = (bool)Guangjian_op_Implicitsrc;
            }

            {
                // The one-parameter invoker type is closed over Object and bool and built with a
                // null argument.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Guangjian_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Guangjian: two null Object operands, giving true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Guangjian_op_Equality()
        {
            global::UnityEngine.Object Guangjian_op_Equalitylhs = null;

            global::UnityEngine.Object Guangjian_op_Equalityrhs = null;

            {
                // Null compared with null via UnityEngine.Object's == gives true.
                var result = Guangjian_op_Equalitylhs == Guangjian_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Guangjian_op_Equalitylhs, Guangjian_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Guangjian: != gives false, followed by the two-operand invoker.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Guangjian_op_Inequality()
        {
            global::UnityEngine.Object Guangjian_op_Inequalitylhs = null;

            global::UnityEngine.Object Guangjian_op_Inequalityrhs = null;

            {
                var result = Guangjian_op_Inequalitylhs != Guangjian_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The operand order after the leading null matches the two Object type arguments.
                invoker.Invoke(null, Guangjian_op_Inequalitylhs, Guangjian_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Guxingdadun triple is identical in types to the Dadun triple despite the shared name
        /// fragment. It still uses only UnityEngine.Object and bool.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Guxingdadun_op_Implicit()
        {
            global::UnityEngine.Object Guxingdadun_op_Implicitsrc = null;

            {
                // For the null source, the bool conversion returns false.
                var result = (bool)Guxingdadun_op_Implicitsrc;
            }

            {
                // The invoker is closed over Object and bool, the same as the other conversion
                // stubs.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Guxingdadun_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Guxingdadun: the overloaded == on two nulls gives true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Guxingdadun_op_Equality()
        {
            global::UnityEngine.Object Guxingdadun_op_Equalitylhs = null;

            global::UnityEngine.Object Guxingdadun_op_Equalityrhs = null;

            {
                // The declared Object types make this call UnityEngine.Object's == operator.
                var result = Guxingdadun_op_Equalitylhs == Guxingdadun_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Guxingdadun_op_Equalitylhs, Guxingdadun_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Guxingdadun: != on two nulls gives false.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Guxingdadun_op_Inequality()
        {
            global::UnityEngine.Object Guxingdadun_op_Inequalitylhs = null;

            global::UnityEngine.Object Guxingdadun_op_Inequalityrhs = null;

            {
                var result = Guxingdadun_op_Inequalitylhs != Guxingdadun_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // Both operands are passed after the leading null, matching the invoker's
                // parameter order.
                invoker.Invoke(null, Guxingdadun_op_Inequalitylhs, Guxingdadun_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Hongdao triple uses the same operator and invoker references under new names.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Hongdao_op_Implicit()
        {
            global::UnityEngine.Object Hongdao_op_Implicitsrc = null;

            {
                // A null UnityEngine.Object converts to false through the bool operator.
                var result = (bool)Hongdao_op_Implicitsrc;
            }

            {
                // The constructor argument is null, and the type arguments are Object then bool.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Hongdao_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Hongdao: two null operands through UnityEngine.Object's ==, giving true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Hongdao_op_Equality()
        {
            global::UnityEngine.Object Hongdao_op_Equalitylhs = null;

            global::UnityEngine.Object Hongdao_op_Equalityrhs = null;

            {
                // The comparison result is implicitly typed bool and is discarded.
                var result = Hongdao_op_Equalitylhs == Hongdao_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Hongdao_op_Equalitylhs, Hongdao_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Hongdao: != on two nulls gives false.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Hongdao_op_Inequality()
        {
            global::UnityEngine.Object Hongdao_op_Inequalitylhs = null;

            global::UnityEngine.Object Hongdao_op_Inequalityrhs = null;

            {
                var result = Hongdao_op_Inequalitylhs != Hongdao_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // lhs and rhs follow the leading null, in the same order as the expression above.
                invoker.Invoke(null, Hongdao_op_Inequalitylhs, Hongdao_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Hongmao triple follows the same conversion, equality and inequality pattern over
        /// UnityEngine.Object.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Hongmao_op_Implicit()
        {
            global::UnityEngine.Object Hongmao_op_Implicitsrc = null;

            {
                // Null source, so the bool operator returns false.
                var result = (bool)Hongmao_op_Implicitsrc;
            }

            {
                // This is the same one-parameter invoker type used by all conversion stubs in this
                // file.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Hongmao_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Hongmao: two null Object locals, giving true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Hongmao_op_Equality()
        {
            global::UnityEngine.Object Hongmao_op_Equalitylhs = null;

            global::UnityEngine.Object Hongmao_op_Equalityrhs = null;

            {
                // The overloaded == is selected by the UnityEngine.Object operand types.
                var result = Hongmao_op_Equalitylhs == Hongmao_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Hongmao_op_Equalitylhs, Hongmao_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Hongmao: != yields false for the null pair.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Hongmao_op_Inequality()
        {
            global::UnityEngine.Object Hongmao_op_Inequalitylhs = null;

            global::UnityEngine.Object Hongmao_op_Inequalityrhs = null;

            {
                var result = Hongmao_op_Inequalitylhs != Hongmao_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // Both operands are passed in lhs-then-rhs order after the leading null.
                invoker.Invoke(null, Hongmao_op_Inequalitylhs, Hongmao_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Hongzhizhu triple again references only UnityEngine.Object operators and the
        /// matching invokers.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Hongzhizhu_op_Implicit()
        {
            global::UnityEngine.Object Hongzhizhu_op_Implicitsrc = null;

            {
                // The bool conversion on this null source gives false.
                var result = (bool)Hongzhizhu_op_Implicitsrc;
            }

            {
                // The invoker is closed over Object and bool and built with a null argument.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Hongzhizhu_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Hongzhizhu: null compared with null through ==, giving true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Hongzhizhu_op_Equality()
        {
            global::UnityEngine.Object Hongzhizhu_op_Equalitylhs = null;

            global::UnityEngine.Object Hongzhizhu_op_Equalityrhs = null;

            {
                // Both operands are typed UnityEngine.Object, so the class's overloaded ==
                // applies.
                var result = Hongzhizhu_op_Equalitylhs == Hongzhizhu_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Hongzhizhu_op_Equalitylhs, Hongzhizhu_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Hongzhizhu: != on two nulls gives false.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Hongzhizhu_op_Inequality()
        {
            global::UnityEngine.Object Hongzhizhu_op_Inequalitylhs = null;

            global::UnityEngine.Object Hongzhizhu_op_Inequalityrhs = null;

            {
                var result = Hongzhizhu_op_Inequalitylhs != Hongzhizhu_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // The two operands follow the leading null, matching the invoker's two Object type
                // arguments.
                invoker.Invoke(null, Hongzhizhu_op_Inequalitylhs, Hongzhizhu_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// The Huadianfeng triple is the last set in this file and has the same structure and types
        /// as every earlier triple.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Huadianfeng_op_Implicit()
        {
            global::UnityEngine.Object Huadianfeng_op_Implicitsrc = null;

            {
                // With the null source, UnityEngine.Object's bool conversion returns false.
                var result = (bool)Huadianfeng_op_Implicitsrc;
            }

            {
                // The invoker is closed over Object and bool, with a null constructor argument
                // like every other invoker here.
                StaticFunctionInvoker<global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Huadianfeng_op_Implicitsrc);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Equality for Huadianfeng: two null operands through the overloaded ==, giving true.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Huadianfeng_op_Equality()
        {
            global::UnityEngine.Object Huadianfeng_op_Equalitylhs = null;

            global::UnityEngine.Object Huadianfeng_op_Equalityrhs = null;

            {
                // Declaring either operand with another type would change which == is bound here.
                var result = Huadianfeng_op_Equalitylhs == Huadianfeng_op_Equalityrhs;
            }

            {
                StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                invoker.Invoke(null, Huadianfeng_op_Equalitylhs, Huadianfeng_op_Equalityrhs);
                invoker.Invoke(null);
            }
        }

        /// <summary>
        /// Inequality for Huadianfeng: != gives false, followed by the matching multi-line invoker.
        /// </summary>
        [global::UnityEngine.Scripting.PreserveAttribute]
        public static void Huadianfeng_op_Inequality()
        {
            global::UnityEngine.Object Huadianfeng_op_Inequalitylhs = null;

            global::UnityEngine.Object Huadianfeng_op_Inequalityrhs = null;

            {
                var result = Huadianfeng_op_Inequalitylhs != Huadianfeng_op_Inequalityrhs;
            }

            {
                StaticFunctionInvoker<
                    global::UnityEngine.Object,
                    global::UnityEngine.Object,
                    bool
                > invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);

                // Both operands follow the leading null; the final call below passes the leading
                // null alone, as in every stub.
                invoker.Invoke(null, Huadianfeng_op_Inequalitylhs, Huadianfeng_op_Inequalityrhs);
                invoker.Invoke(null);
            }
        }
    }
}
