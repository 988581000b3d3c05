/*
 * Adds icon units to a grid: each call sizes the GridLayoutGroup cells from the canvas height,
 * clones the original template under this object and puts the given sprite on the clone's
 * MangheUnit image.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MangheXianshi:MonoBehaviour
{
    [SerializeField]  public List<GameObject> Units;

    [SerializeField] public GameObject original;
    
    

    [SerializeField] public int index;
    
    [SerializeField] public Canvas parentCanvas;
    
    public void AddNewUnit(Sprite icon)
    {
        RectTransform parentRect;
        
        // The assigned canvas takes precedence; otherwise the nearest parent Canvas is used, and
        // with neither the call logs an error and adds nothing.
        if (parentCanvas != null)
        {
            parentRect = parentCanvas.GetComponent<RectTransform>();
        }
        else
        {
            Canvas canvas = GetComponentInParent<Canvas>();
            if (canvas != null)
            {
                parentRect = canvas.GetComponent<RectTransform>();
            }
            else
            {
                Debug.LogError("未找到Canvas组件！");
                return;
            }
        }
        
        float parentHeight = parentRect.rect.height;
        // Cells are square at one eighth of the canvas height, e.g. 1080 gives 135 by 135.
        float newWidth = parentHeight / 8;

        
        GridLayoutGroup layoutGrp=gameObject.GetComponent <GridLayoutGroup>();
        layoutGrp.cellSize = new Vector2(newWidth, newWidth);

        var newUnit = Instantiate(original,transform);
        newUnit.SetActive(true);
        newUnit.transform.SetParent(gameObject.transform);
        var unitComponent = newUnit.GetComponent<MangheUnit>();
        if (unitComponent != null&&unitComponent.image != null)
        {
            unitComponent.image.sprite= icon;
        }
        
        
    }
}
