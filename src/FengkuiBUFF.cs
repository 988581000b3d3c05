/*
 * Lowers FINALATKAD on this object's EnemyBUFF by 0.5 for 25 seconds, then restores it and removes
 * only this component.
 */
using UnityEngine;

public class FengkuiBUFF : MonoBehaviour
{
    public EnemyBUFF enemyBUFF;
    public float timer;

    void Start()
    {
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyBUFF.FINALATKAD -= 0.5f;
        timer = 25f;
    }

    void Update()
    {
        timer -= Time.deltaTime;
        if(timer < 0f)
        {
            enemyBUFF.FINALATKAD += 0.5f;
            Destroy(this);
        }
    }
}
