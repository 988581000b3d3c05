/*
 * Plays a delayed area blast. Start shows the effect and runs two independent coroutines. One
 * plays a sound at 0.7 s and, at 1.4 s, deals 2.5 times the owner's current attack as magic damage
 * to every targetable, non-isYinni unit of the opposing faction within 1.9 units. The other
 * removes the object at 5 s.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class XuewuBomb : MonoBehaviour
{
    public Enemy enemy;
    public GameObject effect;
    public AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        AudioManager.Instance.AddAudioSource(audioSource);
        effect.SetActive(true);
        
        StartCoroutine(CheckInRange());
        StartCoroutine(WaitDestroy());
    }
    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(5);
        Destroy(gameObject);
    }

    IEnumerator CheckInRange()
    {
        yield return new WaitForSeconds(0.7f);
        audioSource.Play();
        yield return new WaitForSeconds(0.7f);
        // Targets are read only once, at 1.4 s, so units entering the radius later are not hit;
        // e.g. 80 attack deals 200 to each unit in range. Distance is measured in full 3D.
        if (enemy.faction == FACTION.RED)
        {
            foreach (GameObject unit in EnemyManager.Instance.BlueEnemies)
            {
                if (Vector3.Distance(transform.position, unit.transform.position) <= 1.9f && !unit.GetComponent<Enemy>().isUntargetable && !unit.GetComponent<Enemy>().isYinni)
                {
                    unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK * 2.5f, DAMAGETYPE.MAGIC);
                }
            }
        }
        if (enemy.faction == FACTION.BLUE)
        {
            foreach (GameObject unit in EnemyManager.Instance.RedEnemies)
            {
                if (Vector3.Distance(transform.position, unit.transform.position) <= 1.9f && !unit.GetComponent<Enemy>().isUntargetable && !unit.GetComponent<Enemy>().isYinni)
                {
                    unit.GetComponent<Enemy>().TakeDamage(enemy, enemy.currentATK * 2.5f, DAMAGETYPE.MAGIC);
                }
            }
        }
    }
}
