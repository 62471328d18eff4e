/*
 * Plain value structs that carry client-side game state for characters, foods, furniture
 * placement, layout changes, the serving queue, mail, recipe and food boxes, challenges, friends
 * and a visit to a friend's restaurant. Each constructor assigns every field, often from defaulted
 * parameters, and most types override ToString to build a bracketed debug line with a
 * StringBuilder. Several structs hold List or Dictionary members, which only their constructors
 * allocate. A copy of such a struct therefore shares those collections with the original, and a
 * default instance has them null. Time values are compared against ServerTime.Now, whose Ticks and
 * DateTime value are read directly.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;

namespace Cook2
{
    /// <summary>
    /// Pairs a reward rank index with a rate. When the constructor gets only the index, Rate is 0.
    /// </summary>
    public struct ContributeInfo
    {
        public uint     RewardRankID;         // 캐릭터 테이블 보상 인덱스
        public float    Rate;                 // 베이스 캐릭터에 대한 비율

        public ContributeInfo(uint _rewardRankID, float _rate = 0.0F)
        {
            RewardRankID = _rewardRankID;
            Rate = _rate;
        }

        /// <summary>
        /// Prints, for example, "[&lt;ContributeInfo(3)&gt; Rate(0.5)]" for index 3 and rate 0.5.
        /// Rate uses the current culture's float formatting, so the decimal separator can differ
        /// between machines.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<ContributeInfo(");
            sb.Append(RewardRankID.ToString());
            sb.Append(")> Rate(");
            sb.Append(Rate.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 유저 음식점 캐릭터 정보
    public struct UserCharRetentionInfo
    {
        public ulong CharUniqueID;              // 고유 식별자
        public uint CharacterID;                // 캐릭터 번호
        public bool IsDispose;                  // 재배치 여부

        /// <summary>
        /// level has no constructor parameter. It starts at 0 and callers set it after
        /// construction.
        /// </summary>
        public int level;

        public UserCharRetentionInfo(ulong _uniqueID, uint _charID, bool _isDispose = false)
        {
            CharUniqueID = _uniqueID;
            CharacterID = _charID;
            IsDispose = _isDispose;
            
            level = 0;
        }

        /// <summary>
        /// Prints the unique ID, the character ID and the flag. level is not part of the output.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<UserCharRetentionInfo(");
            sb.Append(CharUniqueID.ToString());
            sb.Append(")> CharacterID(");
            sb.Append(CharacterID.ToString());
            sb.Append(") IsDispose(");
            sb.Append(IsDispose.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 캐릭터 상태 정보
    public struct CharacterStateInfo
    {
        public CharacterState NextState;            // 다음 상태
        /// <summary>
        /// Only the constructor allocates this list. On default(CharacterStateInfo) it is null and
        /// ToString would throw when it reads PathList.Count.
        /// </summary>
        public List<Grid> PathList;                 // 패스 정보

        public CharacterStateInfo(CharacterState _nextState)
        {
            NextState = _nextState;
            // Each constructed instance gets its own empty list. A struct copy made later still
            // points to this same list, so adding grids through one copy shows in the other.
            PathList = new List<Grid>();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[CharacterStateInfo<");
            sb.Append(NextState.ToString());
            sb.Append("> PathList(");
            // An empty path prints nothing between the parentheses. A path of grids A then B
            // prints "Start" + A + "→" + B + "End", with the arrow only between neighbours, never
            // after the last grid.
            if (0 < PathList.Count)
            {
                sb.Append("Start");
                for (int i = 0; i < PathList.Count; i++)
                {
                    sb.Append(PathList[i].ToString());
                    if (i < (PathList.Count - 1))
                    {
                        sb.Append("→");
                    }
                }
                sb.Append("End");
            }
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 레스토랑의 캐릭터 정보 구조 (GUI 객체에 전달한다.)
    public struct RestaurantCharInfo
    {
        public uint             CharacterID;            // 캐릭터 정보 번호
        public ulong            RetensionUniqueID;      // 음식점 내의 고나리 되고 있는 캐릭터 인지 식별자
        public Grid             CurrentGrid;            // 캐릭터의 현재 이동 중인 위치
        public Grid             CurrentMoveGrid;        
        public CharacterState   State;
        public bool             IsSit;
        public bool             IsEatFood;              // 음식을 소비(음식을 먹었는지?)했는지 설정

        /// <summary>
        /// Only the ID and the two grids are required. The retention ID defaults to 0, the state to
        /// CharacterState.Empty, and both flags to false.
        /// </summary>
        public RestaurantCharInfo(uint _charID, Grid _currentGrid, Grid _currentMoveGrid, ulong _retentionUniqueID = 0UL, CharacterState _state = CharacterState.Empty, bool _is_sit = false, bool _is_eat = false)
        {
            CharacterID = _charID;
            CurrentGrid = _currentGrid;
            CurrentMoveGrid = _currentMoveGrid;
            RetensionUniqueID = _retentionUniqueID;
            State = _state;
            IsSit = _is_sit;
            IsEatFood = _is_eat;
        }

        /// <summary>
        /// This setter changes the struct it is called on. Calling it on a value taken from a list
        /// indexer, a dictionary or a local copy changes only that copy, so write the value back to
        /// keep the change.
        /// </summary>
        public void SetSit(bool is_sit = true)
        {
            IsSit = is_sit;
        }

        public void SetEat(bool is_eat = true)
        {
            IsEatFood = is_eat;
        }

        /// <summary>
        /// The output includes CurrentGrid but not CurrentMoveGrid.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<RestaurantCharInfo(");
            sb.Append(CharacterID.ToString());
            sb.Append(")> RetensionUniqueID(");
            sb.Append(RetensionUniqueID.ToString());
            sb.Append(") CurrentGrid");
            sb.Append(CurrentGrid.ToString());
            sb.Append(") State(");
            sb.Append(State.ToString());
            sb.Append(") IsSit(");
            sb.Append(IsSit.ToString());
            sb.Append(") IsEatFood(");
            sb.Append(IsEatFood.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 유저의 보유 음식 정보 구조
    public struct CUserFoodInfo
    {
        public ulong FoodUniqueID;              // 요리 인벤의 고유 식별자
        public ulong RecipeUniqueID;            // 레시피 고유 식별자
        public uint RecipeID;                   // 레시피 번호

        public ulong ObjectUniqueID;            // 요리 도구의 고유 식별자
        public CFoodState State;                // 음식의 상태
        public int Amount;                      // 음식 수량

        public Int64 EndTimeTicks;              // 완성 시간
        public Int64 FreshTimeTicks;            // 신선도 시간

        /// <summary>
        /// Only the food and recipe unique IDs are required. The state defaults to
        /// CFoodState.Empty, and the amount and both tick times default to 0.
        /// </summary>
        public CUserFoodInfo(ulong _uniqueID, ulong _recipeUniqueId, uint _recipeID = 0, ulong _objUniqueID = 0UL, CFoodState _state = CFoodState.Empty, int _amount = 0, Int64 _endTimeTicks = 0, Int64 _freshTimeTicks = 0)
        {
            FoodUniqueID = _uniqueID;
            RecipeUniqueID = _recipeUniqueId;
            RecipeID = _recipeID;
            ObjectUniqueID = _objUniqueID;

            State = _state;
            Amount = _amount;
            EndTimeTicks = _endTimeTicks;
            FreshTimeTicks = _freshTimeTicks;
        }

        // 남은 시간
        public float RemainTime
        {
            get
            {
                // Once the end tick is at or before the current server tick, the property returns
                // 0, so it never reports a negative time. This includes the default EndTimeTicks
                // of 0.
                if (EndTimeTicks <= ServerTime.Now.Ticks)
                    return 0;

                // Integer tick division truncates to whole seconds before the result becomes a
                // float. With 25,000,000 ticks left (2.5 s at 10,000,000 ticks per second), it
                // returns 2.
                return ((EndTimeTicks - ServerTime.Now.Ticks) / TimeSpan.TicksPerSecond);
            }
        }

        /// <summary>
        /// Prints the IDs, state, amount and end tick. FreshTimeTicks is not part of the output.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[UserFoodInfo<");
            sb.Append(FoodUniqueID.ToString());
            sb.Append("> RecipeUniqueID(");
            sb.Append(RecipeUniqueID.ToString());
            sb.Append(") RecipeID(");
            sb.Append(RecipeID.ToString());
            sb.Append(") ObjectUniqueID(");
            sb.Append(ObjectUniqueID.ToString());
            sb.Append(") State(");
            sb.Append(State.ToString());
            sb.Append(") Amount(");
            sb.Append(Amount.ToString());
            sb.Append(") EndTimeTicks(");
            sb.Append(EndTimeTicks.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 배치 가능한 오브젝트를 인벤토리 충전
    public struct UserObjectInvenInfo
    {
        public ulong ObjectUniqueID;        // 가구 배치의 고유 식별자
        public uint ObjectID;               // 가구 번호

        /// <summary>
        /// Both values are stored exactly as passed, with no checks.
        /// </summary>
        public UserObjectInvenInfo(ulong _uniqueID, uint _objID)
        {
            ObjectUniqueID = _uniqueID;
            ObjectID = _objID;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[UserObjectInvenInfo<");
            sb.Append(ObjectUniqueID.ToString());
            sb.Append("> ObjectID(");
            sb.Append(ObjectID.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 레스토랑의 오브젝트 배치된 가구 구조
    public struct UserObjectDisposeInfo
    {
        public ulong                ObjectUniqueID;         // 오브젝트 배치 고유 식별자
        public uint                 ObjectID;               // 가구 번호
        public ObjectDirection      Direction;              // 가구 방향
        public Grid                 DispositionGrid;        // 가구 좌표

        /// <summary>
        /// All four fields are required. There are no defaults.
        /// </summary>
        public UserObjectDisposeInfo(ulong _uniqueID, uint _objID, ObjectDirection _direction, Grid _dispositionGrid)
        {
            ObjectUniqueID = _uniqueID;
            ObjectID = _objID;
            Direction = _direction;
            DispositionGrid = _dispositionGrid;
        }

        /// <summary>
        /// 사본을 생성하여 반환하는 메소드
        /// </summary>
        /// <returns></returns>
        public UserObjectDisposeInfo Clone()
        {
            // Passes the four current field values through the constructor. The result compares
            // equal to this instance under the Equals overload below.
            return new UserObjectDisposeInfo(ObjectUniqueID, ObjectID, Direction, DispositionGrid);
        }


        /// <summary>
        /// 대상에 따라 해당 인스턴스가 동일한지 여부를 확인해 반환하는 메소드
        /// </summary>
        /// <param name="_obj"></param>
        /// <returns></returns>
        public bool Equals(UserObjectDisposeInfo _obj)
        {
            // This overload takes the struct type itself. It does not override object.Equals, and
            // the struct does not declare IEquatable, so List.Contains, IndexOf and dictionary
            // lookups on this type use ValueType.Equals rather than this method. The grid check
            // depends on how Grid.Equals compares.
            bool isEquals = false;

            // UniqueID, ObjectID, Direction, Grid 이 모두 일치하는 경우에만 True
            if (ObjectUniqueID.Equals(_obj.ObjectUniqueID) &&
                ObjectID.Equals(_obj.ObjectID) &&
                Direction.Equals(_obj.Direction) &&
                DispositionGrid.Equals(_obj.DispositionGrid))
            {
                isEquals = true;
            }

            return isEquals;
        }

        /// <summary>
        /// Example output: "[UserObjectDisposeInfo&lt;5&gt; ObjectID(12) Direction(Front_Left)
        /// Grid" followed by the grid's own ToString and "]".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[UserObjectDisposeInfo<");
            sb.Append(ObjectUniqueID.ToString());
            sb.Append("> ObjectID(");
            sb.Append(ObjectID.ToString());
            sb.Append(") Direction(");
            sb.Append(Direction.ToString());
            sb.Append(") Grid");
            sb.Append(DispositionGrid.ToString());
            sb.Append("]");
            return sb.ToString();
        }
    }

    // 레이아웃 변경 요청시 오브젝트 좌표 정보
    public struct ChangeLayoutObjectInfo
    {
        public ulong                ObjectUniqueID;         // 가구 UID
        public Grid                 GridPos;                // 좌표
        public ObjectDirection      Direction;              // 방향
        public bool                 IsInventoried;          // 인벤토리에 보관되었는지 여부

        /// <summary>
        /// When only the UID and grid are given, the direction is ObjectDirection.Front_Left and
        /// the object counts as not inventoried.
        /// </summary>
        public ChangeLayoutObjectInfo(ulong _uid, Grid _gridPos, ObjectDirection _direction = ObjectDirection.Front_Left, bool _isInventoried = false)
        {
            ObjectUniqueID = _uid;
            GridPos = _gridPos;
            Direction = _direction;
            IsInventoried = _isInventoried;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[ChangeLayoutObjectInfo<");
            sb.Append(ObjectUniqueID.ToString());
            sb.Append("> GridPos");
            sb.Append(GridPos.ToString());
            sb.Append(" Direction(");
            sb.Append(Direction.ToString());
            sb.Append(") IsInventoried(");
            sb.Append(IsInventoried.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    //  서빙을 시작하게된 음식 정보
    public struct ServedFoodInfo
    {
        public ulong FoodUniqueID;              // 배달된 요리 식별자
        public ulong RecipeUniqueID;            // 배달된 요리의 레시피 식별자
        public uint RecipeID;                   // 레시피 번호 
        public int Count;                       // 배달된 요리 수량
        public List<GameProtocol.NUseWaiterSkill> m_ListUseWaiterSkill;

        public ServedFoodInfo(ulong _foodUniqueID, ulong _recipeUniqueID, uint _recipeID, int _count, List<GameProtocol.NUseWaiterSkill> listUseWaiterSkill = null)
        {
            FoodUniqueID = _foodUniqueID;
            RecipeUniqueID = _recipeUniqueID;
            RecipeID = _recipeID;
            Count = _count;
            m_ListUseWaiterSkill = listUseWaiterSkill;
            // A null or omitted skill list is replaced with a new empty list, so code that holds a
            // constructed instance can iterate m_ListUseWaiterSkill without a null check. A
            // default instance still has it null.
            if (m_ListUseWaiterSkill == null)
                m_ListUseWaiterSkill = new List<GameProtocol.NUseWaiterSkill>();
        }

        /// <summary>
        /// The skill list is not part of the output.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[ServedFoodInfo<");
            sb.Append(FoodUniqueID.ToString());
            sb.Append("> RecipeUniqueID(");
            sb.Append(RecipeUniqueID.ToString());
            sb.Append(") RecipeID(");
            sb.Append(RecipeID.ToString());
            sb.Append(") Count(");
            sb.Append(Count.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 서빙 대기열 구조체
    public struct ServingInfo
    {
        public uint Index;                          // 서빙 대기열 인덱스 (디버그 용)
        public ulong DistributionUniqueID;          // 음식 배급대 고유 식별자
        public ulong TableUniqueID;                 // 해당 음식을 주문한 손님이 있는 테이블 고유 식별자

        /// <summary>
        /// All three values are required and stored as given. Index appears only in ToString.
        /// </summary>
        public ServingInfo(uint _index, ulong _distributionUID, ulong _tableUID)
        {
            this.Index = _index;
            this.DistributionUniqueID = _distributionUID;
            this.TableUniqueID = _tableUID;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<ServingInfo(");
            sb.Append(Index.ToString());
            sb.Append(")> DistributionUID(");
            sb.Append(DistributionUniqueID.ToString());
            sb.Append(") TableUID(");
            sb.Append(TableUniqueID.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 우편 박스
    public struct UserMailBoxInfo
    {
        public ulong                UniqueID;                   // 우편 고유 식별자 (시스템 우편은 서버와 같음)
        public bool                 IsOpen;                     // 우편 확인 여부
        public int                  RemainTimePerSec;           // 남은 보관 시간
        public uint                 TitleIndex;                 // 우편 타이틀 번호 (보낸이가 시스템인 경우 사용됨)
        public string               SubTitleText;               // 우편 부타이틀 (보낸이가 유저인 경우 사용됨)
        public MailAttachedType     AttachedType;               // 첨부 타입
        public uint                 AttachedID;                 // 첨부 번호
        public int                  AttachedOption;             // 첨부 개수 또는 레벨

        /// <summary>
        /// Only the unique ID is required. The subtitle defaults to an empty string rather than
        /// null, and the attachment defaults to MailAttachedType.Empty with ID and option 0.
        /// </summary>
        public UserMailBoxInfo(ulong _uniqueID, bool _isOpen = false, int _remainTimePerSec = 0, uint _titleIndex = 0, string _subTitleText = "", MailAttachedType _attachedType = MailAttachedType.Empty, uint _attachedID = 0, int _attachedOption = 0)
        {
            UniqueID = _uniqueID;
            IsOpen = _isOpen;
            RemainTimePerSec = _remainTimePerSec;
            TitleIndex = _titleIndex;
            SubTitleText = _subTitleText;
            AttachedType = _attachedType;
            AttachedID = _attachedID;
            AttachedOption = _attachedOption;
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<UserMailBoxInfo(");
            sb.Append(UniqueID.ToString());
            sb.Append(")> IsRead(");
            sb.Append(IsOpen.ToString());
            sb.Append(") RemainTimePerSec(");
            sb.Append(RemainTimePerSec.ToString());
            sb.Append(") TitleIndex(");
            sb.Append(TitleIndex.ToString());
            sb.Append(") SubTitle(");
            // SubTitleText goes in unformatted. A null subtitle adds nothing, and the output shows
            // "SubTitle()".
            sb.Append(SubTitleText);
            sb.Append(") AttachedType(");
            sb.Append(AttachedType.ToString());
            sb.Append(") AttachedID(");
            sb.Append(AttachedID.ToString());
            sb.Append(") Quantity(");
            sb.Append(AttachedOption.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 레시피 박스
    public struct UserRecipeBoxInfo
    {
        public ulong UniqueID;                      // 레시피 식별 고유 식별자
        public int RemainTimePerSec;                // 보관 시간
        public uint TitleIndex;                     // 타이틀 번호 (자동 지급시 사용됨)
        public uint RecipeID;                       // 레시피 번호 (자동 지급시 사용됨)
        public int Level;                           // 레벨 (강화된 레시피 지급시 사용됨)
        public int RareStar;                        // 레어 스타 (강화된 레시피 지급시 사용됨)

        /// <summary>
        /// Only the unique ID is required. The time, title, recipe, level and rare star all default
        /// to 0.
        /// </summary>
        public UserRecipeBoxInfo(ulong _uniqueID, int _remainTimePerSec = 0, uint _titleIndex = 0, uint _recipeID = 0, int _level = 0, int _rareStar = 0)
        {
            UniqueID = _uniqueID;
            RemainTimePerSec = _remainTimePerSec;
            TitleIndex = _titleIndex;
            RecipeID = _recipeID;
            Level = _level;
            RareStar = _rareStar;
        }

        /// <summary>
        /// Prints the time, title, recipe and rare star. Level is not part of the output.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<UserRecipeBoxInfo(");
            sb.Append(UniqueID.ToString());
            sb.Append(")> RemainTimePerSec(");
            sb.Append(RemainTimePerSec.ToString());
            sb.Append(") TitleIndex(");
            sb.Append(TitleIndex.ToString());
            sb.Append(") RecipeID(");
            sb.Append(RecipeID.ToString());
            sb.Append(") RareStar(");
            sb.Append(RareStar.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 음식 수령함
    public struct UserFoodBoxInfo
    {
        public ulong UniqueID;                      // 음식 박스 고유 식별자
        public int RemainTimePerSec;                // 남은 시간
        public uint RecipeID;                       // 레시피 번호
        public ulong RecipeUniqueID;                // 레시피의 유일 값
        public CFoodState State;                    // 음식의 상태
        public int Amount;                          // 음식 수량

        /// <summary>
        /// The second parameter is the recipe unique ID. The time and recipe number come after it,
        /// so the parameter order does not follow the field order.
        /// </summary>
        public UserFoodBoxInfo(ulong _uniqueID, ulong _recipeUniqueID, int _remainTimePerSec = 0, uint _recipeID = 0, CFoodState _state = CFoodState.Empty, int _amount = 0)
        {
            UniqueID = _uniqueID;
            RecipeUniqueID = _recipeUniqueID;
            RemainTimePerSec = _remainTimePerSec;
            RecipeID = _recipeID;
            State = _state;
            Amount = _amount;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<UserFoodBoxInfo(");
            sb.Append(UniqueID.ToString());
            sb.Append(")> RemainTimePerSec(");
            sb.Append(RemainTimePerSec.ToString());
            sb.Append(") RecipeID(");
            sb.Append(RecipeID.ToString());
            sb.Append(") FoodState(");
            sb.Append(State.ToString());
            sb.Append(") Amount(");
            sb.Append(Amount.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 유저 챌린지 정보
    public struct CUserChallengeInfo
    {
        public ulong                                ChallengeUniqueID;              // 챌린지 식별
        public uint                                 HunterID;                       // 헌터(초대 캐릭터) ID
        public int                                  HunterLevel;                    // 헌터 레벨
        public Cook2Network.ChallengeState          State;                          // 챌린지 상태 
		public Cook2Network.ChallengeType           Type;                           // 챌린지 분류
        public double                               RemainTimePerSec;               // 초 단위 잔여 시간
        public long                                 EndTimeSec;
		public CGoodsType                           MoneyType;                      // 결제 화폐 타입
        public int                                  Price;                          // 가격
        public List<RewardItem>                     RewardItemList;                 // 보상 아이템
        public List<uint>                           RewardGroupList;                // 보상 룰렛
        public Int64                                HungryPoint;                    // 헌터 방문 시 헝그리 포인트 반영 여부
        public int                                  UserId;
        public uint                                 StartDescription;               // 도전 시작 대사
        public uint                                 EndDescription;                 // 도전 종료 대사
        public uint                                 HunterTitle;
        public Int64                                CompleteDateTime;                // 랭킹 차트(랭킹차트에서 같은 스코어 있을 경우 빠른 시간 기준으로 정렬하기 위해 추가)
        public int                                  SortRanking;                     // 랭킹 차트 정렬 순위
        public bool                                 bRewarded;                       // 랭킹 차트(보상 받음)
        public int                                  EnableStartLevel;                // 개발자가 설정한 값
        public int                                  EnableEndLevel;                  // 개발자가 설정한 값
        public ulong                                ChallengeSettingUniqueID;
        public string                               UserName;
        public bool                                 bPecoriShow;                     // 펙오리 이어하기 관련 캐릭터 등장연출
        public bool                                 bClearCountShow;                 // 펙오리 이어하기 관련 카운트 연출
        public Cook2Network.ChallengeOpenType       OpenType;
        public bool                                 IsTimeType;


        /// <summary>
        /// Only the challenge ID is required. Positional arguments follow this parameter list, not
        /// the field order; for example, _huntertitle comes after the two show flags. Several
        /// fields, including EndTimeSec, ChallengeSettingUniqueID and the level range, have no
        /// parameter at all.
        /// </summary>
        public CUserChallengeInfo(ulong _unieuqID, 
                                    uint _hunterID = 0, 
                                    int _hunterLv = 0, 
                                    Cook2Network.ChallengeState _state = Cook2Network.ChallengeState.Waiting,
                                    Cook2Network.ChallengeType _type = Cook2Network.ChallengeType.Basic,
                                    float _remainTimePerSec = 0.0f,
									CGoodsType _moneyType = CGoodsType.Coin, 
									int _price = 0,
                                    Int64 _hungrypoint = 0,
                                    int _userid = 0,
                                    uint _startDescription = 0,
                                    uint _endDescription = 0,
                                    Int64 _compeltedatetime = 0,
                                    int _sortranking = 0,
                                    bool _brewarded = false ,
                                    string _username = "",
                                    bool _bpecorishow = false,
                                    bool _bclearcountshow = false,
                                    uint _huntertitle = 0,
                                    int _openType = 0,
                                    bool _isTimeType = false)
        {            
            ChallengeUniqueID = _unieuqID;            
            HunterID = _hunterID;
            HunterLevel = _hunterLv;
            State = _state;
            Type = _type;
            // The float argument is widened to the double field. A default of 0.0f becomes 0.0.
            RemainTimePerSec = _remainTimePerSec;
			MoneyType = _moneyType;
            Price = _price;
            HungryPoint = _hungrypoint;
            UserId = _userid;
            StartDescription = _startDescription;
            EndDescription = _endDescription;
            HunterTitle = _huntertitle;
            // Fresh empty reward lists are created for each construction. Copies of the struct
            // share them.
            RewardItemList = new List<RewardItem>();
            RewardGroupList = new List<uint>();
            CompleteDateTime = _compeltedatetime;
            SortRanking = _sortranking;
            bRewarded = _brewarded;
            // The enable range is always set to 1 through 500 here. Any other range must be
            // assigned after construction.
            EnableStartLevel = 1;
            EnableEndLevel = 500;
            ChallengeSettingUniqueID = 0;
            UserName = _username;
            bPecoriShow = _bpecorishow;
            bClearCountShow = _bclearcountshow;
            // This stores the server clock's tick count at construction time, not a value derived
            // from the remaining-time argument.
            EndTimeSec = ServerTime.Now.Ticks;
            // The int is cast to the enum without a range check. Any value is accepted, and one
            // with no named member prints as its number.
            OpenType = (Cook2Network.ChallengeOpenType)_openType;
            IsTimeType = _isTimeType;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<UserChallengeInfo(");
            sb.Append(ChallengeUniqueID.ToString());
            sb.Append(")> HunterID(");
			sb.Append(HunterID.ToString());
            sb.Append(") HunterLv.(");
            sb.Append(HunterLevel.ToString());
			sb.Append(") State(");
            sb.Append(State.ToString());
            sb.Append(") ChallengeType(");
            sb.Append(Type.ToString());
            sb.Append(") RemainTimePerSec(");
			sb.Append(RemainTimePerSec.ToString());
            sb.Append(") MoneyType(");
            sb.Append(MoneyType.ToString());
            sb.Append(") Price(");
            sb.Append(Price.ToString());
            // The reward section appears only when the list has items, and the final ")]" closes
            // either Price or RewardList. For example, price 100 with no rewards ends
            // "Price(100)]", while two rewards end "Price(100) RewardList(A, B)]".
            if (0 < RewardItemList.Count)
            {
                sb.Append(") RewardList(");
                for (int i = 0; i < RewardItemList.Count; i++)
                {
                    sb.Append(RewardItemList[i].ToString());
                    if (i < (RewardItemList.Count - 1))
                    {
                        sb.Append(", ");
                    }
                }
            }
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 친구 정보
    public struct CUserFriendInfo
    {
        public ulong                    FriendUID;                      // 친구 고유 식별자
        public string                   Name;                           // 친구 이름
        public int                      Level;                          // 친구 레벨
        public int                      Exp;                            // 친구 경험치
        public string                   SecurityCode;                   // 보안 코드
        public float                    LatelyActiveTimePerMinute;      // 마지막 액세스 시간
        public DateTime                 RegistDateTime;                 // 정보 등록 시간 (클라이언트)
        public CFriendType              Type;                           // 친구 타입
        public CFriendAcceptState       AcceptType;                     // 친구 요청 수락 상태
        public int                      LikeCount;                      // 운영자에 의해 증감 가능한 좋아요 개수
        public int                      EatFoodRemainCount;             // 식사시키기 가능 횟수
        public int                      StrokeRemainCount;              // 쓰다듬어 주기 가능 횟수
        public bool                     DummyInfo;                      // 더미 정보 여부
        public bool                     SearchMirror;                   // 미러 여부
        public bool                     GM;                             // 운영진 여부
        public bool                     RandomSearch;                   // 무작위 닉네임 검색 여부(0)
        public bool                     bCheckFriendToggle;             // 친구 목록 조회 체크 여부
        public bool                     bReward_Level15;
        public bool                     bReward_Friend;
        public int                      Slot;
        public uint                     CharacterID;
        public string                   UserComment;

        /// <summary>
        /// Only the friend UID is required. The level comes third, but _exp is near the end, after
        /// _slot. Positional callers must follow this order, not the field order.
        /// </summary>
        public CUserFriendInfo(ulong _uid, string _name = "", int _level = 0, string _securityCode = "", 
            float _latelyActiveTime = 0.0f, CFriendType _type = CFriendType.None, CFriendAcceptState _acceptType = CFriendAcceptState.None, int _likeCount = 0, int _eatFoodCount = 0,
            int _strokeCount = 0, bool _dummyinfo = false, bool _searchmirror = false, bool _gm = false, bool _randomsearch = false, bool _bcheckfriendtoggle = false, 
            bool _reward15 = false, bool _rewardfriend = false, int _slot = 0, int _exp = 0, uint characterID = 0, string userComment = "")
        {
            FriendUID = _uid;
            Name = _name;
            Level = _level;
            Exp = _exp;
            SecurityCode = _securityCode;
            LatelyActiveTimePerMinute = _latelyActiveTime;
            Type = _type;
            AcceptType = _acceptType;
            LikeCount = _likeCount;
            EatFoodRemainCount = _eatFoodCount;
            StrokeRemainCount = _strokeCount;
            DummyInfo = _dummyinfo;
            SearchMirror = _searchmirror;
            GM = _gm;
            RandomSearch = _randomsearch;
            bCheckFriendToggle = _bcheckfriendtoggle;
            // The registration time always comes from the server clock at construction and cannot
            // be passed in.
            RegistDateTime = ServerTime.Now;
            bReward_Level15 = _reward15;
            bReward_Friend = _rewardfriend;
            Slot = _slot;
            CharacterID = characterID;
            UserComment = userComment;
        }

        /// <summary>
        /// The output shows the flags up to bCheckFriendToggle. The reward flags, slot, character
        /// ID and comment are not part of it.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<UserFriendInfo(");
            sb.Append(FriendUID.ToString());
            sb.Append(") Name :");
            sb.Append(Name);
            sb.Append(", Lv. ");
            sb.Append(Level.ToString());
            sb.Append(", SecurityCode(");
            sb.Append(SecurityCode);
            sb.Append(")> RegistDate(");
            sb.Append(RegistDateTime.ToString());
            sb.Append(") LatelyActiveTimePerMinute(");
            sb.Append(LatelyActiveTimePerMinute.ToString());
            sb.Append(") Type(");
            sb.Append(Type.ToString());
            sb.Append(" - ");
            sb.Append(AcceptType.ToString());
            sb.Append(") LikeCount(");
            sb.Append(LikeCount.ToString());
            sb.Append(") Help(EatFood :");
            sb.Append(EatFoodRemainCount.ToString());
            sb.Append(", Stroke :");
            sb.Append(StrokeRemainCount.ToString());
            sb.Append(") DummyInfo(");
            sb.Append(DummyInfo.ToString());
            sb.Append(") SearchMirror(");
            sb.Append(SearchMirror.ToString());
            sb.Append(") GM(");
            sb.Append(GM.ToString());
            sb.Append(") RandomSearch(");
            sb.Append(RandomSearch.ToString());
            sb.Append(") bCheckFriendToggle(");
            sb.Append(bCheckFriendToggle.ToString());
            sb.Append(")]");
            return sb.ToString();
        }
    }

    // 친구 방문 구조체
    public struct FriendVisitInfo
    {
        /// <summary>
        /// Holds one visited restaurant: scalar details plus five collections that the constructor
        /// allocates. A copy of this struct shares all five collections with the original. Calling
        /// Clear on a default instance throws, because its collections are null.
        /// </summary>
        public ulong FriendUID;                 // 친구 고유 식별자
        public int LikeCount;                   // 좋아요 개수 (필요없을듯?)
        public int Level;                       // 친구 레벨
        public string Name;                     // 친구 이름
        public int Exp;                         // 친구 경험치
        public float SpawnTime;                 // 캐릭터 재생성 시간 (기본값 10)
        public List<GameProtocol.NMapInfo> MapInfoList;                 // 레스토랑의 기본 배치 정보 구조체

        public List<CUserFoodInfo> FoodInfoList;            // 현재 배치된 음식 정보

        public Dictionary<ulong, UserObjectDisposeInfo> ObjectDisposeInfoList;     // 현재 배치된 오브젝트 정보
        public Dictionary<ulong, UserCharRetentionInfo> CharacterRetentionInfoList;    // 음식점에 고용된 캐릭터 정보

        public Dictionary<ulong, ulong> ValidTableUIDList;      // 서빙이 가능한 테이블과 서버의 ID를 쌍으로 가져온다.

        public FriendVisitInfo(ulong _friendUID, int _level = 0, string _name = "", int _likeList = 0, float _spawnTime = 10.0f, int _exp = 0)
        {
            FriendUID = _friendUID;
            Level = _level;
            Name = _name;
            Exp = _exp;
            LikeCount = _likeList;

            // The spawn time defaults to 10 seconds, and Clear puts it back to 10.
            SpawnTime = _spawnTime;

            MapInfoList = new List<GameProtocol.NMapInfo>();

            FoodInfoList = new List<CUserFoodInfo>();
            ObjectDisposeInfoList = new Dictionary<ulong, UserObjectDisposeInfo>();
            CharacterRetentionInfoList = new Dictionary<ulong, UserCharRetentionInfo>();

            ValidTableUIDList = new Dictionary<ulong, ulong>();
        }

        /// <summary>
        /// 매개변수로 전달된 좌표값에 위치한 배치된 가구 리스트를 반환하는 메소드
        /// </summary>
        /// <param name="_grid"></param>
        /// <returns></returns>
        public List<UserObjectDisposeInfo> GetUserObjectDisposeInfoByGrid(Grid _grid)
        {
            // Scans every dictionary entry and returns a new list of the values whose
            // DispositionGrid equals the given grid. The list is empty when nothing matches and
            // can hold several objects that share a cell. The items are struct copies, so editing
            // them does not change the dictionary.
            List<UserObjectDisposeInfo> objectList = new List<UserObjectDisposeInfo>();

            foreach (KeyValuePair<ulong, UserObjectDisposeInfo> item in ObjectDisposeInfoList)
            {
                UserObjectDisposeInfo info = item.Value;

                if (info.DispositionGrid.Equals(_grid))
                {
                    objectList.Add(item.Value);
                }
            }

            return objectList;
        }


        /// <summary>
        /// 매개변수로 전달된 고유 식별자 값을 포함하는 배치된 가구 정보 인스턴스가 존재하는지 확인해서 반환하는 메소드
        /// </summary>
        /// <param name="_uid"></param>
        public bool HasUserObjectDisposeInfoByUniqueID(ulong _uid)
        {
            // This is a key lookup. It finds an entry only if the caller stored it under this
            // exact ulong key.
            return ObjectDisposeInfoList.ContainsKey(_uid);
        }

        /// <summary>
        /// 매개변수로 전달된 고유 식별자 값을 포함하는 음식 정보 객체가 존재하는지 확인한다.
        /// </summary>
        /// <param name="_uid"></param>
        public bool HasUserFoodInfoByUniqueID(ulong _uid)
        {
            // Walks FoodInfoList in order and stops at the first food whose FoodUniqueID matches.
            // The cost grows with the list length, and an empty list returns false.
            bool isExist = false;
            for (int i = 0; i < FoodInfoList.Count; i++)
            {
                CUserFoodInfo info = FoodInfoList[i];
                if (info.FoodUniqueID.Equals(_uid))
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        /// <summary>
        /// 고유 식별자에 해당하는 캐릭터 정보 객체가 존재하는지 확인하는 메소드
        /// </summary>
        /// <param name="_uid"></param>
        public bool HasRetentionCharacterInfoByUniqueID(ulong _uid)
        {
            return CharacterRetentionInfoList.ContainsKey(_uid);
        }

        /// <summary>
        /// 구조체를 클리어합니다.
        /// </summary>
        public void Clear()
        {
            // Resets FriendUID, LikeCount and SpawnTime and empties all five collections. Level,
            // Name and Exp keep their values. Because Clear empties shared collections but resets
            // scalars only on this copy, calling it on a copy also empties the original's
            // collections.
            FriendUID = 0;
            LikeCount = 0;
            SpawnTime = 10.0f;

            // 레스토랑 기본 정보
            MapInfoList.Clear();

            // 레스토랑 배치 가구 정보
            ObjectDisposeInfoList.Clear();

            // 배치된 음식 정보
            FoodInfoList.Clear();

            // 배치된 캐릭터 정보
            CharacterRetentionInfoList.Clear();

            // 서빙 가능한 테이블 UID 정보
            ValidTableUIDList.Clear();
        }

        /// <summary>
        /// Prints the counts from three of the collections. MapInfoList and ValidTableUIDList are
        /// not counted.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[<FriendVisitInfo(");
            sb.Append(FriendUID.ToString());
            sb.Append(") LikeCount(");
            sb.Append(LikeCount.ToString());
            sb.Append(") SpawnTime(");
            sb.Append(SpawnTime.ToString());
            sb.Append(") ObjectCount(");
            sb.Append(ObjectDisposeInfoList.Count.ToString());
            sb.Append(") FoodCount(");
            sb.Append(FoodInfoList.Count.ToString());
            sb.Append(") CharacterCount(");
            sb.Append(CharacterRetentionInfoList.Count.ToString());
            sb.Append(")]");

            return sb.ToString();
        }
    }




    // 레벨업 연출이 끝난 상태 (자동 연출 적용)
    public struct CEffectUpMoveItem
    {
        /// <summary>
        /// Keeps the GameObject reference given at construction alongside a flag for whether its
        /// upward move has finished.
        /// </summary>
        public GameObject goldObj;
        public bool upmoveEnd;

        public CEffectUpMoveItem( GameObject _obj, bool _upmoveend)
        {
            goldObj = _obj;
            upmoveEnd = _upmoveend;
        }
    }

}   // End of namespace
