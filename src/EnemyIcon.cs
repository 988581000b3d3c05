/*
 * A plain pair of a sprite and an integer num, not marked serializable.
 */
using UnityEngine;

public struct EnemyIcon
{
    public Sprite sprite;
    public int num;
}
