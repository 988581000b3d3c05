/*
 * Every frame puts each direct child on layer 12 and sets its x scale to mirror the sign of this
 * object's parent.
 */
using UnityEngine;

public class EffectLayer : MonoBehaviour
{
    private void Update()
    {
        SetChildrenLayer();
    }
    public void SetChildrenLayer()
    {
        foreach (Transform trans in transform)
        {
            trans.gameObject.layer = 12;
            // Needs a parent; only the sign counts, so a parent x scale of -2 gives children (-1,
            // 1, 1).
            if (gameObject.transform.parent.localScale.x<0)
            {
                trans.transform.localScale = new Vector3(-1, 1, 1);
            } 
            else
            {
                trans.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
}
