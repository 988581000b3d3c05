/*
 * Four faction values, with BOTH and NONE placed after the two colours.
 */
using UnityEngine;

public enum FACTION
{
    BLUE,RED,BOTH,NONE
}
