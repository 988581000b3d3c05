/*
 * Holds a unit's attack durations and timers; EnemyMove halts movement while atkmotivationtimer is
 * above zero.
 */
using Unity.VisualScripting;
using UnityEngine;

public class EnemyAttack : MonoBehaviour
{
    public Enemy enemy;
    public float attackdamagetime;
    public float atkmotivationtime;
    public float attackTimer;
    public float atkmotivationtimer;
}
