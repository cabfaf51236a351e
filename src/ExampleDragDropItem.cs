using System;
using UnityEngine;
using Core.Src.Manager;

/// <summary>
/// The drag of a hand card. It follows the drag; released above the hand on the local player's
/// turn, it becomes the card played (GameManager.curChuCard) and the play request goes out, once a
/// turn; otherwise it goes back to where it was picked up.
/// </summary>
public class ExampleDragDropItem : MonoBehaviour
{
    // The hand's height: a card released further above where it was picked up leaves the hand.
    private const float HAND_HEIGHT = 200f;

    private Vector3 startPosition;

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            startPosition = transform.localPosition;
        }
    }

    void OnDrag(Vector2 delta)
    {
        transform.localPosition = transform.localPosition + new Vector3(delta.x, delta.y, 0);
    }

    void OnDragDropRelease(GameObject surface)
    {
        HandCardView card = GetComponent<HandCardView>();
        ShuffleCardController shuffle = Singleton<ShuffleCardController>.Instance;
        // A card rebuilt after a reconnect has no deal data, so its column is what places it in the hand.
        bool inHand = Array.Exists(shuffle.cardGroups, group => group.cardGrid.transform == transform.parent);
        if (GameManager.Instance.IsMyPlayerCanChu && inHand && transform.localPosition.y - startPosition.y > HAND_HEIGHT)
        {
            GameManager.Instance.curChuCard = card;
            // One play a turn: the next turn comes with the next 309.
            GameManager.Instance.curChuPaiPlayerId = 0;
            ChuPai304Command cmd = CommandManager.Instance.GetCommand(ChuPai304Command.code) as ChuPai304Command;
            cmd.Request(cmd.BuildRequestMessage(RoomManager.Instance.MyPlayerId, card.CardID));
            return;
        }
        transform.localPosition = startPosition;
    }
}
