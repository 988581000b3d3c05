/*
 * Names UnityEngine.Object's operators, and the closed StaticFunctionInvoker types that match
 * them, in plain method bodies that an ahead-of-time compiler can see. Each static method is
 * marked [Preserve], which tells Unity's code stripping to keep it, and covers one operator for
 * one engine type. It builds null UnityEngine.Object locals, applies the bool conversion, == or !=
 * to them directly, then constructs a matching StaticFunctionInvoker from null and calls Invoke
 * twice. The methods share no state, call no one another and need no call order.
 */
using System;
using Unity.VisualScripting;
using UnityEngine;
using Unity;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.Scripting;
using UnityEngine.Video;
using Object = UnityEngine.Object;
using Spine.Unity;
using Spine;
using TMPro;
using UnityEngine.UIElements;
using UnityEngine.U2D;

namespace Unity.VisualScripting.Generated.Aot
{
  public partial class AotStubs
  {
  /// <summary>
  /// The name follows the CLR naming for operators, Namespace_Type_op_Implicit, while the body
  /// works only with UnityEngine.Object. That matches the fact that the operator is declared on the
  /// base class and inherited, so the method name and the operand type differ on purpose of the
  /// code's shape, not by mistake of typing.
  /// </summary>
  [Preserve]
public static void UnityEngine_TextMesh_op_Implicit()
{
// default of a reference type is null, so o0 starts as null. Every operator call below therefore
// runs on null operands, never on a live engine object.
var o0 = default(UnityEngine.Object);
// The explicit cast picks UnityEngine.Object's implicit bool operator, which yields true only for
// an existing, undestroyed object. Traced here: o0 is null, so x0 is false.
var x0 = (bool)o0;
// The type arguments <UnityEngine.Object, bool> mirror the operator's signature, one Object in and
// bool out. Changing the operator this stub covers means changing these type arguments to match,
// or the instantiation named here no longer fits it.
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
// The first argument is the target, which is null because the function is static and has no
// instance. The second is the single operand, o0, in the order the signature above declares.
fi2.Invoke(null, o0);
// This call passes only the target and no operand. It still names an Invoke member on the same
// closed generic type, so that call form is part of the compiled code as well.
fi2.Invoke(null);
}
/// <summary>
/// The equality stub uses two operands of the base type, so the == below binds to
/// UnityEngine.Object's operator, whatever engine type the method name carries.
/// </summary>
[Preserve]
public static void UnityEngine_TextMesh_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
// Both operands are null, so Unity's equality returns true and x0 is true. Unity's == also counts
// a destroyed object as equal to null, so with live objects the result would depend on their
// lifetime as well as on the references.
var x0 = o0 == o1;
// The invoker now takes three type arguments, two Object operands and a bool result, which is the
// binary operator's shape. The first Invoke passes them in left-then-right order after the null
// target.
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_TextMesh_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
// This is the mirror of equality. With o0 and o1 both null, != gives false, the negation of the
// true traced in the equality stub.
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// The Font trio repeats the TextMesh trio line for line, with only the names changed. An edit to
/// the pattern has to be copied into every trio, or the generated calls drift apart.
/// </summary>
[Preserve]
public static void UnityEngine_Font_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Font_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Font_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// For types in nested namespaces, each dot in the full name becomes an underscore.
/// UnityEngine.Tilemaps.Tile becomes UnityEngine_Tilemaps_Tile, which keeps the stub names unique
/// across namespaces.
/// </summary>
[Preserve]
public static void UnityEngine_Tilemaps_Tile_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_Tile_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_Tile_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_Tilemap_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_Tilemap_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_Tilemap_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// TilemapRenderer gets its own trio even though the bodies are identical to Tilemap's. Each method
/// name is a separate member, so removing one changes which names exist without changing any
/// behaviour.
/// </summary>
[Preserve]
public static void UnityEngine_Tilemaps_TilemapRenderer_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_TilemapRenderer_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_TilemapRenderer_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_TilemapCollider2D_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_TilemapCollider2D_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Tilemaps_TilemapCollider2D_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// Canvas-related types start here. The conversion traced in this body gives false for the null o0,
/// exactly as in the first stub.
/// </summary>
[Preserve]
public static void UnityEngine_CanvasGroup_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_CanvasGroup_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_CanvasGroup_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// The CanvasRenderer stubs evaluate the same three operators. The null operands make each result
/// fixed: the conversion is false, == is true and != is false.
/// </summary>
[Preserve]
public static void UnityEngine_CanvasRenderer_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_CanvasRenderer_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_CanvasRenderer_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Canvas_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
/// <summary>
/// Canvas equality: constructing the invoker from null needs no live Canvas and no scene, because
/// nothing engine-side is touched before the Invoke calls.
/// </summary>
[Preserve]
public static void UnityEngine_Canvas_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Canvas_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// The UIElements types begin here, with their namespace kept in the names:
/// UnityEngine_UIElements_PanelSettings. Their stubs use the same UnityEngine.Object operators,
/// since the operands are typed as UnityEngine.Object.
/// </summary>
[Preserve]
public static void UnityEngine_UIElements_PanelSettings_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_PanelSettings_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_PanelSettings_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_UIDocument_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_UIDocument_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_UIDocument_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// StyleSheet and ThemeStyleSheet are stubbed separately even though their bodies match. A new
/// engine type needs its own three methods under its own full name to follow the pattern.
/// </summary>
[Preserve]
public static void UnityEngine_UIElements_StyleSheet_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_StyleSheet_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_StyleSheet_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_ThemeStyleSheet_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_ThemeStyleSheet_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_ThemeStyleSheet_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// PanelTextSettings conversion: the bool operator is applied to a null reference, so the cast
/// itself does not dereference o0, and x0 comes out false.
/// </summary>
[Preserve]
public static void UnityEngine_UIElements_PanelTextSettings_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_PanelTextSettings_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_PanelTextSettings_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_VisualTreeAsset_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
/// <summary>
/// For VisualTreeAsset equality, the operand order o0 then o1 matches the invoker's first two type
/// arguments. Swapping the type arguments would not compile differently here, since both are
/// UnityEngine.Object.
/// </summary>
[Preserve]
public static void UnityEngine_UIElements_VisualTreeAsset_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_VisualTreeAsset_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_VectorImage_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_VectorImage_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_UIElements_VectorImage_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// WheelCollider is the only physics component in this list. Its stubs are still built only from
/// UnityEngine.Object and bool, with no physics types involved.
/// </summary>
[Preserve]
public static void UnityEngine_WheelCollider_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_WheelCollider_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_WheelCollider_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// The video types come from UnityEngine.Video, which the using directives import. The names still
/// spell out the full namespace, UnityEngine_Video_VideoClip, rather than relying on the import.
/// </summary>
[Preserve]
public static void UnityEngine_Video_VideoClip_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Video_VideoClip_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Video_VideoClip_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// VideoPlayer conversion: the same null trace gives x0 as false, and the invoker is the
/// one-operand, bool-result form used by every conversion stub.
/// </summary>
[Preserve]
public static void UnityEngine_Video_VideoPlayer_op_Implicit()
{
var o0 = default(UnityEngine.Object);
var x0 = (bool)o0;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0);
fi2.Invoke(null);
}
[Preserve]
public static void UnityEngine_Video_VideoPlayer_op_Equality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 == o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
/// <summary>
/// Final inequality stub. The two Invoke calls differ only in argument count: the first gives the
/// null target plus both operands, the second gives the target alone.
/// </summary>
[Preserve]
public static void UnityEngine_Video_VideoPlayer_op_Inequality()
{
var o0 = default(UnityEngine.Object);
var o1 = default(UnityEngine.Object);
var x0 = o0 != o1;
var fi2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
fi2.Invoke(null, o0, o1);
fi2.Invoke(null);
}
}
}
