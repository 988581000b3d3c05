/*
 * Burns the unit it is attached to with real damage every half second, rising over time, until
 * timer runs out.
 */
using UnityEngine;

public class Talulahuo : MonoBehaviour
{
    public Enemy enemy;
    public float timer;
    public GameObject effect;
    public float damage;
    public float damagetimer;
    void Start()
    {
        if (gameObject.GetComponent<Enemy>().isDikang)
        {
            // isDikang halves the duration; for example, 10 seconds becomes 5.
            timer /= 2;
        }
        damage = 50;
        enemy = gameObject.GetComponent<Enemy>();
        damagetimer = 0.5f;
    }

    void Update()
    {
        if (damagetimer > 0)
        {
            damagetimer -= Time.deltaTime;
            // Damage rises by 6 per second between ticks, so ticks deal roughly 53, 56, 59.
            damage += 6 * Time.deltaTime;
        }
        if (damagetimer <= 0)
        {
            enemy.TakeDamageDot(null, damage, DAMAGETYPE.REAL);
            damagetimer = 0.5f;
        }
        if (timer > 0)
        {
            timer -= Time.deltaTime;
        }
        if (timer <= 0)
        {
            Destroy(effect);
            Destroy(this);
        }
    }
}
