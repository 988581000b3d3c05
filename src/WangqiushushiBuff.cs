/*
 * One stack of a magic damage-over-time effect: every second it deals half of atk, and after 10
 * seconds it removes itself.
 */
using UnityEngine;

public class WangqiushushiBUFF : MonoBehaviour
{
    public Enemy enemyunit;
    public float atk;
    public float timer;
    public float damagetimer;
    public GameObject dueffect;
    private void Start()
    {
        enemyunit = gameObject.GetComponent<Enemy>();
        timer = 10;
        damagetimer = 1;
    }

    private void Update()
    {
        damagetimer -= Time.deltaTime;

        if (damagetimer <= 0)
        {
            enemyunit.TakeDamageDot(null, atk * 0.5f, DAMAGETYPE.MAGIC);
            damagetimer = 1;
        }


        timer -= Time.deltaTime;
        if (timer < 0)
        {
            // Only the last remaining stack destroys the shared visual; Destroy is deferred, so
            // this stack still counts here.
            if (gameObject.GetComponents<WangqiushushiBUFF>().Length == 1)
            {
                Destroy(dueffect);
            }
            Destroy(this);
        }
    }
}
