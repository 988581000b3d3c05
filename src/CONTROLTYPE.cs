/*
 * Six control kinds, with integer values zero to five in declaration order.
 */
using UnityEngine;

public enum CONTROLTYPE
{
    ZIFU, SHUFU, XUANYUN, ZHANLI, HANLENG, DONGJIE

}
