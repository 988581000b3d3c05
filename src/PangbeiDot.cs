/*
 * Deals 20 magic damage every 0.3 s to the enemy it is attached to for 10 seconds, which is about
 * 33 ticks or roughly 660 damage. It shows its child effect only while active.
 */
using UnityEngine;

public class PangbeiDot : MonoBehaviour
{
    public Enemy enemy;
    public float duration;
    public float timer = 0.3f;
    public GameObject doteffect;

    void Start()
    {
        enemy = gameObject.GetComponent<Enemy>();
        duration = 10f;
        timer = 0.3f;
    }

    void Update()
    {
        if (duration > 0)
        {
            timer -= Time.deltaTime;
            duration -= Time.deltaTime;
            if (timer <= 0f)
            {
                // Damage is sent with no attacker.
                enemy.TakeDamageDot(null, 20f, DAMAGETYPE.MAGIC);
                timer = 0.3f;
            }
            doteffect.SetActive(true);
        }
        else
        {
            doteffect.SetActive(false);
        }
        
    }
    public void Initialized(GameObject effect)
    {
        doteffect = Instantiate(effect);
        doteffect.transform.SetParent(gameObject.GetComponent<Enemy>().transform);
        doteffect.transform.localPosition = new Vector3(0, 0, 0);
    }

}
