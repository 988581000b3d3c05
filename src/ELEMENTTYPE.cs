/*
 * Four element kinds, with integer values zero to three in declaration order.
 */
using UnityEngine;

public enum ELEMENTTYPE
{
    FIRE,WATER,SAN,DARK
}
