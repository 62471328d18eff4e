using System.Collections.Generic;
using UnityEngine;
using Cook2;

public class PecoriMenu : BaseUIObject
{
    private const float HEIGHT_VALOCITY = 10.0f;                        //기본 높이 값
    private const int PECORI_WORDS_MAX_ONE_LINE = 60;                   //1줄에 나오는 문장의 글자 길이
    public BaseUIButton Button_Balloon; //메모 말풍선을 선택 할 버튼
    public BaseUIButton Button_Here;

    public GameObject Image_Balloon;                                    //말풍선 오브젝트
    public UnityEngine.UI.Text Text_PecoriWords;                        //피코리가 하는 말

    private Transform ptransform;               // pointer transform
    private Transform m_transform { get { if (null == ptransform) { ptransform = gameObject.GetComponent<Transform>(); } return ptransform; } }

    private bool m_isOpened;                                            //말풍선이 열려 있는지 확인

    private int PecoriWordsIndex;                                       //피코리 대사 인덱스    
    private int PecoriWordsIndexSize;                                   //글이 한 페이지에 들어갈 수 있는 문장 최대
    private int ClickCount;                                             //내용 클릭 횟수 카운트
    public SpineHunterPanel Panel_SpineHunter;
    private List<string> PecoriWordsList = new List<string>();          //말풍선에 출력 할 문장
    public enum DoorAniState
    {
        fl_start,
    }
    public static bool bPecoriVisit = false;  //Befor식당에서 music out 이 발생할 경우 Mid식당에 들어오게 된다.
    public static bool bMidPecoriWords = false; //식당에서 다른 페코리 했을경우
    public DoorAniState m_DoorAniState = DoorAniState.fl_start;

    public override void Awake()
    {
        base.Awake();
        // Starts as opened so the Close call in Start passes its guard and collapses the scale.
        // Starting false would leave the balloon at full scale.
        m_isOpened = true;
        PecoriWordsIndex = 0;
        ClickCount = 0;
        Panel_SpineHunter.Init();
    }
    public override void Start()
    {
        base.Start();

        Close();
    }

    public void PlayAnimation()
    {
        Panel_SpineHunter.PlayAnimation("fl_start".ToString(), Image_Balloon, false);
    }

    /// <summary>
    /// 말풍선을 숨기고 레이어를 WORK로 돌린다
    /// </summary>
    public void HideBalloon()
    {
        Image_Balloon.gameObject.SetActive(false);                              //말풍선을 숨김
        Single.UIRestaurant.Button_SkipScript.gameObject.SetActive(false);      //스킵버튼을 숨김
        Close();
        LayerManager.Instance.SetLayerMode(LayerModeType.LayerWork);    //식당에서 레이어 WORK를 변경 시켜준다
    } 

    private bool SetPecoriWords(string _words)
    {
        bool bInit = false;
        int get_length = _words.Length;
        // Page count is the length divided by 60, rounded up. For example, 130 characters give 2
        // full pages plus a remainder of 10, so 3 pages of 60, 60 and 10. An empty string gives 0
        // pages, adds nothing and leaves the shown text as it was.
        PecoriWordsIndexSize = (int)(get_length / PECORI_WORDS_MAX_ONE_LINE);

        if (get_length % PECORI_WORDS_MAX_ONE_LINE != 0)
            PecoriWordsIndexSize++;

        // True only when the whole string fits on one page.
        if (get_length <= PECORI_WORDS_MAX_ONE_LINE)
            bInit = true;
        else
            bInit = false;

        // Pages are appended rather than replacing earlier ones, so callers clear PecoriWordsList
        // first.
        for (int i = 0; i < PecoriWordsIndexSize; i++)
        {
            if ((_words.Length - (i * PECORI_WORDS_MAX_ONE_LINE)) >= PECORI_WORDS_MAX_ONE_LINE)
            {
                string setwords = _words.Substring(i * PECORI_WORDS_MAX_ONE_LINE, PECORI_WORDS_MAX_ONE_LINE);
                PecoriWordsList.Add(setwords);
            }
            else
            {
                string setwords = _words.Substring(i * PECORI_WORDS_MAX_ONE_LINE);
                PecoriWordsList.Add(setwords);
            }
        }
        if(PecoriWordsList.Count > 0)
        {
            // Clamps to the last page so the lookup stays inside the list.
            if (PecoriWordsIndex >= PecoriWordsList.Count)
                PecoriWordsIndex = PecoriWordsList.Count - 1;

            NextPecoriWords(PecoriWordsList[PecoriWordsIndex]);
        }

        return bInit;
    }
    /// <summary>
    /// _nextwords를 출력 시키는 함수
    /// </summary>
    private void NextPecoriWords(string _nextwords)
    {
        Text_PecoriWords.text = _nextwords;
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
    }

    /// <summary>
    /// 메모를 표시한다.
    /// </summary>
    public void Open(string _str)
    {
        // The open flag keeps the selected listener from being added twice; Close removes it under
        // the same flag.
        if (!m_isOpened)
        {
            m_isOpened = true;                                      //오픈 여부를 TRUE 로 바꿔줌
            m_transform.localScale = new Vector3(1f, 1f, 1f);       //오브젝트를 정상 출력 시킴
            Button_Balloon.AddEventListener("selected", onSelectedEvent);   //말풍선을 선택 할달 보낼 이벤트 추가   
            PecoriWordsIndex = 0;
            // Cleared first because SetPecoriWords appends pages.
            PecoriWordsList.Clear();
            SetPecoriWords(_str);
            ClickCount = 0;                                         //말풍선을 클릭 한 횟수
            SetEnable(true);
            DispatchEvent(new BaseEvent("opened", gameObject));     //open 이벤트 추가             
        }
    }

    /// <summary>
    /// 말풍선안 글 클릭 했을때
    /// </summary>
    private void CheckPecoriWords()
    {
        string str = string.Empty;
        // Reset before choosing the next line because SetPecoriWords appends, and the index and
        // click count must refer to the new pages.
        PecoriWordsIndex = 0;
        ClickCount = 0;
        PecoriWordsList.Clear();//일단 글씨 초기화

        // After each line bMidPecoriWords is set, so the next click shows string 16030005 in
        // between. This happens only while some show flag is still true; otherwise it falls
        // through to the checks below and ends in the exit branch.
        if(bMidPecoriWords)
        {
            str = Single.Table.GetString(16030005);
            bool check = ReturnLeftWords();
            if(check)
            {
                SetPecoriWords(str);
                bMidPecoriWords = false;
                return;
            }
        }
        // Lines are checked in fixed priority order, SALES first and QUEST last. Each flag is
        // cleared when its line is shown, so each line appears at most once per set of flags. A
        // true show flag needs a matching key in m_pPecoriWordsString, since the dictionary
        // indexer throws KeyNotFoundException otherwise.
        if(Single.User.m_pPecoriWordsShow.ContainsKey(PecoriWords.SALES) && Single.User.m_pPecoriWordsShow[PecoriWords.SALES])
        {//피코리 대사를 보여주지 않았을때만 3번 중에 확률을 통하여 1번 발생 SALES
            Single.User.m_pPecoriWordsShow[PecoriWords.SALES] = false;                                  //바로 안보여주도록 설정
            str = Single.Table.GetString(Single.User.m_pPecoriWordsString[PecoriWords.SALES]);   //랜덤으로 나오게 함
            SetPecoriWords(str);                                                                        //SetPecoriWords 에 보냄
            bMidPecoriWords = true;
            return;
        }
        else if (Single.User.m_pPecoriWordsShow.ContainsKey(PecoriWords.QUANTITY) && Single.User.m_pPecoriWordsShow[PecoriWords.QUANTITY])
        {//피코리 대사를 보여주지 않았을때만 3번 중에 확률을 통하여 1번 발생 QUANTITY
            Single.User.m_pPecoriWordsShow[PecoriWords.QUANTITY] = false;
            str = Single.Table.GetString(Single.User.m_pPecoriWordsString[PecoriWords.QUANTITY]);
            SetPecoriWords(str);
            bMidPecoriWords = true;
            return;
        }
        else if (Single.User.m_pPecoriWordsShow.ContainsKey(PecoriWords.MAX) && Single.User.m_pPecoriWordsShow[PecoriWords.MAX])
        {//피코리 대사를 보여주지 않았을때만 3번 중에 확률을 통하여 1번 발생 MAX
            Single.User.m_pPecoriWordsShow[PecoriWords.MAX] = false;
            str = Single.Table.GetString(Single.User.m_pPecoriWordsString[PecoriWords.MAX]);
            SetPecoriWords(str);
            bMidPecoriWords = true;
            return;
        }
        else if (Single.User.m_pPecoriWordsShow.ContainsKey(PecoriWords.TOTAL) && Single.User.m_pPecoriWordsShow[PecoriWords.TOTAL])
        {//피코리 대사를 보여주지 않았을때만 3번 중에 확률을 통하여 1번 발생 TOTAL
            Single.User.m_pPecoriWordsShow[PecoriWords.TOTAL] = false;
            str = Single.Table.GetString(Single.User.m_pPecoriWordsString[PecoriWords.TOTAL]);
            SetPecoriWords(str);
            bMidPecoriWords = true;
            return;
        }
        else if (Single.User.m_pPecoriWordsShow.ContainsKey(PecoriWords.SUPERHUNTER) && Single.User.m_pPecoriWordsShow[PecoriWords.SUPERHUNTER])
        {//피코리 대사를 보여주지 않았을때만 3번 중에 확률을 통하여 1번 발생 SUPERHUNTER
            Single.User.m_pPecoriWordsShow[PecoriWords.SUPERHUNTER] = false;
            str = Single.Table.GetString(Single.User.m_pPecoriWordsString[PecoriWords.SUPERHUNTER]);
            SetPecoriWords(str);
            bMidPecoriWords = true;
            return;
        }
        else if (Single.User.m_pPecoriWordsShow.ContainsKey(PecoriWords.DELIVERY) && Single.User.m_pPecoriWordsShow[PecoriWords.DELIVERY])
        {//피코리 대사를 보여주지 않았을때만 3번 중에 확률을 통하여 1번 발생 DELIVERY
            Single.User.m_pPecoriWordsShow[PecoriWords.DELIVERY] = false;                                  //DELIVERY 안보여주도록 설정
            str = Single.Table.GetString(Single.User.m_pPecoriWordsString[PecoriWords.DELIVERY]);   //랜덤으로 나오게 함
            SetPecoriWords(str);                                                                        //SetPecoriWords 에 보냄
            bMidPecoriWords = true;
            return;
        }
        else if (Single.User.m_pPecoriWordsShow.ContainsKey(PecoriWords.QUEST) && Single.User.m_pPecoriWordsShow[PecoriWords.QUEST])
        {//피코리 대사를 보여주지 않았을때만 3번 중에 확률을 통하여 1번 발생 Quest
            Single.User.m_pPecoriWordsShow[PecoriWords.QUEST] = false;                                  
            str = Single.Table.GetString(Single.User.m_pPecoriWordsString[PecoriWords.QUEST]);   
            SetPecoriWords(str);                                                                        
            bMidPecoriWords = true;
            return;
        }
        else
        {
            // Reached only when no show flag is true. It marks the visit, resets bMidPecoriWords,
            // removes Pecori and starts the open event.
            bPecoriVisit = true;
            bMidPecoriWords = false;
            CharacterManager.Instance.ExitPecori();
            CharacterManager.Instance.InvokeStartOpenEvent();
            Single.User.bPecoriEvent = false;
        }

    }

    private bool ReturnLeftWords()
    {
        // True if any line is still waiting to be shown.
        foreach(bool _bool in Single.User.m_pPecoriWordsShow.Values)
        {
            if (_bool)
                return true;
        }
        return false;
    }
    /// <summary>
    /// 메모를 닫는다.
    /// </summary>
    public void Close()
    {
        if (m_isOpened)
        {
            m_isOpened = false;                                     //오픈 여부를 FALSE 로 바꿔줌
            // Scale 0 hides the balloon while the object itself stays active.
            m_transform.localScale = new Vector3(0f, 0f, 1f);       //오브젝트를 강제로 안보이게 Scale을 0으로 만들어줌        
            Button_Balloon.RemoveEventListener("selected", onSelectedEvent);    //말풍선을 선택 할달 보낼 이벤트 제거
            SetEnable(false);                                       //SetEnable로 보냄
            SkipSet(false);
            DispatchEvent(new BaseEvent("close", gameObject));      //close 이벤트 추가
        }
    }

    /// <summary>
    /// Scirpt Time일때 활성화
    /// </summary>
    public void SkipSet(bool _enable)
    {
        if(_enable)
        {
            Single.UIRestaurant.Button_SkipScript.gameObject.SetActive(true);
            Image_Balloon.SetActive(true);
        }
        else
            Single.UIRestaurant.Button_SkipScript.gameObject.SetActive(false);
    }

    /// <summary>
    /// 오브젝트 위치를 조정한다
    /// </summary>
    public void SetObjectPos(Vector3 _objectPos)
    {

        Vector3 pos = m_transform.localPosition;
        pos.x = _objectPos.x;
        // The offset shrinks as zoom grows: with a zoom ratio of 2 it is 10 / 2 = 5 units above
        // the target.
        pos.y = _objectPos.y + (HEIGHT_VALOCITY / CameraManager.Instance.GetZoomRatio());

        // 오브젝트의 포지션이 같아도 트랜스폼에 변화가 생겨서 버텍스가 변화됨 그래서 다를 때만 적용함
        if(!m_transform.localPosition.Equals(pos))
        {
            m_transform.localPosition = pos;
        }
    }

    /// <summary>
    /// 해당 말풍선을 선택 했을때
    /// </summary>
    private void onSelectedEvent(BaseEvent _event)
    {
        BaseUIButton button = (_event.GetTarget() as GameObject).GetComponent<BaseUIButton>();        

        if(null != button)
        {
            if (button == Button_Balloon)
            {
                PecoriWordsIndex++;
                ClickCount++;
                // Clicks count the pages already passed. Once they reach the page count, the
                // current string is finished and the next one is chosen. With 3 pages, the first
                // two clicks show pages 2 and 3 and the third moves on.
                if (ClickCount >= PecoriWordsIndexSize)
                {
                    CheckPecoriWords();
                }
                else
                {
                    if (PecoriWordsList.Count > 0)
                    {
                        if (PecoriWordsIndex >= PecoriWordsList.Count)
                            PecoriWordsIndex = PecoriWordsList.Count -1;

                        NextPecoriWords(PecoriWordsList[PecoriWordsIndex]);
                    }
                }
            }
           
        }       
    }
}
