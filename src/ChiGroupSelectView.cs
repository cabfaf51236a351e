/*
 * Shows one level of a tree of chi choices. SetData lays out, as clickable card groups, every
 * ChiOne entry whose Parentindex equals the given index; entries point to one another through
 * Index and Parentindex, and each level gets the same list. Clicking a group lights it. If other
 * entries name that group as their parent, a new ChiGroupSelectView for the next level is spawned
 * beside this one and kept in childGroupView. Otherwise the click is final: the CHI request is
 * sent and every panel is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Core.Src.Manager;
using Google.Protobuf.Collections;


public class ChiGroupSelectView : MonoBehaviour
{
    public UITable tableGroup;
    public UISprite spBG;

    /// <summary>
    /// The whole option list, passed unchanged to child panels; each entry's Parentindex matches
    /// the Index of the entry above it.
    /// </summary>
    RepeatedField<ChiOne> chiPaiGroupList;
    /// <summary>
    /// The index this panel filtered on in SetData; getChooseList uses it as the middle step of the
    /// sent path.
    /// </summary>
    int curParentIndex;
    /// <summary>
    /// At most one child panel is open at a time, and it is removed through HideChildGroupView.
    /// </summary>
    ChiGroupSelectView childGroupView;
    int curChiPai;

    Action OnCancelCallBack;

    private List<GroupSelectView> groupList = new List<GroupSelectView>();

    /// <summary>
    /// The group clicked most recently, whether it is lit or not; it tells a repeat click apart
    /// from a switch to another group.
    /// </summary>
    GroupSelectView lastSelectView;

    void Start()
    {
    }

    /// <summary>
    /// Does nothing unless SetData received an onCancel, and child panels are created without one.
    /// </summary>
    void OnbtnCancelButtonClicked(GameObject go)
    {
        if (OnCancelCallBack != null)
        {
            OnCancelCallBack();
        }
    }

    /// <summary>
    /// Creates one pooled grid for each entry whose Parentindex equals parentIndex and fills it
    /// with one card per value in Pais. Entries under other parents are skipped, so a panel shows a
    /// single level.
    /// </summary>
    public void SetData(int parentIndex, RepeatedField<ChiOne> chipailist, int pai,Action onCancel=null)
    {
        curParentIndex = parentIndex;
        chiPaiGroupList = chipailist;
        curChiPai = pai;
        OnCancelCallBack = onCancel;

        for (int i = 0, len = chipailist.Count; i < len; ++i)
        {
            ChiOne temp = chipailist[i];
            if (temp.Parentindex == parentIndex)
            {
                Transform chiGroupTrans = GameUtil.InstantiateFromPool("ChiSelectGroupGrid", tableGroup.gameObject, Vector3.zero);
                GroupSelectView groupView = chiGroupTrans.GetComponent<GroupSelectView>();
                groupView.SetData(temp);
                groupList.Add(groupView);
                // Every group sends its clicks to OnClickedGroup, which reads the GroupSelectView
                // on the clicked object.
                UIEventListener.Get(chiGroupTrans.gameObject).onClick = OnClickedGroup;
                UIGrid cardGrid = chiGroupTrans.GetComponentInChildren<UIGrid>();

                for (int c = 0, cardLen = chipailist[i].Pais.Count; c < cardLen; ++c)
                {
                    Transform sCardTrans = GameUtil.InstantiateFromPool("ChiSelectCard", cardGrid.gameObject, Vector3.zero);
                    sCardTrans.GetComponent<ChiSelectCardView>().SetCardView(RoomManager.Instance.MyPlayerId, chipailist[i].Pais[c]);
                }
                cardGrid.repositionNow = true;
            }
        }
        // The background grows by 73 per group plus 25, so two groups give 2*73+25 = 171, and no
        // matching entries leave it at 25.
        spBG.width = groupList.Count*73+25;
        tableGroup.repositionNow = true;
    }

    /// <summary>
    /// A click on a new group turns off the previous group's light and closes its child panel
    /// before lighting the new one, while a click on the same group toggles its light. Only a lit
    /// group goes on to open a child panel or send the request; an unlit one just closes any child.
    /// </summary>
    void OnClickedGroup(GameObject go)
    {
        GroupSelectView group = go.GetComponent<GroupSelectView>();
        if (group != lastSelectView)
        {
            if (lastSelectView != null)
            {
                lastSelectView.spLight.SetActive(false);
                HideChildGroupView();
            }
            group.spLight.SetActive(true);
        }
        else
        {
            group.spLight.SetActive(!group.spLight.activeInHierarchy);
        }

        lastSelectView = group;

        if (group.spLight.activeInHierarchy)
        {
            // Closing any open child first leaves childGroupView null, so the check below always
            // passes and a fresh child is built for the lit group.
            HideChildGroupView();
            if (childGroupView == null)
            {
                if (HasChildSelection(group.GroupIndex))
                {
                    // The child is created under this panel's parent, not under this panel, and
                    // that parent must carry a UITable for the reposition below to set the panels
                    // side by side.
                    Transform selectGroupTrans=GameUtil.InstantiateFromPool("ChiSelectPanel", gameObject.transform.parent.gameObject, Vector3.zero);
                    childGroupView = selectGroupTrans.GetComponent<ChiGroupSelectView>();
                    // The child gets the same list and card but no cancel callback.
                    childGroupView.SetData(group.GroupIndex, chiPaiGroupList, curChiPai);
                    gameObject.transform.parent.gameObject.GetComponent<UITable>().repositionNow=true;
                }
                else
                {
                    // A group with no children is a leaf: the request carries the three-level path
                    // from getChooseList with the CHI action.
                    var actionCmd = CommandManager.Instance.GetCommand(DealPai306Command.code);
                    actionCmd.Request((actionCmd as DealPai306Command).BuildRequestMessage(RoomManager.Instance.MyPlayerId, ActionData.CHI, getChooseList(group.GroupIndex)));

                    EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.ACTION_OVER,"UIGamePanel playerAction CHI_PENG_HU"); 
                    EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.ACTION_SELECTED_CHI);

                    //destroy all select panel
                    ChiGroupSelectView[] arrChiGroupSelect = FindObjectsOfType<ChiGroupSelectView>();
                    for (int i = 0, len = arrChiGroupSelect.Length; i < len; i++)
                    {
                        Destroy(arrChiGroupSelect[i].gameObject);
                    }
                }
            }
        }
        else
        {
            if (childGroupView != null)
            {
                HideChildGroupView();
            }
        }


    }




    /// <summary>
    /// Builds the path {grandparent, parent, clicked}: it finds the entry whose Index is
    /// curParentIndex and reads that entry's Parentindex. With no match the first value stays 0,
    /// and with several matches the last one wins. For example, curParentIndex 5, entry 5 with
    /// Parentindex 2 and a click on group 9 give {2, 5, 9}.
    /// </summary>
    int[] getChooseList(int groupIndex)
    {
        int parentIndex = 0;
        for (int i = 0, len = chiPaiGroupList.Count; i < len; i++)
        {
            if (chiPaiGroupList[i].Index == curParentIndex)
            {
                parentIndex = chiPaiGroupList[i].Parentindex;
            }

        }
        if (GameUtil.IsShowLog) GameUtil.LogError(parentIndex + "   " + curParentIndex + "   " + groupIndex);
        return new int[] { parentIndex, curParentIndex, groupIndex };
    }




    /// <summary>
    /// True as soon as any entry names index as its Parentindex; false for an empty list.
    /// </summary>
    bool HasChildSelection(int index)
    {
        for (int i = 0, len = chiPaiGroupList.Count; i < len; i++)
        {
            if (chiPaiGroupList[i].Parentindex == index)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Recurses down the chain first, so grandchildren are destroyed before the child and no panel
    /// below this one stays open.
    /// </summary>
    public void HideChildGroupView()
    {
        if (childGroupView != null)
        {
            childGroupView.HideChildGroupView();
            Destroy(childGroupView.gameObject);
            childGroupView = null;
        }
    }

    private void updateOtherGroupSelectable()
    {
        List<ChiSelectCardView> listSelectCard = new List<ChiSelectCardView>();
        //get all select card
        for (int i = 0, len = groupList.Count; i < len; i++)
        {
            if (groupList[i].spLight.activeInHierarchy)
            {
                ChiSelectCardView[] arrViews = groupList[i].GetComponentsInChildren<ChiSelectCardView>();
                listSelectCard.AddRange(arrViews);
            }
        }

        //get all card for game
        HandCardView[] arrHandCard = ShuffleCardController.Instance.handRoot.GetComponentsInChildren<HandCardView>();
        List<HandData> listHandData = new List<HandData>();
        for (int i = 0, len = arrHandCard.Length; i < len; i++)
        {
            HandData handData = new HandData();
            listHandData.Add(handData);
            handData.cardId = arrHandCard[i].CardID;
        }

        //add current card data and all card data
        HandData thisHandData = new HandData();
        listHandData.Add(thisHandData);
        thisHandData.cardId = curChiPai;

        //mark card id, can not use
        for (int i = 0, len = listSelectCard.Count; i < len; i++)
        {
            ChiSelectCardView sCardView = listSelectCard[i];
            HandData foundData = listHandData.Find((HandData data) =>
            {
                return data.cardId == sCardView.CardID && !data.isMarked;
            });
            if (foundData != null)
            {
                foundData.isMarked = true;
            }
        }

        string logMsg = string.Empty;
        for (int i = 0, len = listHandData.Count; i < len; i++)
        {
            logMsg += i + "  " + listHandData[i].cardId + "  " + listHandData[i].isMarked + " ,  ";
        }
        if (GameUtil.IsShowLog) GameUtil.LogError(logMsg);

        //get current has point to
        for (int i = 0, len = groupList.Count; i < len; i++)
        {
            if (!groupList[i].spLight.activeInHierarchy)
            {
                ChiSelectCardView[] arrCardView = groupList[i].GetComponentsInChildren<ChiSelectCardView>();
                int[] arrCurrentHandData = new int[] { -1, -1, -1 };
                if (GameUtil.IsShowLog) GameUtil.LogError("----------------- find Group----------------------");
                for (int j = 0, lenJ = arrCardView.Length; j < lenJ; j++)
                {
                    int cardId = arrCardView[j].CardID;
                    if (GameUtil.IsShowLog) GameUtil.LogError(" to find Card ID : " + cardId);
                    for (int k = 0, lenK = listHandData.Count; k < lenK; k++)
                    {
                        if (!listHandData[k].isMarked && listHandData[k].cardId == cardId && k != arrCurrentHandData[0] && k != arrCurrentHandData[1] && k != arrCurrentHandData[2])
                        {
                            arrCurrentHandData[j] = k;
                            if (GameUtil.IsShowLog) GameUtil.LogError(" finded cardID : " + cardId);
                            break;
                        }
                    }
                }
                if (GameUtil.IsShowLog) GameUtil.LogError(arrCardView[0].CardID + " " + arrCurrentHandData[0] + " , " + arrCardView[1].CardID + "  " + arrCurrentHandData[1] + " , " + arrCardView[2].CardID + "  " + arrCurrentHandData[2]);
            }
        }


    }
}

public class HandData
{
    public int cardId;
    public bool isMarked;
}
