/*
 * Each enable restarts a 13-second timer; when it runs out, the Animator's Destroy trigger fires
 * and the object is destroyed two seconds later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MangheUnit : MonoBehaviour
{
    [SerializeField] public MangheXianshi manghexianshi;
    private float timer;
    [SerializeField] public Image image;

    private void OnEnable()
    {
        timer = 13f;
    }

    /// <summary>
    /// 每帧更新：倒计时结束后播放销毁动画并销毁自身
    /// </summary>
    private void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            StartCoroutine(WaitDestroy());
        }
    }

    IEnumerator WaitDestroy()
    {
        gameObject.GetComponent<Animator>().SetTrigger("Destroy");
        // The two-second wait leaves time for the Destroy animation before the object goes.
        yield return new WaitForSeconds(2f);
        image = null;
        Destroy(gameObject);
    }

}
