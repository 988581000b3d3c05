/* Automatically generated Visual Scripting stubs. Do not modify. */

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
    {
		#pragma warning disable 0219 // Disable unused variable warning
		#pragma warning disable 0168 // Disable declared but unused variable warning

		/// <summary>
		/// Unity's Preserve attribute keeps this method from being removed by managed code
		/// stripping, even when no other code calls it. That matters because the method exists only
		/// to reference the operators and closed generic types named in its body.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Animations_ParentConstraint_op_Implicit()
		{
			// The local is typed as UnityEngine.Object, not as ParentConstraint, so the conversion
			// below binds to the bool operator declared on UnityEngine.Object. Null is enough here
			// because only the static type matters to which operator and which generic types are
			// referenced.
			UnityEngine.Object a = null;
			// The cast calls UnityEngine.Object's implicit bool operator, which gives false for
			// this null. The discard keeps the call in the method body while dropping the result.
			_ = (System.Boolean)a;

			// Closing the invoker over (UnityEngine.Object, bool) names that concrete generic
			// instantiation directly in code. An ahead-of-time build then has this instantiation
			// to compile. The null constructor argument is passed through unchanged.
			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// A null target followed by one Object argument matches the invoker's shape: a static
			// call with one parameter and a bool result. This line references the typed Invoke
			// form of this closed type.
			methodInfo.Invoke(null, a);

			// Invoke with only the target argument references the form taking no further
			// arguments. After this line, both call shapes of the closed invoker appear in the
			// body.
			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Equality stubs follow the same three steps as the conversion stub above: call the
		/// operator directly, build the closed invoker, then reference both Invoke forms.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Animations_ParentConstraint_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			// With both operands null, UnityEngine.Object's equality operator returns true. As
			// with the cast, only the call matters and the value is discarded.
			_ = (a == b);

			// Two Object parameters and a bool result form the second of the two invoker
			// instantiations used in this class. Every equality and inequality stub here closes
			// over exactly these three type arguments.
			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// The null target comes first, then the two operands in the order the operator takes
			// them.
			methodInfo.Invoke(null, a, b);

			// As in the conversion stub, the target-only call references the invoker's other
			// Invoke form.
			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Inequality stubs reuse the equality stub's invoker type unchanged. Only the operator
		/// called directly in the body differs.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Animations_ParentConstraint_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			// For two null operands, UnityEngine.Object's inequality operator returns false, the
			// negation of the equality result above.
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// The name says AssetBundle, but the local is typed UnityEngine.Object. This stub
		/// therefore references the same bool operator and the same invoker instantiation as the
		/// ParentConstraint one.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AssetBundle_op_Implicit()
		{
			UnityEngine.Object a = null;
			// For this null, the conversion yields false, as it does in every conversion stub in
			// this class.
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Like the equality stub for ParentConstraint, this one compares two Object-typed nulls,
		/// so its operator call returns true.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AssetBundle_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Inequality for AssetBundle. The operands are again declared as UnityEngine.Object, so
		/// the operator bound here is Object's, whatever the method name says.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AssetBundle_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AssetBundleManifest gets the same conversion, equality and inequality trio as the types
		/// before it, keeping the three-methods-per-type pattern.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AssetBundleManifest_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// The equality body is the same apart from the method name. Changing the local's declared
		/// type here would change which operator and which invoker type the body names.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AssetBundleManifest_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// With both operands null, the operator call returns false. The invoker keeps its two
		/// Object parameters and bool result.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AssetBundleManifest_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioSource's conversion stub. Its local is still UnityEngine.Object, so this line set
		/// references nothing specific to AudioSource.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioSource_op_Implicit()
		{
			UnityEngine.Object a = null;
			// This cast resolves to UnityEngine.Object's implicit operator; for the null local it
			// gives false.
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Equality for AudioSource: two null Objects compare equal, and both Invoke forms of the
		/// two-parameter invoker are named.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioSource_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Inequality for AudioSource; the direct call evaluates to false for the null pair.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioSource_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// The filter types that follow, AudioLowPassFilter through AudioChorusFilter, each get the
		/// same three methods with Object-typed operands.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioLowPassFilter_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioLowPassFilter's equality stub builds the (Object, Object, bool) invoker with a null
		/// constructor argument, as every equality stub here does.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioLowPassFilter_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Removing the Preserve attribute from any of these methods would leave them open to
		/// stripping, because the attribute is what keeps them.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioLowPassFilter_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioHighPassFilter's conversion stub. Its single-parameter invoker matches the cast's
		/// one operand and bool result.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioHighPassFilter_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Two null operands, equality returns true, then both invoker call forms are named.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioHighPassFilter_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// The inequality body differs from the equality body only in the != operator on its direct
		/// call.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioHighPassFilter_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioReverbFilter's conversion stub. The null local gives false through the implicit
		/// operator.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioReverbFilter_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// In the direct call, the result is discarded. The invoker's first Invoke passes the null
		/// target, then a, then b.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioReverbFilter_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioReverbFilter inequality. The null pair compares unequal as false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioReverbFilter_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioClip's trio starts here. As before, the declared operand type, UnityEngine.Object,
		/// decides which operators are bound.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioClip_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Equality for AudioClip: for two nulls the direct comparison is true.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioClip_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Inequality for AudioClip: for the same nulls the direct comparison is false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioClip_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioBehaviour conversion stub; the cast on null yields false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioBehaviour_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioBehaviour equality, same two-Object invoker.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioBehaviour_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioBehaviour inequality, same invoker, with != on the direct call.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioBehaviour_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioListener's conversion stub references the one-parameter invoker and both of its
		/// Invoke forms.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioListener_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Equality for AudioListener; null equals null gives true.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioListener_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Inequality for AudioListener; null not-equal null gives false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioListener_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioReverbZone's conversion stub follows the same pattern.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioReverbZone_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioReverbZone equality stub with a two-Object invoker.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioReverbZone_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioReverbZone inequality stub; the operator result is discarded.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioReverbZone_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioDistortionFilter conversion; the Object-typed null gives false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioDistortionFilter_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioDistortionFilter equality; the null pair gives true.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioDistortionFilter_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioDistortionFilter inequality; the null pair gives false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioDistortionFilter_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioEchoFilter conversion stub.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioEchoFilter_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioEchoFilter equality stub.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioEchoFilter_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioEchoFilter inequality stub.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioEchoFilter_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioChorusFilter conversion, the last of the audio filter types in this run.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioChorusFilter_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioChorusFilter equality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioChorusFilter_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioChorusFilter inequality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_AudioChorusFilter_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// WebCamTexture gets the same trio. Its operands are still declared as UnityEngine.Object
		/// rather than a texture type.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_WebCamTexture_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// WebCamTexture equality. Both locals are null, so the direct call returns true.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_WebCamTexture_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// WebCamTexture inequality. For the same null locals, the direct call returns false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_WebCamTexture_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// The three AudioMixer-related types come next. Each method name carries the Audio
		/// namespace segment, while the body is unchanged.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Audio_AudioMixer_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioMixer equality, using the same two-Object invoker instantiation as every equality
		/// stub above.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Audio_AudioMixer_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioMixer inequality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Audio_AudioMixer_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioMixerGroup conversion stub; the null local converts to false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Audio_AudioMixerGroup_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioMixerGroup equality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Audio_AudioMixerGroup_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioMixerGroup inequality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Audio_AudioMixerGroup_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioMixerSnapshot conversion stub.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Audio_AudioMixerSnapshot_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioMixerSnapshot equality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Audio_AudioMixerSnapshot_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// AudioMixerSnapshot inequality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Audio_AudioMixerSnapshot_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Cloth's conversion, equality and inequality stubs follow, with the same bodies and
		/// Object-typed operands.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Cloth_op_Implicit()
		{
			UnityEngine.Object a = null;
			_ = (System.Boolean)a;

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Cloth equality; the comparison of two nulls is true.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Cloth_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a == b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Cloth inequality; the comparison of two nulls is false.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Cloth_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			_ = (a != b);

			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			methodInfo.Invoke(null, a, b);

			methodInfo.Invoke(null);
		}

		/// <summary>
		/// Camera has only its conversion stub in this part of the partial class. Its body matches
		/// the earlier conversion stubs line for line.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_Camera_op_Implicit()
		{
			UnityEngine.Object a = null;
			// As in every conversion stub, the null Object converts to false and the result is
			// discarded.
			_ = (System.Boolean)a;

			// Camera's stub names the one-parameter (Object, bool) invoker with a null constructor
			// argument.
			Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean> methodInfo = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// The typed Invoke form, passing a null target and the one operand.
			methodInfo.Invoke(null, a);

			// The target-only Invoke form, which completes the same pair of call shapes referenced
			// in every stub in this class.
			methodInfo.Invoke(null);
		}
	}
}
