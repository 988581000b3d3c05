using UnityEngine;

/// <summary>
/// Bleed left on the host Enemy by Liuxuegou's hit. Every 0.5 s for 10 s it adds one stack, up to
/// 10, and deals 5 physical damage per stack. A later hit only sets duration back to 10, so the
/// stacks stay; they drop to 0 once the bleed runs out.
/// </summary>
public class LiuxuegouDot : MonoBehaviour
{
    public Enemy enemy;
    public float duration;
    public float timer = 0.5f;
    public int stacks;//层数
    public GameObject doteffect;

    void Start()
    {
        enemy = gameObject.GetComponent<Enemy>();
        duration = 10f;
        timer = 0.5f;
    }

    void Update()
    {
        if (duration > 0)
        {
            timer -= Time.deltaTime;
            duration -= Time.deltaTime;
            if (timer <= 0f)
            {
                if (stacks < 10) { stacks++; }
                enemy.TakeDamageDot(null, 5f * stacks, DAMAGETYPE.PHYSICAL);
                timer = 0.5f;
            }
            doteffect.SetActive(true);
        }
        else
        {
            stacks = 0;
            doteffect.SetActive(false);
        }
    }
    public void Initialized(GameObject effect)
    {
        // Called right after AddComponent, before Start, as PangbeiDot's is.
        doteffect = Instantiate(effect);
        doteffect.transform.SetParent(gameObject.GetComponent<Enemy>().transform);
        doteffect.transform.localPosition = new Vector3(0, 0, 0);
    }

}
