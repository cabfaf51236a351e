using UnityEngine;
using Core.Src.Manager;

/// <summary>
/// The drag of a hand card. It follows the drag; released above the hand on the local player's
/// turn, it becomes the card played (GameManager.curChuCard) and the play request goes out;
/// otherwise it goes back to its column.
/// </summary>
public class ExampleDragDropItem : MonoBehaviour
{
    // How far above the hand's origin, in the hand's units, a release counts as a play.
    private const float HandTop = 250f;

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
        Transform hand = Singleton<ShuffleCardController>.Instance.handRoot.transform;
        if (GameManager.Instance.IsMyPlayerCanChu && Singleton<ShuffleCardController>.Instance.IsCardInHand(card)
            && hand.InverseTransformPoint(transform.position).y > HandTop)
        {
            GameManager.Instance.curChuCard = card;
            ChuPai304Command cmd = CommandManager.Instance.GetCommand(ChuPai304Command.code) as ChuPai304Command;
            cmd.Request(cmd.BuildRequestMessage(RoomManager.Instance.MyPlayerId, card.CardID));
            return;
        }
        transform.localPosition = startPosition;
    }
}
