using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

//==============================================
// comment : 누른 버튼을 인자로 알려주는 버튼 (onClick : UnityEvent<UGUIButton>)
//==============================================
public class UGUIButton : Button {

    [Serializable]
    public class Event : UnityEvent<UGUIButton> { }

    public new Event onClick = new Event();

    public Sprite sprite {
        get { return image != null ? image.sprite : null; }
        set { if (image != null) image.sprite = value; }
    }

    public Color color {
        get { return image != null ? image.color : Color.white; }
        set { if (image != null) image.color = value; }
    }

    public void SetActive (bool active) {
        gameObject.SetActive (active);
    }

    protected override void Awake () {
        base.Awake ();
        base.onClick.AddListener (OnClick_Button);
    }

    void OnClick_Button () {
        onClick.Invoke (this);
    }
}
