/*
 * Gives its unit +100 ATKSPDADNUM and +0.8 PHYSICALMISSAD on EnemyBUFF while any field in
 * Jiufields is within 2.4, and removes both once none is. iseffect keeps each change to a single
 * application.
 */
using System.Collections.Generic;
using UnityEngine;

public class JiuFieldSign : MonoBehaviour
{
    public List<GameObject> Jiufields = new List<GameObject>();
    public bool iseffect;

    void Start()
    {
        
    }

    void Update()
    {
        if(CheckInRange()){
            if(!iseffect){
                iseffect = true;
                gameObject.GetComponent<EnemyBUFF>().ATKSPDADNUM += 100;
                gameObject.GetComponent<EnemyBUFF>().PHYSICALMISSAD += 0.8f;
            }
        }
        else{
            if(iseffect){
                iseffect = false;
                gameObject.GetComponent<EnemyBUFF>().ATKSPDADNUM -= 100;
                gameObject.GetComponent<EnemyBUFF>().PHYSICALMISSAD -= 0.8f;
            }
        }
    }

    /// <summary>
    /// Null or destroyed entries are skipped, so fields destroyed before being removed from the
    /// list never count.
    /// </summary>
    private bool CheckInRange(){
        foreach(GameObject field in Jiufields){
            if(field!=null && Vector3.Distance(field.transform.position,transform.position)<2.4f){
                return true;
            }
        }
        return false;
    }
}
