/*
 * Each frame picks the closest unit from the opposing faction's list in EnemyManager whose
 * Huoyouweidui or Huoyouheti component has iseffect set. It then toggles the ATKSPDADNUM penalty
 * on this unit's EnemyBUFF by comparing that distance with 1.4. iseffect tracks whether the
 * penalty is applied, so it is added and removed only once per episode.
 */
using UnityEngine;

/// <summary>
/// Cuts this unit's attack speed by 30 while the nearest active Huoyouweidui or Huoyouheti of the
/// other faction is within 1.4.
/// </summary>
public class HuoyouweiduiBUFF : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public float distance;
    public GameObject closetweidui;
    public bool iseffect;

    void Start()
    {
        enemy = gameObject.GetComponent<Enemy>();
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
    }

    // Update is called once per frame
    void Update()
    {
        // The large starting distance lets the first qualifying unit always win the comparison.
        distance = 99999;
        closetweidui = null;
        if (enemy.faction == FACTION.RED)
        {
            foreach (GameObject weidui in EnemyManager.Instance.BlueEnemies)
            {
                // && binds tighter than ||, so the inner parentheses mean either component is
                // active, and the distance test then applies to both cases.
                if ((weidui.GetComponent<Huoyouweidui>() != null && weidui.GetComponent<Huoyouweidui>().iseffect || weidui.GetComponent<Huoyouheti>() != null && weidui.GetComponent<Huoyouheti>().iseffect) && distance > Vector3.Distance(gameObject.transform.position, weidui.transform.position))
                {
                    distance = Vector3.Distance(gameObject.transform.position, weidui.transform.position);
                    closetweidui = weidui;
                }
            }
            
            
        }
        else
        {
            foreach (GameObject weidui in EnemyManager.Instance.RedEnemies)
            {
                if ((weidui.GetComponent<Huoyouweidui>() != null && weidui.GetComponent<Huoyouweidui>().iseffect || weidui.GetComponent<Huoyouheti>() != null && weidui.GetComponent<Huoyouheti>().iseffect) && distance > Vector3.Distance(gameObject.transform.position, weidui.transform.position))
                {
                    distance = Vector3.Distance(gameObject.transform.position, weidui.transform.position);
                    closetweidui = weidui;
                }
            }
        }

        // The boundary is inclusive, so exactly 1.4 away still counts. When no active unit is
        // found, the penalty is lifted.
        if (closetweidui != null && Vector3.Distance(closetweidui.transform.position, gameObject.transform.position) <= 1.4f)
        {
            if (!iseffect)
            {
                iseffect = true;
                enemyBUFF.ATKSPDADNUM -= 30;
            }
        }
        else
        {
            if (iseffect)
            {
                iseffect = false;
                enemyBUFF.ATKSPDADNUM += 30;
            }
        }
        
    }
}
