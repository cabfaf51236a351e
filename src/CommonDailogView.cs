/*
 * Wraps the dialog prefab's content: it finds the confirm, ok and cancel buttons and the content
 * label under fixed child paths, and forwards each button's click to a matching public Action
 * field. InitView runs from the first OnEnable only, guarded by isInited, so the lookups and click
 * bindings happen once. A click whose Action field is still null does nothing.
 */
using UnityEngine;
using TinyFrameWork;

public class CommonDailogView : MonoBehaviour
{
    bool isInited;

    public System.Action<GameObject> btnConfirmClicked;
    public System.Action<GameObject> btnOkClicked;
    public System.Action<GameObject> btnCancelClicked;

    public UIButton btnConfirm;
    public UILabel txtContent;
    public UIButton btnOk;
    public UIButton btnCancel;
    public void InitView()
    {
        isInited = true;
        btnConfirm = gameObject.FindDeepChild<UIButton>("CommonDailog.psd/content/btnConfirm");
        txtContent = gameObject.FindDeepChild<UILabel>("CommonDailog.psd/content/txtContent");
        btnOk = gameObject.FindDeepChild<UIButton>("CommonDailog.psd/content/btnOk");
        btnCancel = gameObject.FindDeepChild<UIButton>("CommonDailog.psd/content/btnCancel");
        // Assigning onClick replaces any handler the listener already held for that button rather
        // than adding a second one.
        UIEventListener.Get(btnConfirm.gameObject).onClick = OnbtnConfirmButtonClicked;
        UIEventListener.Get(btnOk.gameObject).onClick = OnbtnOkButtonClicked;
        UIEventListener.Get(btnCancel.gameObject).onClick = OnbtnCancelButtonClicked;
    }
    void OnEnable()
    {
        if (!isInited)
        {
            InitView();
        }
    }
    void OnbtnConfirmButtonClicked(GameObject button)
    {
        if (btnConfirmClicked != null)
        {
            btnConfirmClicked(button);
        }
    }
    void OnbtnOkButtonClicked(GameObject button)
    {
        if (btnOkClicked != null)
        {
            btnOkClicked(button);
        }
    }
    void OnbtnCancelButtonClicked(GameObject button)
    {
        if (btnCancelClicked != null)
        {
            btnCancelClicked(button);
        }
    }
}
