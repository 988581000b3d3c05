/*
 * Applies a one-shot, cross-shaped area attack. On its first Update it hits every targetable,
 * non-isYinni unit of the faction opposing the owner inside the cross for twice the owner's
 * current attack as magic damage. It then removes itself 1.5 s later, and isdamage keeps the hit
 * to a single frame.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class ZizaiSkill : MonoBehaviour
{
    bool isdamage;
    public float atk;
    public Enemy enemy;
    public List<GameObject> target;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The isdamage flag limits the hit to the first frame, and the destroy coroutine is
        // started only once alongside it.
        if (!isdamage)
        {
            if (enemy.faction == FACTION.RED)
            {
                foreach (GameObject g in EnemyManager.Instance.BlueEnemies)
                {
                    // Null entries in the faction list are skipped.
                    if (g != null)
                    {
                        if (CheckInRange(g) && !g.GetComponent<Enemy>().isUntargetable && !g.GetComponent<Enemy>().isYinni)
                        {
                            // e.g. an owner with 40 attack deals 80 to each unit inside the cross.
                            g.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK * 2, DAMAGETYPE.MAGIC);
                        }

                    }
                }
            }
            if (enemy.faction == FACTION.BLUE)
            {
                foreach (GameObject g in EnemyManager.Instance.RedEnemies)
                {
                    if (g != null)
                    {
                        if (CheckInRange(g) && !g.GetComponent<Enemy>().isUntargetable && !g.GetComponent<Enemy>().isYinni)
                        {
                            g.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK * 2, DAMAGETYPE.MAGIC);
                        }

                    }
                }
            }
            StartCoroutine(WaitDestroy());
            isdamage = true;
        }
    }

    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(1.5f);
        Destroy(gameObject);
    }
    /// <summary>
    /// The area is the union of two axis-aligned rectangles centred on this object, 1.8 wide in x
    /// by 5.8 deep in z and 5.8 wide by 1.8 deep, forming a plus sign. Edges are exclusive and y is
    /// ignored; e.g. an offset of (2, 0, 0.5) falls inside the wide arm, while (2, 0, 2) lies
    /// between the arms and is missed.
    /// </summary>
    private bool CheckInRange(GameObject unit)
    {
        if (unit.transform.position.x < gameObject.transform.position.x + 0.9f && unit.transform.position.x > gameObject.transform.position.x - 0.9f && unit.transform.position.z < gameObject.transform.position.z + 2.9f && unit.transform.position.z > gameObject.transform.position.z - 2.9f)
        {
            return true;
        }
        if (unit.transform.position.x < gameObject.transform.position.x + 2.9f && unit.transform.position.x > gameObject.transform.position.x - 2.9f && unit.transform.position.z < gameObject.transform.position.z + 0.9f && unit.transform.position.z > gameObject.transform.position.z - 0.9f)
        {
            return true;
        }
        return false;
    }
}
