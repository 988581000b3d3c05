/*
 * Keeps a 10-second field that buffs every unit of its own faction. Each frame, AddSign makes sure
 * each unit in that faction's EnemyManager list has a JiuFieldSign listing this field, and
 * JiuFieldSign decides from distance whether the buff applies. On expiry, the field removes itself
 * from every sign and destroys its object.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class JiuField : MonoBehaviour
{
    public float timer;
    public FACTION faction;
    public List<GameObject> ourunits;

    void Start()
    {
        timer = 10f;
    }

    void Update()
    {
        if(timer>0){
            timer -= Time.deltaTime;
        }
        // This runs every frame so that units joining the faction list later are also registered.
        AddSign();

        // AddSign has already run this frame, so the removal here also clears any entry it just
        // added.
        if(timer <= 0){
            if(faction == FACTION.RED){
                foreach (GameObject unit in EnemyManager.Instance.RedEnemies) {
                    if (unit.GetComponent<JiuFieldSign>() != null && unit.GetComponent<JiuFieldSign>().Jiufields.Contains(gameObject)) {
                        unit.GetComponent<JiuFieldSign>().Jiufields.Remove(gameObject);
                    }
                }
            }
            if(faction == FACTION.BLUE){
                foreach (GameObject unit in EnemyManager.Instance.BlueEnemies) {
                    if (unit.GetComponent<JiuFieldSign>() != null && unit.GetComponent<JiuFieldSign>().Jiufields.Contains(gameObject)) {
                        unit.GetComponent<JiuFieldSign>().Jiufields.Remove(gameObject);
                    }
                }
            }
            // Once this field is removed from a sign's list, it no longer counts in that unit's
            // range check.
            Destroy(gameObject);
        }
    }

    void AddSign(){
        if(faction == FACTION.RED){
            if (EnemyManager.Instance != null && EnemyManager.Instance.RedEnemies != null) {
                var enemies = EnemyManager.Instance.RedEnemies.Where(u => u != null);
                foreach (GameObject unit in enemies) {
                    if (unit != null) {
                        var sign = unit.GetComponent<JiuFieldSign>();
                        // A new sign gets this field at once; the Contains check below then finds
                        // it and adds nothing more, so each field appears at most once per list.
                        if (sign == null) {
                            sign = unit.AddComponent<JiuFieldSign>();
                            sign.Jiufields.Add(gameObject);
                        }
                        if (sign != null && sign.Jiufields != null && !sign.Jiufields.Contains(gameObject)) {
                            sign.Jiufields.Add(gameObject);
                        }
                    }
                }
            }
        }
        if(faction == FACTION.BLUE){
            if (EnemyManager.Instance != null && EnemyManager.Instance.BlueEnemies != null) {
                var enemies = EnemyManager.Instance.BlueEnemies.Where(u => u != null);
                foreach (GameObject unit in enemies) {
                    if (unit != null) {
                        var sign = unit.GetComponent<JiuFieldSign>();
                        if (sign == null) {
                            sign = unit.AddComponent<JiuFieldSign>();
                            sign.Jiufields.Add(gameObject);
                        }
                        if (sign != null && sign.Jiufields != null && !sign.Jiufields.Contains(gameObject)) {
                            sign.Jiufields.Add(gameObject);
                        }
                    }
                }
            }
        }
    }
}
