/*
 * Grants +100 ATKSPDADNUM and +1 MOVESPEEDAD through EnemyBUFF for 10 seconds, and takes them back
 * when time runs out.
 */
using UnityEngine;

public class XuesiBuff : MonoBehaviour
{
    public float timer;
    public EnemyBUFF enemyBUFF;
    public bool iseffect;
    private void Start()
    {
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        iseffect = true;
        enemyBUFF.ATKSPDADNUM += 100;
        enemyBUFF.MOVESPEEDAD += 1;
        // Start sets 10 seconds, replacing any timer assigned right after AddComponent.
        timer = 10;
    }

    void Update()
    {
        if (!gameObject.GetComponent<Enemy>().alive)
        {
            Destroy(this);
        }
        if (timer > 0)
        {
            timer -= Time.deltaTime;
        }
        // iseffect tracks whether the bonus is applied, so the bonus is only subtracted while it
        // is applied.
        if (iseffect && timer <= 0)
        {
            iseffect = false;
            enemyBUFF.ATKSPDADNUM -= 100;
            enemyBUFF.MOVESPEEDAD -= 1;
            Destroy(this);
        }
        if (timer > 0 && !iseffect)
        {
            iseffect = true;
            enemyBUFF.ATKSPDADNUM += 100;
            enemyBUFF.MOVESPEEDAD += 1;
        }
    }
}
