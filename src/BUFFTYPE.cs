/*
 * Thirteen buff kinds, numbered zero to twelve in declaration order, so reordering them changes
 * their integer values.
 */
using UnityEngine;

public enum BUFFTYPE
{
    HPAD, ATKAD, DEFAD, MRAD, MOVESPEEDAD, ATDSAD, ATIAD, ATKADNUM, DEFADNUM, MRADNUM, MOVESPEEDADNUM, ATIADNUM, ATKSPDADNUM

}
