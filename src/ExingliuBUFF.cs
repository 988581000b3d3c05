/*
 * Lowers this unit's ATKSPDAD on its EnemyBUFF by 0.8 while any unit in its EnemyMove.BlockedUnits
 * carries an Exingliu component, and adds the 0.8 back once none does. iseffecct records whether
 * the cut is in place, so it is applied and undone once per episode however many Exingliu blockers
 * there are.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExingliuBUFF : MonoBehaviour
{
    public Enemy enemy;
    public EnemyBUFF enemyBUFF;
    public EnemyMove enemyMove;
    public bool iseffecct;

    public List<GameObject> exinglius;

    void Start()
    {
        enemy = gameObject.GetComponent<Enemy>();
        enemyBUFF = gameObject.GetComponent<EnemyBUFF>();
        enemyMove = gameObject.GetComponent<EnemyMove>();

    }

    void Update()
    {
        if (enemyMove.BlockedUnits.Count == 0 && iseffecct)
        {
            iseffecct = false;
            enemyBUFF.ATKSPDAD += 0.8f;
        }
        if(enemyMove.BlockedUnits.Count != 0)
        {
            foreach (GameObject ex in enemyMove.BlockedUnits) {
                if (ex != null && ex.GetComponent<Exingliu>() != null && !iseffecct) {
                    iseffecct = true;
                    enemyBUFF.ATKSPDAD -= 0.8f;
                }
            }
        }
        if(enemyMove.BlockedUnits.Count != 0)
        {
            foreach (GameObject ex in enemyMove.BlockedUnits) {
                if (ex != null && ex.GetComponent<Exingliu>() != null)
                {
                    // An Exingliu blocker is still present, so the cut stays and the restore below
                    // is skipped.
                    return;
                }
            }
            if (iseffecct)
            {
                iseffecct = false;
                enemyBUFF.ATKSPDAD += 0.8f;
            }
        }
        else
        {
            if (iseffecct)
            {
                iseffecct = false;
                enemyBUFF.ATKSPDAD += 0.8f;
            }
        }
    }

    
}
