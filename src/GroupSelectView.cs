/*
 * Holds the ChiOne behind one clickable chi option; GroupIndex returns that entry's Index.
 */
using UnityEngine;
using Google.Protobuf.Collections;


public class GroupSelectView : MonoBehaviour
{
    public GameObject spLight;
    public UIWidget spSelect;

    ChiOne groupData;

    public int GroupIndex{
        get{return groupData.Index;}
    }

   public void SetData(ChiOne data){
        groupData = data;
    }
}
