/*
 * Deals an instant area blast when spawned. In Start it hits every targetable, non-isYinni unit of
 * the faction opposing the owner within 1.65 units for four times the owner's current attack as
 * physical damage. It then removes itself after 0.8 s. The owner enemy must be assigned before
 * Start runs.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class ZibaoBomb : MonoBehaviour
{
    public Enemy enemy;
    void Start()
    {
       
        CheckInRange();
        StartCoroutine(WaitDestroy());
    }
    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
    }
    void CheckInRange ()
    {
        // There is one branch per faction, e.g. a RED owner with 30 attack deals 120 to each BLUE
        // unit in range; an owner of any other faction hits nothing.
        if(enemy.faction== FACTION.RED)
        {
            foreach(GameObject unit in EnemyManager.Instance.BlueEnemies) 
            {
                if(Vector3.Distance(transform.position,unit.transform.position) <= 1.65f&&!unit.GetComponent<Enemy>().isUntargetable &&!unit.GetComponent<Enemy>().isYinni)
                {
                    unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK * 4, DAMAGETYPE.PHYSICAL);
                }
            }
        }
        if (enemy.faction == FACTION.BLUE)
        {
            foreach (GameObject unit in EnemyManager.Instance.RedEnemies)
            {
                if (Vector3.Distance(transform.position, unit.transform.position) <= 1.65f && !unit.GetComponent<Enemy>().isUntargetable && !unit.GetComponent<Enemy>().isYinni)
                {
                    unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK * 4, DAMAGETYPE.PHYSICAL);
                }
            }
        }
    }
}
