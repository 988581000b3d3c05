/*
 * Applies one area hit as soon as it starts, then destroys itself 0.8 seconds later. Only units of
 * the faction opposite to the owning enemy are hit, and only within 1.65 of this object. Each unit
 * hit takes double the owner's currentATK as physical damage, plus a HANLENG control with value
 * 10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BingbaoBomb : MonoBehaviour
{
    public Enemy enemy; 
    void Start()
    {
        CheckInRange();
        StartCoroutine(WaitDestroy());
    }

    private IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(this.gameObject);
    }
    private void CheckInRange()
    {
        // Inside the loops, the loop variable enemy shadows the field, so this.enemy is the
        // attacker and enemy is each candidate. Units that are isUntargetable or isYinni are
        // skipped.
        if (enemy.faction == FACTION.RED)
        {
            foreach (var enemy in EnemyManager.Instance.BlueEnemies)
            {
                if (Vector3.Distance(transform.position, enemy.transform.position) <= 1.65f && !enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
                {
                    enemy.GetComponent<Enemy>().TakeDamage(this.enemy, this.enemy.currentATK * 2, DAMAGETYPE.PHYSICAL);
                    enemy.GetComponent<Enemy>().GetControlled(CONTROLTYPE.HANLENG, 10);
                }
            }
        }
        if (enemy.faction == FACTION.BLUE)
        {
            foreach (var enemy in EnemyManager.Instance.RedEnemies)
            {
                if (Vector3.Distance(transform.position, enemy.transform.position) <= 1.65f && !enemy.GetComponent<Enemy>().isUntargetable && !enemy.GetComponent<Enemy>().isYinni)
                {
                    enemy.GetComponent<Enemy>().TakeDamage(this.enemy, this.enemy.currentATK * 2, DAMAGETYPE.PHYSICAL);
                    enemy.GetComponent<Enemy>().GetControlled(CONTROLTYPE.HANLENG, 10);
                }
            }
        }
    }
}
