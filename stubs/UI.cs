// Stand-in for the Unity engine (headless): events, scenes, UI, TextMeshPro, Spine and Visual Scripting, state only.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        [NonSerialized] readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }

    public class UnityEvent<T0>
    {
        [NonSerialized] readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }
    public enum LoadSceneMode { Single, Additive }
    public static class SceneManager
    {
        /// <summary>
        /// Nothing raises this event here, while Unity raises it after each scene load.
        /// </summary>
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : EventSystems.UIBehaviour { }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        float current;
        public float value
        {
            get => current;
            set
            {
                // The range is fixed to 0..1 here, while Unity clamps to the slider's minValue and
                // maxValue, which can be changed.
                float v = Mathf.Clamp01(value);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class GridLayoutGroup : EventSystems.UIBehaviour
    {
        public Vector2 cellSize = new Vector2(100, 100);
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.UI.Graphic
    {
        public string text = "";
    }

    public class TextMeshProUGUI : TMP_Text { }
}

namespace Spine.Unity
{
    public class SkeletonMecanim : UnityEngine.MonoBehaviour { }
}

namespace UnityEngine.Scripting
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class PreserveAttribute : Attribute { }
}

namespace Unity.VisualScripting
{
    public static class ComponentHolderProtocol
    {
        public static T AddComponent<T>(this UnityEngine.Component component) where T : UnityEngine.Component => component.gameObject.AddComponent<T>();
    }

    // The invokers the generated AOT stubs name; they call the static method they wrap.
    public abstract class StaticInvokerBase
    {
        protected readonly MethodInfo method;
        protected StaticInvokerBase(MethodInfo methodInfo) { method = methodInfo; }
        public object Invoke(object target, params object[] args)
        {
            if (method == null) return null;
            var ps = method.GetParameters();
            return args.Length == ps.Length ? method.Invoke(null, args) : null;
        }
    }

    public sealed class StaticFunctionInvoker<TParam0, TResult> : StaticInvokerBase
    {
        public StaticFunctionInvoker(MethodInfo methodInfo) : base(methodInfo) { }
    }

    public sealed class StaticFunctionInvoker<TParam0, TParam1, TResult> : StaticInvokerBase
    {
        public StaticFunctionInvoker(MethodInfo methodInfo) : base(methodInfo) { }
    }
}
