/*
 * A quest-guide popup. Open stores the quest id, substitutes the quest's name into table string
 * 13010037, shows the object and subscribes the close button; Close reverses this. Pressing close
 * hides the popup and asks a yes/no question with string 13010039. Yes clears the selected guide
 * quest; no sets bNo, so the final callback reopens the popup for the same quest.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Cook2;

public class GuideInfoPanel : MonoBehaviour
{
    public BaseUIButton Button_Close;
    public Text Text_Message;

    private uint _tempquestId;

    bool bNo = false;
    
    public void SetText()
    {
        
    }

    public void Open(uint _questid)
    {
        _tempquestId = _questid;
        uint index = Single.Table.GetQuestData(_questid).NameIndex;
        string questName = Single.Table.GetString(index);
        Text_Message.text = StringUtility.ReplaceByParameter(Single.Table.GetString(13010037), questName);
        gameObject.SetActive(true);
        // Close removes this listener, so each Open must be matched by a Close to avoid stacking.
        Button_Close.AddEventListener("selected", onSelectedBtn);
    }

    public void Close()
    {
        gameObject.SetActive(false);
        Button_Close.RemoveEventListener("selected", onSelectedBtn);
    }

    void onSelectedBtn(BaseEvent _event)
    {
        Close();
        Single.UIPanel.OpenYesNoWindow(
        Single.Table.GetString(13010039),
        delegate ()
        {
            Close();
            bNo = false;
            GuideQuestManager.Instance.SelectedQuestID = 0;
        },
        delegate ()
        {
            bNo = true;
        },
        delegate ()
        {
            if (bNo)
                Open(_tempquestId);
        });        
    }
}
