/*
 * Four damage kinds, with integer values zero to three in declaration order.
 */
using UnityEngine;

public enum DAMAGETYPE
{
   PHYSICAL,MAGIC,ELEMENT,REAL
}
