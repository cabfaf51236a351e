/*
 * Keeps the overlap of cards in a grid consistent. Start hooks OnGridReposition to the grid's
 * reposition callback and runs it once. Each run sorts the draggable cards by local y, lowest
 * first, and gives lower cards a higher depth.
 */
using UnityEngine;

[RequireComponent(typeof(UIGrid))]
public class HandCardLayerSort : MonoBehaviour {

    UIGrid cardGrid;

    void Start()
    {
        cardGrid = GetComponent<UIGrid>();
        cardGrid.onReposition = OnGridReposition;
        OnGridReposition();
    }

    void OnGridReposition()
    {
        ExampleDragDropItem[] arrViews = GetComponentsInChildren<ExampleDragDropItem>();

        BubbleSort(arrViews);

        for (int i = 0, len = arrViews.Length; i < len; ++i)
        {
            UISprite card = arrViews[i].GetComponentInChildren<HandCardView>().cardView;
            // Depth is 5 minus the rank, so cards at y -80, 0 and 80 get depths 5, 4 and 3.
            card.depth = 5 - i;

            card.enabled = false; card.enabled = true;
        }
    }


    public void BubbleSort(ExampleDragDropItem[] arry)
    {
        for (int i = 0, iLen = arry.Length; i < iLen; i++)
        {
            for (int j = 0, jLen = arry.Length - 1 - i; j < jLen; j++)
            {
                if (arry[j].gameObject.transform.localPosition.y > arry[j + 1].gameObject.transform.localPosition.y)
                {
                    ExampleDragDropItem tmp = arry[j + 1];
                    arry[j + 1] = arry[j];
                    arry[j] = tmp;
                }
            }
        }
    }


}
