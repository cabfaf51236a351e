/*
 * Runs the join-room screen: a keypad fills six digit labels, and a complete six-digit room id
 * goes to the room manager either as soon as the sixth digit is pressed or when OK is pressed.
 * While shown, the window listens on the room manager for the event keyed by
 * JoinRoom204Command.code; when it fires, the digits are cleared and the game window is shown
 * unless the engine reports a game already running. Back hides this window and shows the
 * main-enter window.
 */
using System.Collections.Generic;
using UnityEngine;
namespace TinyFrameWork
{
    public class JoinGameWindow : UIBaseWindow
    {
        private PrefabCreator psdUI;
        private JoinGameView psdView;

        private List<PsdLayerSpriteFont> labelList = new List<PsdLayerSpriteFont>();

        protected override void SetWindowId()
        {
            this.ID = WindowID.WindowID_PPocket_JoinGame;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();
            this.InitWindowCoreData();

            this.psdUI = GameUtility.FindDeepChild<PrefabCreator>(this.gameObject, "PSD");
            this.psdUI.PrefabPath = "UI/PSD/JoinGame.psd";
            this.psdUI.OnPrefabCreated = this.OnPSDUICreated;
        }

        /// <summary>
        /// Keeps the base window settings, unlike the invite popups, which override type, show mode
        /// and collider mode.
        /// </summary>
        protected override void InitWindowCoreData()
        {
            base.InitWindowCoreData();
        }

        private void OnPSDUICreated()
        {
            this.psdView = this.psdUI.gameObject.AddComponent<JoinGameView>();
            this.psdView.btnBackClicked = (obj) =>
            {
                UICenterMasterManager.Instance.HideWindow(this.ID);
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainEnter);
            };
            this.psdView.btnOkClicked = (obj) =>
            {
                // Empty slots contribute nothing, so the id is sent only when all six slots hold
                // one digit each.
                string roomId = string.Empty;
                for (int i = 0; i < this.labelList.Count; i++)
                {
                    roomId += this.labelList[i].text;
                }
                if (GameUtil.IsShowLog)
                {
                    GameUtil.LogError("-----roomId.Length-----" + roomId.Length);
                }
                if (roomId.Length == 6)
                {
                    Singleton<RoomManager>.Instance.OnJoinGame(roomId);
                }
            };
            this.psdView.btnClearClicked = (obj) => { this.cleanAllTxt(); };
            this.psdView.btnPasteClicked = (obj) => { this.cleanOneTxt(); };
            this.psdView.btnNumber0Clicked = this.OnClickedNumber;
            this.psdView.btnNumber1Clicked = this.OnClickedNumber;
            this.psdView.btnNumber2Clicked = this.OnClickedNumber;
            this.psdView.btnNumber3Clicked = this.OnClickedNumber;
            this.psdView.btnNumber4Clicked = this.OnClickedNumber;
            this.psdView.btnNumber5Clicked = this.OnClickedNumber;
            this.psdView.btnNumber6Clicked = this.OnClickedNumber;
            this.psdView.btnNumber7Clicked = this.OnClickedNumber;
            this.psdView.btnNumber8Clicked = this.OnClickedNumber;
            this.psdView.btnNumber9Clicked = this.OnClickedNumber;

            this.labelList.Add(this.psdView.input1);
            this.labelList.Add(this.psdView.input2);
            this.labelList.Add(this.psdView.input3);
            this.labelList.Add(this.psdView.input4);
            this.labelList.Add(this.psdView.input5);
            this.labelList.Add(this.psdView.input6);

            this.cleanAllTxt();
        }

        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);
            // Subscribed here and removed in HideWindow with the same source, key and handler, so
            // the join result is handled only between show and hide; changing one side without the
            // other would leave a handler attached.
            Core.Src.Manager.EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), this.OnJoinComp);
        }
        public override void HideWindow(System.Action action)
        {
            base.HideWindow(action);
            Core.Src.Manager.EventManager.instance.RemoveEventListener(Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), this.OnJoinComp);
        }

        private void OnJoinComp(params object[] args)
        {
            // Digits are cleared whichever branch follows, so returning to this screen starts
            // empty.
            this.cleanAllTxt();
            if (!Engine.Instance.IsInGame())
            {
                // Hides every window, this one included, before showing the game window.
                UICenterMasterManager.Instance.HideAllWindow();
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_Game);
            }
            else if (GameUtil.IsShowLog)
            {
                GameUtil.LogError("!!!!!!!!!!!!!!!!!!!!!!!error!!!!!!!!!!!!!!!!!!!!! OnJoinComp try enter game twice!!!!!!!!!!!!!!!!");
            }
        }


        private void pasteTxt(string msg)
        {
            // Each character is tested on its own; non-digits are skipped and digits go to
            // setText, so "12a34" fills four slots with 1, 2, 3, 4. Digits beyond the free slots
            // are dropped, and unlike a keypad press this never submits.
            for (int i = 0; i < msg.Length; i++)
            {
                string character = msg[i].ToString();
                int thisInt = 0;
                if (int.TryParse(character, out thisInt))
                {
                    this.setText(character);
                }
            }
        }
        //删除一位数字
        private void cleanOneTxt()
        {
            // Clears only the last filled slot, hiding every slot it passes on the way back from
            // the end.
            for (int i = this.labelList.Count - 1; i >= 0; i--)
            {
                this.labelList[i].gameObject.SetActive(false);
                if (this.labelList[i].text != string.Empty)
                {
                    this.labelList[i].text = string.Empty;
                    break;
                }
            }
        }
        //删除所有数字
        private void cleanAllTxt()
        {
            for (int i = 0; i < this.labelList.Count; i++)
            {
                this.labelList[i].gameObject.SetActive(false);
                this.labelList[i].text = string.Empty;
            }
        }

        //----------交互
        private void OnClickedNumber(GameObject obj)
        {
            // Cuts the digit from the button name: "btnNumber4" at index 9 gives "4".
            string number = obj.name.Substring(9, 1);
            this.setText(number);
            string roomId = string.Empty;
            for (int i = 0; i < this.labelList.Count; i++)
            {
                // Stops at the first hidden slot, so an incomplete id is never submitted from
                // here.
                if (!this.labelList[i].gameObject.activeInHierarchy) return;
                roomId += this.labelList[i].text;
            }
            if (GameUtil.IsShowLog)
            {
                GameUtil.LogError("---roomId------ : " + roomId);
            }
            // With all six slots already full, another digit press changes nothing but submits the
            // same id again.
            if (roomId.Length == 6)
            {

                Singleton<RoomManager>.Instance.OnJoinGame(roomId);
            }
        }

        //设置数字
        private void setText(string number)
        {
            for (int i = 0; i < this.labelList.Count; i++)
            {
                // A slot is free when its text is empty or it is hidden; the first free one takes
                // the digit.
                if (this.labelList[i].text == string.Empty || !this.labelList[i].gameObject.activeInHierarchy)
                {
                    this.labelList[i].text = number;
                    this.labelList[i].gameObject.SetActive(true);
                    break;
                }
            }
        }
    }
}
