/*
 * Deals an area spell hit around the object's own position. SetPosition places the object, then
 * Damage scans the opposing faction's list in EnemyManager and hurts each valid target that
 * CheckInRange accepts. Both steps read the owning enemy's faction and attack.
 */
using UnityEngine;

public class vvanSkill : MonoBehaviour
{
    public Enemy enemy;

    /// <summary>
    /// Damage measures range from this position, so it should be set before Damage runs.
    /// </summary>
    public void SetPosition(Vector3 pos)
    {
        transform.position = pos;
    }

    /// <summary>
    /// If the faction is neither RED nor BLUE, no damage is dealt.
    /// </summary>
    public void Damage()
    {
        if (enemy.faction == FACTION.RED)
        {
            foreach (GameObject i in EnemyManager.Instance.BlueEnemies)
            {
                // Null entries and targets flagged isUntargetable or isYinni are skipped.
                if (i != null && CheckInRange(i.transform.position) && !i.GetComponent<Enemy>().isUntargetable && !i.GetComponent<Enemy>().isYinni)
                {
                    // Each hit deals 2.5 times currentATK as magic damage. For example, currentATK
                    // 40 deals 100.
                    i.GetComponent<Enemy>().TakeDamage(this.enemy, enemy.currentATK * 2.5f, DAMAGETYPE.MAGIC);
                }
            }
        }

        if (enemy.faction == FACTION.BLUE)
        {
            foreach (GameObject i in EnemyManager.Instance.RedEnemies)
            {
                if (i != null && CheckInRange(i.transform.position) && !i.GetComponent<Enemy>().isUntargetable && !i.GetComponent<Enemy>().isYinni)
                {
                    i.GetComponent<Enemy>().TakeDamage(this.enemy, enemy.currentATK * 2.5f, DAMAGETYPE.MAGIC);
                }
            }
        }
    }

    /// <summary>
    /// Only x and z are tested and y is ignored. The accepted area is a plus shape: a square of
    /// ±1.9 plus four arms 0.9 wide reaching to 2.9. For example, an offset of (0, 2.5) passes the
    /// upward arm, while (1.5, 2.5) fails every test.
    /// </summary>
    private bool CheckInRange(Vector3 position)
    {
        if (position.x < gameObject.transform.position.x + 1.9f && position.x > (gameObject.transform.position.x - 1.9f)
            && position.z < gameObject.transform.position.z + 1.9f && position.z > gameObject.transform.position.z - 1.9f)
        {
            return true; 
        }
        //上方三格内
        else if (position.x < gameObject.transform.position.x + 0.9f && position.x > (gameObject.transform.position.x - 0.9f)
            && position.z < gameObject.transform.position.z + 2.9f && position.z > gameObject.transform.position.z + 1.9f)
        {
            return true;
        }
        //下方三格内
        else if (position.x < gameObject.transform.position.x + 0.9f && position.x > (gameObject.transform.position.x - 0.9f)
            && position.z > gameObject.transform.position.z - 2.9f && position.z < gameObject.transform.position.z - 1.9f)
        {
            return true;
        }

        //右方三格内
        else if (position.x  < gameObject.transform.position.x + 2.9f && position.x > (gameObject.transform.position.x + 1.9f)
            && position.z  < gameObject.transform.position.z + 0.9f && position.z > gameObject.transform.position.z - 0.9f)
        {
            return true;
        }

        //左方三格内
        else if (position.x  < gameObject.transform.position.x - 1.9f && position.x > (gameObject.transform.position.x - 2.9f)
            && position.z  < gameObject.transform.position.z + 0.9f && position.z > gameObject.transform.position.z - 0.9f)
        {
            return true;
        }
            // All bounds are strict, so an offset lying exactly on 1.9 or 2.9 is out of range.
            return false;
    }
}
