/*
 * Declares four serializable field groups that hold the scene objects of popup dialogs: a root
 * object, SpriteText labels, UITextField inputs and ObserverCollider buttons. The Serializable
 * attribute lets Unity show and save each group as one nested block in the inspector of the
 * component that holds it. None of these classes has behaviour of its own.
 */
using UnityEngine;


[System.Serializable]
public class InfoPopup
{
    public GameObject rootObj;

    public SpriteText TitleGUI;
    public SpriteText InfoGUI;
    public SpriteText btnOKGUI;

    /// <summary>
    /// InfoPopup is the only group with a single OK button; the other three pair a Cancel and an OK
    /// collider.
    /// </summary>
    public ObserverCollider btnOK;
}

[System.Serializable]
public class ForgotPopup
{
    public GameObject rootObj;

    public SpriteText LoginTextGUI;
    public UITextField LoginEditGUI;

    public SpriteText InfoGUI;
    /// <summary>
    /// ForgotPopup keeps a WarningGUI label next to InfoGUI.
    /// </summary>
    public SpriteText WarningGUI;
    
    public SpriteText btnCancelGUI;
    public SpriteText btnOKGUI;
    
    public ObserverCollider btnCancel;
    public ObserverCollider btnOK;
}

[System.Serializable]
public class PasswordPopup
{
    public GameObject rootObj;

    public SpriteText LoginTextGUI;
    public UITextField LoginEditGUI;

    public SpriteText passwordTextGUI;
    public UITextField passwordEditGUI;

    public SpriteText InfoGUI;

    public SpriteText btnCancelGUI;
    public SpriteText btnOKGUI;

    public ObserverCollider btnCancel;
    public ObserverCollider btnOK;
}

[System.Serializable]
public class ChangePopup
{
    public GameObject rootObj;

    public SpriteText TitleTextGUI;

    public SpriteText LoginTextGUI;
    public UITextField LoginEditGUI;

    public SpriteText oldPassTextGUI;
    /// <summary>
    /// ChangePopup has three password inputs, old, new and renew, each with its own label.
    /// </summary>
    public UITextField oldPassEditGUI;
    public SpriteText newPassTextGUI;
    public UITextField newPassEditGUI;
    public SpriteText renewPassTextGUI;
    public UITextField renewPassEditGUI;

    public SpriteText InfoGUI;

    public SpriteText btnCancelGUI;
    public SpriteText btnOKGUI;

    public ObserverCollider btnCancel;
    public ObserverCollider btnOK;
}
