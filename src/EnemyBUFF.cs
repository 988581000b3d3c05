/*
 * Keeps running totals of timed stat modifiers for one unit in public fields, which other
 * components also add to directly and read. AddBUFF starts one coroutine per call; each coroutine
 * adds num to the field matching its BUFFTYPE, waits time seconds, then subtracts the same num.
 * Overlapping buffs of one type therefore stack, and each expires on its own schedule. Fields with
 * no matching case, such as FINALATKAD, ATKSPDAD or PHYSICALMISSAD, are never changed by AddBUFF.
 */
using System.Collections;
using UnityEngine;

public class EnemyBUFF : MonoBehaviour
{
    //输入BUFF对象 加成值 范围 类型
    //根据类型分类记录当前总BUFF值 加在相应属性上
    //游戏中只记录流体类状态 如加速
    public float HPAD;
    public float ATKAD;
    public float ATKADNUM;//加法
    public float FINALATKAD;
    public float FINALATKADNUM;
    public float DEFAD;
    public float DEFADNUM;//加法
    public float FINALDEFAD;
    public float FINALDEFADNUM;
    public float MRAD;
    public float MRADNUM;//加法
    public float FINALMRAD;
    public float FINALMRADNUM;
    public float MOVESPEEDAD;
    public float MOVESPEEDADNUM;//加法
    public float ATIAD;
    public float ATIADNUM;//加法
    public float ATDSAD;
    public float ATKSPDAD;
    public float ATKSPDADNUM;//加法
    public float PHYSICALMISSAD;
    public float MAGICMISSAD;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Returns at once; the stat changes during the coroutine's first run, and the reversal comes
    /// later from the same coroutine. Unity stops coroutines when the object is deactivated or
    /// destroyed, and the subtraction depends on this one running to its end.
    /// </summary>
    public void AddBUFF(float num, float time, BUFFTYPE type) 
    {
        StartCoroutine(WaitBUFF(num, time, type));
    }

    private IEnumerator WaitBUFF(float num, float time, BUFFTYPE type)
    {
        // Example: AddBUFF(0.2, 5, ATKAD) with ATKAD at 0 gives 0.2 now; an identical call 2 s
        // later gives 0.4, which falls to 0.2 at 5 s and back to 0 at 7 s.
        switch (type)
        {
            case BUFFTYPE.HPAD:
                HPAD = HPAD + num;
                break;
            case BUFFTYPE.ATKAD:
                ATKAD = ATKAD + num;
                break;
            case BUFFTYPE.DEFAD:
                DEFAD = DEFAD + num;
                break;
            case BUFFTYPE.MRAD:
                MRAD = MRAD + num;
                break;
            case BUFFTYPE.MOVESPEEDAD:
                MOVESPEEDAD = MOVESPEEDAD + num;
                break;
            case BUFFTYPE.ATDSAD:
                ATDSAD = ATDSAD + num;
                break;
            case BUFFTYPE.ATIAD:
                ATIAD = ATIAD + num;
                break;
            case BUFFTYPE.ATKADNUM:
                ATKADNUM = ATKADNUM + num;
                break;
            case BUFFTYPE.DEFADNUM:
                DEFADNUM = DEFADNUM + num;
                break;
            case BUFFTYPE.MRADNUM:
                MRADNUM = MRADNUM + num;
                break;
            case BUFFTYPE.MOVESPEEDADNUM:
                MOVESPEEDADNUM = MOVESPEEDADNUM + num;
                break;
            case BUFFTYPE.ATIADNUM:
                ATIADNUM = ATIADNUM + num;
                break;
            case BUFFTYPE.ATKSPDADNUM:
                ATKSPDADNUM = ATKSPDADNUM + num;
                break;
        }

        // WaitForSeconds counts scaled game time, so with Time.timeScale at 0 the buff's countdown
        // pauses as well.
        yield return new WaitForSeconds(time);

        // Mirrors the first switch case for case, so the net change after expiry is zero; a type
        // handled in only one of the two switches would leave a lasting offset.
        switch (type)
        {
            case BUFFTYPE.HPAD:
                HPAD = HPAD - num;
                break;
            case BUFFTYPE.ATKAD:
                ATKAD = ATKAD - num;
                break;
            case BUFFTYPE.DEFAD:
                DEFAD = DEFAD - num;
                break;
            case BUFFTYPE.MRAD:
                MRAD = MRAD - num;
                break;
            case BUFFTYPE.MOVESPEEDAD:
                MOVESPEEDAD = MOVESPEEDAD - num;
                break;
            case BUFFTYPE.ATDSAD:
                ATDSAD = ATDSAD - num;
                break;
            case BUFFTYPE.ATIAD:
                ATIAD = ATIAD - num;
                break;
            case BUFFTYPE.ATKADNUM:
                ATKADNUM = ATKADNUM - num;
                break;
            case BUFFTYPE.DEFADNUM:
                DEFADNUM = DEFADNUM - num;
                break;
            case BUFFTYPE.MRADNUM:
                MRADNUM = MRADNUM - num;
                break;
            case BUFFTYPE.MOVESPEEDADNUM:
                MOVESPEEDADNUM = MOVESPEEDADNUM - num;
                break;
            case BUFFTYPE.ATIADNUM:
                ATIADNUM = ATIADNUM - num;
                break;
            case BUFFTYPE.ATKSPDADNUM:
                ATKSPDADNUM = ATKSPDADNUM - num;
                break;
        }
    }
}
