/*
 * Gives its unit a lasting status: Start adds fixed bonuses to EnemyBUFF and attaches a copy of
 * EnemyManager's Du object as a child, each second brings real damage that grows per tick, and
 * OnDestroy removes both.
 */
using UnityEngine;

public class Yuanshixingfen : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public GameObject Du;
    public int Neishangcounter;//加入时计算 不重复
    public float timer;

    void Start()
    {
        enemy = transform.GetComponent<Enemy>();
        enemyBUFF = transform.GetComponent<EnemyBUFF>();
     
        enemyBUFF.ATKAD += 1;
        enemyBUFF.MOVESPEEDAD += 0.5f;
        enemyBUFF.ATKSPDADNUM += 50;
        Neishangcounter = 0;

        if (Du == null)
        {
            Du = Instantiate(EnemyManager.Instance.Du);
            Du.transform.SetParent(this.transform);
            Du.transform.localPosition = new Vector3(0, 0, 0);
        }
    }

    void OnDestroy()
    {
        Destroy(Du);

        enemyBUFF.ATKAD -= 1;
        enemyBUFF.ATKSPDADNUM -= 50;
        enemyBUFF.MOVESPEEDAD -= 0.5f;
    }

    void Update()
    {
        if(timer > 0) timer -= Time.deltaTime;

        if(timer <= 0) 
        {
            Neishangcounter++;
            timer = 1.0f;
            // Tick n deals n × 0.5% of BASEHP, so 0.5%, 1%, 1.5% and 2% add up to 5% after four
            // ticks.
            enemy.TakeDamageDot(null, enemy.BASEHP * 0.005f * Neishangcounter, DAMAGETYPE.REAL);
        }
    }
}
