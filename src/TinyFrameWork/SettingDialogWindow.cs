/*
 * Runs the settings dialog. On awake it points its PrefabCreator at the dialog prefab, and once
 * that prefab exists it attaches a SettingDialogView and sets up three toggle pairs from the sound
 * manager. Back hides the window without saving. OK writes the current toggle values to the sound
 * manager and leaves the window open.
 */
using UnityEngine;


namespace TinyFrameWork
{
    public class SettingDialogWindow : UIBaseWindow
    {
        private PrefabCreator psdUI;
        private SettingDialogView psdView;

        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_SettingDialog;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(gameObject, "PSD", true);

            psdUI.PrefabPath = "UI/PSD/SettingDialog.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        protected override void InitWindowCoreData()
        {
            base.InitWindowCoreData();

            windowData.showMode = UIWindowShowMode.DoNothing;
            windowData.colliderMode = UIWindowColliderMode.WithBg;
        }

        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<SettingDialogView>();
            // NGUI toggles that share a nonzero group act as radio buttons, so within groups 1, 2
            // and 3 turning one toggle on turns its partner off.
            psdView.togLangP.group = 1;
            psdView.togLangH.group = 1;
            // The first toggle of each pair gets the stored state and its partner the opposite,
            // so one of the pair starts on.
            psdView.togLangP.startsActive = Singleton<SoundManager>.Instance.IsTalkPTOpen();
            psdView.togLangH.startsActive = !psdView.togLangP.startsActive;

            psdView.togSoundBgOn.group = 2;
            psdView.togSoundBgOf.group = 2;
            psdView.togSoundBgOn.startsActive = Singleton<SoundManager>.Instance.IsMusicBGOpen();
            psdView.togSoundBgOf.startsActive = !psdView.togSoundBgOn.startsActive;

            psdView.togSoundEfOn.group = 3;
            psdView.togSoundEfOf.group = 3;
            psdView.togSoundEfOn.startsActive = Singleton<SoundManager>.Instance.IsMusicEffectOpen();
            psdView.togSoundEfOf.startsActive = !psdView.togSoundEfOn.startsActive;

            psdView.btnBackClicked = (GameObject obj) =>
            {
                // Hides by this window's own ID, set in SetWindowId.
                UICenterMasterManager.Instance.HideWindow(ID);
            };
            psdView.btnOkClicked = (GameObject obj) =>
            {
                // Only the On toggles and togLangP are read; their partners mirror them through
                // the groups.
                Singleton<SoundManager>.Instance.SetMusicBG(psdView.togSoundBgOn.value);
                Singleton<SoundManager>.Instance.SetMusicEffect(psdView.togSoundEfOn.value);
                Singleton<SoundManager>.Instance.SetTalkType(psdView.togLangP.value);
            };
        }
    }
}
