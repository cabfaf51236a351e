/*
 * Runs the invite-code popup: on awake it points a prefab creator at the dialog's layered prefab,
 * and once that prefab exists it attaches the view, wires its buttons and collects the six digit
 * labels into an ordered list. Digit presses fill the first free label, and confirm concatenates
 * all labels and sends the code to the player manager only when six digits are present.
 */
using System.Collections.Generic;
using UnityEngine;
namespace TinyFrameWork
{
    public class InvitCodeDailogWindow : UIBaseWindow
    {
        private PrefabCreator psdUI;
        private InvitCodeDailogView psdView;

        /// <summary>
        /// Positions of the code in order input1 to input6; a slot counts as free when its text is
        /// empty or its object is inactive.
        /// </summary>
        private List<PsdLayerSpriteFont> labelList = new List<PsdLayerSpriteFont>();


        protected override void SetWindowId()
        {
            this.ID = WindowID.WindowID_PPocket_InvitCodeDailog;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();
            this.InitWindowCoreData();

            // The child named PSD creates the dialog prefab; all view wiring happens in
            // OnPSDUICreated, so the callback must be set for the dialog to respond.
            this.psdUI = GameUtility.FindDeepChild<PrefabCreator>(this.gameObject, "PSD");
            this.psdUI.PrefabPath = "UI/PSD/InvitCodeDailog.psd";
            this.psdUI.OnPrefabCreated = this.OnPSDUICreated;
        }

        protected override void InitWindowCoreData()
        {
            base.InitWindowCoreData();
            this.windowData.windowType = UIWindowType.PopUp;
            this.windowData.showMode = UIWindowShowMode.DoNothing;
            this.windowData.colliderMode = UIWindowColliderMode.WithBg;
        }

        private void OnPSDUICreated()
        {
            this.psdView = this.psdUI.gameObject.AddComponent<InvitCodeDailogView>();
            this.psdView.btnConfirmClicked = this.OnClickConfirm;
            this.psdView.btnCancelClicked = this.OnClickCancel;
            this.psdView.btnClearClicked = (obj) => { this.cleanAllTxt(); };
            // The paste button is wired to remove the last digit.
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

            // These reads rely on InitView having run during AddComponent above; list order fixes
            // the digit order of the code.
            this.labelList.Add(this.psdView.input1);
            this.labelList.Add(this.psdView.input2);
            this.labelList.Add(this.psdView.input3);
            this.labelList.Add(this.psdView.input4);
            this.labelList.Add(this.psdView.input5);
            this.labelList.Add(this.psdView.input6);

            this.cleanAllTxt();
        }

        private void cleanOneTxt()
        {
            // Walks back from the last slot, hiding each one, and clears only the first non-empty
            // slot it meets. With digits in slots 0 and 1: slots 5 to 2 are hidden, slot 1 is
            // hidden and cleared, slot 0 keeps its digit.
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

        private void cleanAllTxt()
        {
            for (int i = 0; i < this.labelList.Count; i++)
            {
                this.labelList[i].gameObject.SetActive(false);
                this.labelList[i].text = string.Empty;
            }
        }

        private void OnClickedNumber(GameObject obj)
        {
            // "btnNumber" is nine characters, so "btnNumber7".Substring(9, 1) gives "7"; a name
            // shorter than ten characters throws ArgumentOutOfRangeException.
            string number = obj.name.Substring(9, 1);
            this.setText(number);
            string roomId = string.Empty;
            for (int i = 0; i < this.labelList.Count; i++)
            {
                if (!this.labelList[i].gameObject.activeInHierarchy) break;
                roomId += this.labelList[i].text;
            }
        }

        private void setText(string number)
        {
            for (int i = 0; i < this.labelList.Count; i++)
            {
                // Writes into the first free slot and shows it; when all six hold digits, the
                // press does nothing.
                if (this.labelList[i].text == string.Empty || !this.labelList[i].gameObject.activeInHierarchy)
                {
                    this.labelList[i].text = number;
                    this.labelList[i].gameObject.SetActive(true);
                    break;
                }
            }
        }

        private void OnClickCancel(GameObject obj)
        {
            UICenterMasterManager.Instance.CloseWindow(this.ID);
        }

        private void OnClickConfirm(GameObject obj)
        {
            string roomId = string.Empty;
            // Empty slots add nothing, so the length equals the number of filled slots; five
            // digits give length 5 and nothing is sent.
            for (int i = 0; i < this.labelList.Count; i++)
            {
                roomId += this.labelList[i].text;
            }

            if (roomId.Length == 6)
            {

                Singleton<PlayerManager>.Instance.SendInvitCode(roomId);
                this.cleanAllTxt();
            }
        }
    }
}
