/*
 * Runs a timed area blast that hurts units of both factions. SP charges by one per second up to 7,
 * and once full and not cooling down, Explode resets it and holds it at zero for a 1 second
 * durtime. About 0.5 seconds into that window, WaitExplode shows the effect and deals 500 real
 * damage to every unit inside a plus-shaped area. Each frame the current SP and durtime are
 * mirrored to the SPBar for display.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Yuanshijitan : MonoBehaviour
{
    public float MaxSP;
    public float DurationTime;
    public float SP;
    public float durtime;

    public GameObject effect;
    public GameObject SPBar;
    SPBar spbar;
    private void Start()
    {
        MaxSP = 7f;
        DurationTime = 1f;
        SP = 0f;

        spbar = SPBar.GetComponent<SPBar>();
        // The bar's MaxSP and DurationTime are set to the same 7 and 1 used by the charge logic,
        // so the display matches the cycle.
        spbar.MaxSP = 7f;
        spbar.DurationTime = 1f;
    }
    private void Update()
    {
        if (durtime > 0)
        {
            durtime -= Time.deltaTime;
            // During cooldown SP is forced to 0 every frame. The following increment leaves it at
            // one frame's deltaTime, so charging effectively restarts when durtime runs out,
            // giving a cycle of about 8 seconds.
            SP = 0;
        }
        if(SP<7)
        {
            SP += Time.deltaTime;
        }
        // Both conditions are needed: SP alone can reach 7 only after durtime has expired, so the
        // blast cannot retrigger within its own 1 second window.
        if(SP >= 7 && durtime <= 0)
        {
            Explode();
        }

        spbar.currentSP = SP;
        spbar.currentDurationtime = durtime;
    }
    private void Explode()
    {
        Debug.Log("Explode");
        durtime = 1f;
        StartCoroutine(WaitExplode());
        SP = 0;
    }
    private IEnumerator WaitExplode()
    {
        yield return new WaitForSeconds(0.5f);
        effect.SetActive(true);
        Damage();
        yield return new WaitForSeconds(0.5f);
        SP = 0;
        yield return new WaitForSeconds(0.5f);
        effect.SetActive(false);
    }
    public void Damage()
    {
        // The blast has no owner (null source) and no faction filter. Null entries are skipped,
        // and only isUntargetable exempts a unit.
        foreach (var enemy in EnemyManager.Instance.RedEnemies)
        {
            if (enemy == null)
                continue;
            if (CheckInRange(enemy.transform.position)&&!enemy.GetComponent<Enemy>().isUntargetable)
            {
                enemy.GetComponent<Enemy>().TakeDamage(null,500f,DAMAGETYPE.REAL);
            }
        }
        foreach (var enemy in EnemyManager.Instance.BlueEnemies)
        {
            if (enemy == null)
                continue;
            if (CheckInRange(enemy.transform.position) && !enemy.GetComponent<Enemy>().isUntargetable)
            {
                enemy.GetComponent<Enemy>().TakeDamage(null, 500f, DAMAGETYPE.REAL);
            }
        }
    }
    /// <summary>
    /// The hit area is a 3 by 3 square around this object plus four 1 by 1 arms reaching out to 2.5
    /// along +z, -z, +x and -x. All bounds are strict. For example, offset (0, 2) is inside the +z
    /// arm, (2, 2) is outside, and (1.5, 0) fails every test and is outside.
    /// </summary>
    private bool CheckInRange(Vector3 position)
    {
        if (position.x < this.gameObject.transform.position.x + 1.5f
            && position.x > this.gameObject.transform.position.x - 1.5f
            && position.z < this.gameObject.transform.position.z + 1.5f
            && position.z > this.gameObject.transform.position.z - 1.5f)
        {
            return true;
        }
        else if (position.x < this.gameObject.transform.position.x + 0.5f
            && position.x > this.gameObject.transform.position.x - 0.5f
            && position.z < this.gameObject.transform.position.z + 2.5f
            && position.z > this.gameObject.transform.position.z + 1.5f)
        {
            return true;
        }
        else if (position.x < this.gameObject.transform.position.x + 0.5f
            && position.x > this.gameObject.transform.position.x - 0.5f
            && position.z > this.gameObject.transform.position.z - 2.5f
            && position.z < this.gameObject.transform.position.z - 1.5f)
        {
            return true;
        }
        else if (position.x < this.gameObject.transform.position.x + 2.5f
            && position.x > this.gameObject.transform.position.x + 1.5f
            && position.z < this.gameObject.transform.position.z + 0.5f
            && position.z > this.gameObject.transform.position.z - 0.5f)
        {
            return true;
        }
        else if (position.x > this.gameObject.transform.position.x - 2.5f
            && position.x < this.gameObject.transform.position.x - 1.5f
            && position.z < this.gameObject.transform.position.z + 0.5f
            && position.z > this.gameObject.transform.position.z - 0.5f)
        {
            return true;
        }
        else
        return false;
    }
}
