/*
 * Holds the parts of a dismiss/quit dialog: section containers, name and time labels, and four
 * buttons. They are found by path the first time the object is enabled, and each button click goes
 * to a matching public callback. The sections objQuit, objDismiss, objJiesan and objAgree are
 * plain GameObjects. A controlling window shows or hides them to pick which variant of the dialog
 * appears, and it also fills in the labels. InitView is public, so an owner can bind the
 * references before the object is enabled; isInited then stops OnEnable from running it a second
 * time.
 */
using UnityEngine;

public class DismissDailogView : MonoBehaviour
{
    /// <summary>
    /// Set at the start of InitView so that the lookups and handler registration happen only once.
    /// </summary>
    private bool isInited = false;

    public System.Action<GameObject> btnAgreeClicked;
    public System.Action<GameObject> btnUnagreeClicked;
    public System.Action<GameObject> btnOkClicked;
    public System.Action<GameObject> btnCancelClicked;

    /// <summary>
    /// These four fields are section containers. The owning window toggles them as a whole to
    /// choose the dialog layout.
    /// </summary>
    public GameObject objQuit;
    public GameObject objDismiss;
    public UILabel txtPlayerName3;
    public UILabel txtPlayerName2;
    public GameObject objJiesan;
    public GameObject objAgree;
    public UITexture text;
    public UIButton btnAgree;
    public UIButton btnUnagree;
    public UILabel txtTime;
    public UILabel txtPlayerName1;
    public UIButton btnOk;
    public UIButton btnCancel;

    public void InitView()
    {
        isInited = true;

        // These lookups use the non-generic FindDeepChild and take .gameObject from its result,
        // unlike the typed lookups that follow.
        objQuit = TinyFrameWork.GameUtility.FindDeepChild(gameObject, "DismissDailog.psd/content/objQuit").gameObject;
        objDismiss = TinyFrameWork.GameUtility.FindDeepChild(gameObject, "DismissDailog.psd/content/objDismiss").gameObject;
        // Name labels 2 and 3 are children of objDismiss, so they are visible only while that
        // section is active.
        txtPlayerName3 = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "DismissDailog.psd/content/objDismiss/txtPlayerName3", true);
        txtPlayerName2 = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "DismissDailog.psd/content/objDismiss/txtPlayerName2", true);
        objJiesan = TinyFrameWork.GameUtility.FindDeepChild(gameObject, "DismissDailog.psd/content/objJiesan").gameObject;
        objAgree = TinyFrameWork.GameUtility.FindDeepChild(gameObject, "DismissDailog.psd/content/objAgree").gameObject;
        // text, btnAgree and btnUnagree are children of objAgree, so hiding objAgree hides the
        // agree/refuse buttons as well.
        text = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(gameObject, "DismissDailog.psd/content/objAgree/text", true);
        btnAgree = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "DismissDailog.psd/content/objAgree/btnAgree", true);
        btnUnagree = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "DismissDailog.psd/content/objAgree/btnUnagree", true);
        // txtTime and txtPlayerName1 sit directly under content, outside every section, so the
        // owner shows or hides them separately.
        txtTime = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "DismissDailog.psd/content/txtTime", true);
        txtPlayerName1 = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "DismissDailog.psd/content/txtPlayerName1", true);
        btnOk = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "DismissDailog.psd/content/btnOk", true);
        btnCancel = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "DismissDailog.psd/content/btnCancel", true);

        // Registration comes after every lookup because it dereferences the four buttons found
        // above.
        UIEventListener.Get(btnAgree.gameObject).onClick = OnbtnAgreeButtonClicked;
        UIEventListener.Get(btnUnagree.gameObject).onClick = OnbtnUnagreeButtonClicked;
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

    /// <summary>
    /// Each forwarder passes the clicked GameObject through unchanged and ignores the click while
    /// its callback is null.
    /// </summary>
    void OnbtnAgreeButtonClicked(GameObject button)
    {
        if (btnAgreeClicked != null)
            btnAgreeClicked(button);
    }

    void OnbtnUnagreeButtonClicked(GameObject button)
    {
        if (btnUnagreeClicked != null)
            btnUnagreeClicked(button);
    }

    void OnbtnOkButtonClicked(GameObject button)
    {
        if (btnOkClicked != null)
            btnOkClicked(button);
    }

    void OnbtnCancelButtonClicked(GameObject button)
    {
        if (btnCancelClicked != null)
            btnCancelClicked(button);
    }
}
