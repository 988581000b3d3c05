/*
 * A serializable record of an enemy GameObject, a minnum–maxnum pair and two floats.
 */
using UnityEngine;

[System.Serializable]
public struct EnemyNumber
{
    public GameObject enemy;
    public int minnum;
    public int maxnum;
    public float quanzhong;
    public float fujia;
}
