/*
 * Animates a TextMeshProUGUI label in three ways: typing a string out one character at a time,
 * rolling a number up from zero, or counting between two numbers over a set duration, with
 * SetTextImmediate for no animation. Every public method falls back to the TextMeshProUGUI on its
 * own GameObject when Text is unassigned, and returns after logging if none exists. Animations run
 * as coroutines paced by real-time waits, so they keep moving while Time.timeScale is 0. Starting
 * a new animation first stops any animation still marked as running.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TextShow : MonoBehaviour
{
    public TextMeshProUGUI Text; // 引用TextMeshProUGUI组件
    /// <summary>
    /// True from the moment a coroutine starts until it finishes normally; the start methods read
    /// it to decide whether to call StopAllCoroutines, which halts every coroutine on this
    /// component, before starting a new one.
    /// </summary>
    private bool isShowing = false;

    // Start is called before the first frame update
    void Start()
    {
        // 如果Text组件未在Inspector中赋值，尝试自动获取
        if (Text == null)
        {
            Text = gameObject.GetComponent<TextMeshProUGUI>();
        }
        
        // 检查Text组件是否存在
        if (Text == null)
        {
            Debug.LogError("TextMeshProUGUI component not found on " + gameObject.name);
        }
    }

    // 开始显示文本
    public void StartShowingText(string text)
    {
        // 确保Text组件存在
        if (Text == null)
        {
            Text = gameObject.GetComponent<TextMeshProUGUI>();
        }
        
        if (Text == null)
        {
            Debug.LogError("Cannot start showing text: TextMeshProUGUI is not assigned.");
            return;
        }
        
        // 如果已经在显示，先停止协程
        if (isShowing)
        {
            StopAllCoroutines();
        }
        
        // 检查是否是数字字符串，如果是则使用数字模式
        if (long.TryParse(text, out long number))
        {
            // Any string long.TryParse accepts, such as "250" or "-5", rolls up as a number with
            // no prefix; "12a" is typed character by character instead.
            StartShowingNumber(text);
        }
        else
        {
            // 开始逐字显示协程
            StartCoroutine(ShowText(text));
        }
    }

    // 开始显示数字（带动态效果）
    public void StartShowingNumber(string text, string prefix = "")
    {
        // 确保Text组件存在
        if (Text == null)
        {
            Text = gameObject.GetComponent<TextMeshProUGUI>();
        }
        
        if (Text == null)
        {
            Debug.LogError("Cannot start showing number: TextMeshProUGUI is not assigned.");
            return;
        }
        
        // 如果已经在显示，先停止协程
        if (isShowing)
        {
            StopAllCoroutines();
        }
        
        // 尝试解析数字
        if (long.TryParse(text, out long number))
        {
            // The roll takes about 30 frame-waits of 0.03 s each, whatever the size of the value.
            StartCoroutine(ShowNumberWithPrefix(number, prefix));
        }
        else
        {
            Debug.LogError("Invalid number format: " + text);
        }
    }

    // 开始显示数字范围（从start到end，带动画效果）
    public void StartShowingNumberRange(long start, long end, string prefix = "", float duration = 1f)
    {
        // 确保Text组件存在
        if (Text == null)
        {
            Text = gameObject.GetComponent<TextMeshProUGUI>();
        }
        
        if (Text == null)
        {
            Debug.LogError("Cannot start showing number range: TextMeshProUGUI is not assigned.");
            return;
        }
        
        // 如果已经在显示，先停止协程
        if (isShowing)
        {
            StopAllCoroutines();
        }
        
        // 开始数字范围显示协程
        StartCoroutine(ShowNumberRange(start, end, prefix, duration));
    }

    // 逐字显示文本的协程
    IEnumerator ShowText(string text)
    {
        isShowing = true;
        // Cleared first so an empty or null string leaves the label blank rather than keeping the
        // previous text.
        Text.text = ""; // 清空当前文本
        
        // 如果文本为空，直接完成
        if (string.IsNullOrEmpty(text))
        {
            isShowing = false;
            yield break;
        }

        // 等待时间（控制显示速度）
        float interval = 0.03f; // 每个字符之间的间隔

        // Each character costs one 0.03 s wait, so a 40-character line takes about 1.2 s to
        // appear.
        foreach (char c in text)
        {
            Text.text += c.ToString(); // 添加下一个字符
            yield return new WaitForSecondsRealtime(interval); // 使用实时等待，忽略Time.timeScale
        }

        isShowing = false;
    }

    // 显示数字并带动态效果的协程
    IEnumerator ShowNumberWithPrefix(long number, string prefix = "")
    {
        isShowing = true;
        Text.text = ""; // 清空当前文本
        float interval = 0.03f; // 每个数字之间的间隔
        
        // 格式化数字为字符数组，逐位显示
        string currentPrefix = "";
        
        // 处理负号
        if (number < 0)
        {
            // For a negative value the minus sign takes the place of the prefix and the roll runs
            // on the magnitude, so -50 counts -0, -1, ... -49 and ends on -50.
            currentPrefix = "-";
            number = -number; // 转为正数进行处理
        }
        else
        {
            currentPrefix = prefix;
        }
        
        // 从0开始逐渐增加到目标数字，创建数字滚动效果
        long stride = System.Math.Max(1, number / 30);
        // 100 gives stride 3 and shows 0, 3, ..., 99 before the exact value below; values under 60
        // use stride 1, so 7 shows 0 through 6 with one wait each, and 0 skips the loop entirely.
        for (long i = 0; i < number; i += stride)
        {
            Text.text = currentPrefix + i.ToString();
            yield return new WaitForSecondsRealtime(interval); // 使用实时等待，忽略Time.timeScale
        }
        Text.text = currentPrefix + number.ToString();

        isShowing = false;
    }

    // 显示数字范围（从start到end）的协程
    IEnumerator ShowNumberRange(long start, long end, string prefix, float duration = 1f)
    {
        isShowing = true;
        Text.text = ""; // 清空当前文本
        
        // start == end gets -1 here, but the range check below sends it to the direct branch.
        long step = (start < end) ? 1 : -1;
        // 计算总步数，确保end值能够显示出来
        long totalSteps = 30;
        long range = System.Math.Abs(end - start) + 1;
        
        // 如果总步数太少，或者范围太小，直接显示最终结果
        if (totalSteps <= 1 || range <= 1)
        {
            Text.text = FormatNumber(start, prefix);
            yield return new WaitForSecondsRealtime(duration);
        }
        else
        {
            // 计算每个步骤的间隔时间
            float stepInterval = duration / (totalSteps - 1);
            
            // 先显示初始值
            Text.text = FormatNumber(start, prefix);
            // The start value, 28 intermediate values and the end share duration / 29 per wait, 29
            // waits in all, so the count fills about the whole duration.
            yield return new WaitForSecondsRealtime(stepInterval);
            
            // 逐步更新数字，确保end值会被显示
            for (long stepIndex = 1; stepIndex < totalSteps - 1; stepIndex++)
            {
                // 按步数比例计算当前值
                long currentValue = start + step * (stepIndex * (range - 1) / (totalSteps - 1));
                // Multiplying before dividing keeps integer precision: 0 to 1000 shows 34 at step
                // 1 and 965 at step 28, and the exact end value follows the loop.
                Text.text = FormatNumber(currentValue, prefix);
                yield return new WaitForSecondsRealtime(stepInterval);
            }
            
            // 确保最后显示end值
            Text.text = FormatNumber(end, prefix);
        }
        
        isShowing = false;
    }
    
    // 格式化数字并添加前缀
    string FormatNumber(long number, string prefix)
    {
        string result = "";
        if (number < 0)
        {
            result = "-";
            number = -number;
        }
        // The sign goes before the prefix, so -5 with prefix "$" becomes "-$5".
        return result + prefix + number.ToString();
    }

    // 直接设置文本（不显示动画）
    public void SetTextImmediate(string text)
    {
        // 确保Text组件存在
        if (Text == null)
        {
            Text = gameObject.GetComponent<TextMeshProUGUI>();
        }
        
        if (Text == null)
        {
            Debug.LogError("Cannot set text: TextMeshProUGUI is not assigned.");
            return;
        }
        
        // Does not stop a running animation, so a coroutine still in progress overwrites this text
        // on its next step.
        Text.text = text;
    }
}
