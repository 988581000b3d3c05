using Unity.VisualScripting;
using UnityEngine;

public class EnemySP : MonoBehaviour
{
    public SPtype sptype;
    public float SP;
    public float MaxSP;

    public bool isunadd;//计时期间无法添加SP
    public float notimer;

    void Start()
    {

    }

    /// <summary>
    /// ATK meters only rise through AddSP. AUTO meters fall through AddSP and also drain 1 per
    /// second while not locked, stopping at or just below 0.
    /// </summary>
    void Update()
    {
        if (isunadd) 
        {
            notimer -= Time.deltaTime;
            if (notimer <= 0) { isunadd = false; }
        }

        if (sptype == SPtype.AUTO && !isunadd && SP > 0)
        {
            SP -= Time.deltaTime;
        }
    }

    /// <summary>
    /// While isunadd is set, calls are ignored rather than queued.
    /// </summary>
    public void AddSP(int num) 
    {
        if (isunadd) { return; }

        if (sptype == SPtype.ATK)
        {
            SP += num;
        }
        else if (sptype == SPtype.AUTO)
        {      
            SP -= num;
        }
    }
}
