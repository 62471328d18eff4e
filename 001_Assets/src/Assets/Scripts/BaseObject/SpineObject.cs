using UnityEngine;
using System.Collections.Generic;
using Spine;
using Cook2;
using Animation = Spine.Animation;
using AnimationState = Spine.AnimationState;
using Grid = Cook2.Grid;

//==============================================
// comment : 스파인 오브젝트 (배치 오브젝트, 의자 등받이, 장식, 레시피/조리대/스킬 이펙트, 조리도구)
//           확장 타입(ObjectExtensionType) 에 따라 SetID 가 읽는 스켈레톤이 다르다
//           LinkedObject : 위에 얹힌 오브젝트,  ParentLinkedObject : 이 이펙트가 따라다니는 오브젝트
//           AttachEffect / DetachAllEffect : 조리대 위 이펙트 (키 : StoveEffectType 이름)
//           이벤트 : "complete" (한 번 재생 애니메이션 끝), "object move grid complete" (MovePosition 끝)
//==============================================
[RequireComponent(typeof(SkeletonAnimation))]
public class SpineObject : BaseObject
{
	private const string PATH_ISLAND_UNDER = "World/Island/Cob_common_floor";
	private const float MOVE_DISTANCE_PER_GRID = 94.87f;	// 그리드 한 칸 거리
	private const float MOVE_TIME_PER_GRID = 1.0f;			// 그리드 한 칸 이동 시간 (초)

	public bool bInitOnce_recipeEffect;		// 레시피 이펙트 : 처음 한 번 완성(순간) 이펙트를 보여준다

	private ObjectExtensionType m_extensionType = ObjectExtensionType.None;
	private RecipeEffectType m_recipeEffectType = RecipeEffectType.Empty;
	private StoveEffectType m_stoveEffectType = StoveEffectType.Empty;
	private int m_utensilType;
	private uint m_skillID;
	private uint m_index;

	private BaseObject m_linkedObject;
	private BaseObject m_parentLinkedObject;
	private Dictionary<string, SpineObject> m_effectList = new Dictionary<string, SpineObject>();

	private AnimationType m_currentAnimationType = AnimationType.Empty;
	private string m_nextEffectPath;		// 순간 이펙트 뒤에 이어서 반복할 이펙트
	private bool m_isMoving;
	private Vector3 m_moveStartPos;
	private Vector3 m_moveEndPos;
	private Grid m_moveTargetGrid;

	private static readonly Dictionary<AnimationType, string> s_animationNames = new Dictionary<AnimationType, string>()
	{
		{ AnimationType.Pause,			Constants.ANI_NAME_PAUSE },
		{ AnimationType.FL_Idle,		Constants.ANI_NAME_FL_IDLE },
		{ AnimationType.FR_Idle,		Constants.ANI_NAME_FR_IDLE },
		{ AnimationType.RL_Idle,		Constants.ANI_NAME_RL_IDLE },
		{ AnimationType.RR_Idle,		Constants.ANI_NAME_RR_IDLE },
		{ AnimationType.FL_Nuetral,		Constants.ANI_NAME_FL_NUETRAL },
		{ AnimationType.FR_Nuetral,		Constants.ANI_NAME_FR_NUETRAL },
		{ AnimationType.RL_Nuetral,		Constants.ANI_NAME_RL_NUETRAL },
		{ AnimationType.RR_Nuetral,		Constants.ANI_NAME_RR_NUETRAL },
		{ AnimationType.FL_Open,		Constants.ANI_NAME_FL_OPEN },
		{ AnimationType.FL_Close,		Constants.ANI_NAME_FL_CLOSE },
		{ AnimationType.FL_OpenAction,	Constants.ANI_NAME_FL_OPEN_ACTION },
		{ AnimationType.FL_CloseAction,	Constants.ANI_NAME_FL_CLOSE_ACTION },
		{ AnimationType.World_Size_1,	Constants.ANI_NAME_WORLD_SIZE_1 },
		{ AnimationType.World_Size_2,	Constants.ANI_NAME_WORLD_SIZE_2 },
		{ AnimationType.World_Size_3,	Constants.ANI_NAME_WORLD_SIZE_3 },
		{ AnimationType.World_Size_4,	Constants.ANI_NAME_WORLD_SIZE_4 },
	};

	private SkeletonAnimation skeletonAnimation;
	public SkeletonAnimation m_skeletonAnimation
	{
		get
		{
			if (null == skeletonAnimation)
			{
				skeletonAnimation = gameObject.GetComponent<SkeletonAnimation>();
				if (null == skeletonAnimation)
					skeletonAnimation = gameObject.AddComponent<SkeletonAnimation>();
			}
			return skeletonAnimation;
		}
	}

	public SkeletonAnimation GetSkeletonAnimation()
	{
		return m_skeletonAnimation;
	}

	#region ID / 확장 타입
	public override void SetID(uint _id, bool defaultID = false)
	{
		base.SetID(_id, false);

		initializeSkeletonData();
	}

	public void SetIndex(uint _index)
	{
		m_index = _index;
	}

	public void SetExtensionType(ObjectExtensionType _type)
	{
		m_extensionType = _type;

		if (_type.Equals(ObjectExtensionType.None))
		{
			m_recipeEffectType = RecipeEffectType.Empty;
			m_stoveEffectType = StoveEffectType.Empty;
			m_utensilType = 0;
			m_skillID = 0;
			m_nextEffectPath = null;
			bInitOnce_recipeEffect = false;
		}
	}

	public ObjectExtensionType GetExtensionType()
	{
		return m_extensionType;
	}

	// 의자 등받이
	public bool IsChairExtensionObject()
	{
		return m_extensionType.Equals(ObjectExtensionType.Chair);
	}

	// 오브젝트 리소스 경로 + 확장 타입의 파일 식별자
	private void initializeSkeletonData()
	{
		if (m_id.Equals(0))
		{
			return;
		}

		ObjectInfo info = Single.Table.GetObjectInfo(m_id);
		if (info == null || info.ID != m_id || string.IsNullOrEmpty(info.ResourcePathByObject))
		{
			return;
		}

		string path = info.ResourcePathByObject;
		switch (m_extensionType)
		{
		case ObjectExtensionType.Chair:			path += Constants.PATH_EXTENSION_CHIAR_BACKPANEL; break;
		case ObjectExtensionType.IslandDeco:	path += Constants.PATH_EXTENSION_DECO; break;
		case ObjectExtensionType.Hasigo:		path += Constants.PATH_EXTENSION_HASIGO; break;
		case ObjectExtensionType.Mail:			path += Constants.PATH_EXTENSION_MAIL; break;
		case ObjectExtensionType.Sign:			path += Constants.PATH_EXTENSION_SIGN; break;
		case ObjectExtensionType.Saving:		path += Constants.PATH_EXTENSION_SAVING; break;
		case ObjectExtensionType.Environment:	path += Constants.PATH_EXTENSION_ENVIRONMENT; break;
		}

		if (setSkeletonData(path))
		{
			SkeletonData data = m_skeletonAnimation.skeletonDataAsset.GetSkeletonData(true);
			if (data.FindAnimation(Constants.ANI_NAME_PAUSE) != null)
				SetAnimation(AnimationType.Pause);
			else if (data.FindAnimation(Constants.ANI_NAME_LOOP) != null)
				SetAnimation(Constants.ANI_NAME_LOOP, true);
		}
	}

	// 섬 아래 바닥
	public void initializeSkeletonDataUnder()
	{
		setSkeletonData(PATH_ISLAND_UNDER);
	}

	private bool setSkeletonData(string _path)
	{
		m_currentAnimationType = AnimationType.Empty;

		SkeletonDataAsset dataAsset = Single.Resource.GetSkeleton(_path);
		if (dataAsset == null)
		{
			if (SelectServerSetting.m_ShowLog == true)
				Debug.Log(_path + " Has Not Found");
			return false;
		}

		m_skeletonAnimation.skeletonDataAsset = dataAsset;
		m_skeletonAnimation.Initialize(true);
		return true;
	}

	public void ClearSkeletonData()
	{
		m_currentAnimationType = AnimationType.Empty;
		if (m_skeletonAnimation.state != null)
			m_skeletonAnimation.state.ClearTracks();
	}

	public void RemoveSkeletonAsset()
	{
		ClearSkeletonData();
		m_skeletonAnimation.skeletonDataAsset = null;
		m_skeletonAnimation.Initialize(true);
	}
	#endregion

	#region 애니메이션
	public void SetAnimation(AnimationType _aniType)
	{
		string name;
		if (!s_animationNames.TryGetValue(_aniType, out name))
		{
			return;
		}

		// 문 열기/닫기 동작은 한 번 재생 후 "complete"
		bool loop = !(_aniType.Equals(AnimationType.FL_OpenAction) || _aniType.Equals(AnimationType.FL_CloseAction));
		if (SetAnimation(name, loop))
		{
			m_currentAnimationType = _aniType;
		}
	}

	public bool SetAnimation(string _name, bool _loop)
	{
		AnimationState state = m_skeletonAnimation.state;
		if (state == null || string.IsNullOrEmpty(_name))
		{
			return false;
		}

		m_currentAnimationType = AnimationType.Empty;
		state.Complete -= onCompleteAnimation;
		state.SetAnimation(0, _name, _loop);
		if (_loop == false)
		{
			state.Complete += onCompleteAnimation;
		}
		return true;
	}

	public AnimationType GetAnimation()
	{
		return m_currentAnimationType;
	}

	void onCompleteAnimation(AnimationState _state, int _trackIndex, int _loopCount)
	{
		if (_trackIndex != 0)
		{
			return;
		}
		_state.Complete -= onCompleteAnimation;

		// 순간 이펙트 뒤에 이어지는 이펙트
		if (!string.IsNullOrEmpty(m_nextEffectPath))
		{
			string path = m_nextEffectPath;
			m_nextEffectPath = null;
			if (setSkeletonData(path))
				SetAnimation(Constants.ANI_NAME_LOOP, true);
			return;
		}

		// 웨이터 스킬 이펙트는 한 번 재생 후 풀로 돌아간다
		if (m_extensionType.Equals(ObjectExtensionType.Effect_Waiter_Skill))
		{
			InteriorLayer layer = GetComponentInParent<InteriorLayer>();
			if (layer != null)
			{
				layer.Reset(this);
				return;
			}
		}

		DispatchEvent(new BaseEvent(BaseEvent.COMPLETE, gameObject));
	}
	#endregion

	#region 이펙트
	// 레시피 신선도 이펙트 (_bquick : 즉시 완성, _bwarm : 데우기 -> 순간 이펙트 후 신선도 이펙트)
	public void SetEffectType(RecipeEffectType _type, bool _bquick = false, bool _bwarm = false)
	{
		m_recipeEffectType = _type;
		m_nextEffectPath = null;

		string path = getRecipeEffectPath(_type);
		if (string.IsNullOrEmpty(path))
		{
			RemoveSkeletonAsset();
			return;
		}

		if (_type.Equals(RecipeEffectType.Complete))
		{
			if (setSkeletonData(path))
				SetAnimation(Constants.ANI_NAME_FL_ACTION, false);
			return;
		}

		if (bInitOnce_recipeEffect && (_bquick || _bwarm))
		{
			bInitOnce_recipeEffect = false;
			m_nextEffectPath = path;
			if (setSkeletonData(_bquick ? Constants.PATH_RECIPE_EFFECT_INSTANT_COMPLETE : Constants.PATH_RECIPE_EFFECT_INSTANT_WARM))
			{
				SetAnimation(Constants.ANI_NAME_FL_ACTION, false);
				return;
			}
			m_nextEffectPath = null;
		}

		bInitOnce_recipeEffect = false;
		if (setSkeletonData(path))
			SetAnimation(Constants.ANI_NAME_LOOP, true);
	}

	public RecipeEffectType GetRecipeEffectType()
	{
		return m_recipeEffectType;
	}

	private string getRecipeEffectPath(RecipeEffectType _type)
	{
		switch (_type)
		{
		case RecipeEffectType.Steam:	return Constants.PATH_RECIPE_EFFECT_STEAM;
		case RecipeEffectType.Cold:		return Constants.PATH_RECIPE_EFFECT_COLD;
		case RecipeEffectType.Warm:		return Constants.PATH_RECIPE_EFFECT_WARM;
		case RecipeEffectType.Heart:	return Constants.PATH_RECIPE_EFFECT_HEART;
		case RecipeEffectType.Complete:	return Constants.PATH_RECIPE_EFFECT_COMPLETE;
		}
		return null;
	}

	// 조리대 위 이펙트 (레시피 책, 제공 가능/불가)
	public void SetStoveEffectType(StoveEffectType _type)
	{
		m_stoveEffectType = _type;

		string path = null;
		switch (_type)
		{
		case StoveEffectType.RecipeBook:		path = Constants.PATH_STOVE_EFFECT_RECIPEBOOK; break;
		case StoveEffectType.Distribution:		path = Constants.PATH_STOVE_EFFECT_DISTRIBUTION; break;
		case StoveEffectType.Distribution_None:	path = Constants.PATH_STOVE_EFFECT_DISTRIBUTION_NONE; break;
		}

		if (path == null)
		{
			RemoveSkeletonAsset();
			return;
		}

		if (setSkeletonData(path))
			SetAnimation(Constants.ANI_NAME_LOOP, true);
	}

	// 조리도구 (Cook2Network.CookUtensilType, -1 : 빈 접시)
	public void SetUtensilType(int _type)
	{
		m_utensilType = _type;

		string path = null;
		switch (_type)
		{
		case -1:									path = Constants.PATH_UTENSIL_DISH; break;
		case (int)Cook2Network.CookUtensilType.Pot:			path = Constants.PATH_UTENSIL_POT; break;
		case (int)Cook2Network.CookUtensilType.Cloche:		path = Constants.PATH_UTENSIL_CLOCHE; break;
		case (int)Cook2Network.CookUtensilType.Pan:			path = Constants.PATH_UTENSIL_PAN; break;
		case (int)Cook2Network.CookUtensilType.Grill:		path = Constants.PATH_UTENSIL_GRILL; break;
		case (int)Cook2Network.CookUtensilType.Mixer:		path = Constants.PATH_UTENSIL_MIXER; break;
		case (int)Cook2Network.CookUtensilType.Wok:			path = Constants.PATH_UTENSIL_CHINAPOT; break;
		case (int)Cook2Network.CookUtensilType.Oven:		path = Constants.PATH_UTENSIL_OVEN; break;
		case (int)Cook2Network.CookUtensilType.Steamer:		path = Constants.PATH_UTENSIL_STEAMER; break;
		case (int)Cook2Network.CookUtensilType.Flyer:		path = Constants.PATH_UTENSIL_FRYER; break;
		case (int)Cook2Network.CookUtensilType.Kettle:		path = Constants.PATH_UTENSIL_KETTLE; break;
		case (int)Cook2Network.CookUtensilType.MagicPot:	path = Constants.PATH_UTENSIL_MAGICPOT; break;
		case (int)Cook2Network.CookUtensilType.GiftBox:		path = Constants.PATH_UTENSIL_GIFTBOX; break;
		}

		if (path == null)
		{
			RemoveSkeletonAsset();
			return;
		}

		if (setSkeletonData(path))
			SetAnimation(Constants.ANI_NAME_LOOP, true);
	}

	// 웨이터 스킬 발동 이펙트 (한 번 재생)
	public void CreateEffect(uint _skillID)
	{
		SetExtensionType(ObjectExtensionType.Effect_Waiter_Skill);
		m_skillID = _skillID;

		if (setSkeletonData(Constants.PATH_WAITER_SKILL_EFFECT + _skillID))
			SetAnimation(Constants.ANI_NAME_FL_ACTION, false);
	}

	// 오베멕스 방문 표시 (캐릭터 위 "여기" 표시)
	public void CreateObbemexEffect()
	{
		SetExtensionType(ObjectExtensionType.Effect);

		if (setSkeletonData(Constants.PATH_CHEF_EFFECT_HERE))
			SetAnimation(Constants.ANI_NAME_LOOP, true);
	}

	public void AttachEffect(string _key, SpineObject _effect)
	{
		if (string.IsNullOrEmpty(_key) || _effect == null)
		{
			return;
		}

		SpineObject old;
		if (m_effectList.TryGetValue(_key, out old) && old != _effect)
		{
			detachEffect(old);
		}

		m_effectList[_key] = _effect;
		_effect.SetParentLinkedObject(this);
		if (_effect.gameObject.activeSelf == false)
		{
			_effect.gameObject.SetActive(true);
		}
		_effect.SetLocalPos(getLinkedLocalPos(-0.002f));
	}

	public bool IsOnEffect(string _key)
	{
		SpineObject effect;
		return m_effectList.TryGetValue(_key, out effect) && effect != null;
	}

	// 떼어 낸 이펙트는 ID 0, 확장 타입 None 이 되어 레이어가 풀로 돌려받는다
	public void DetachAllEffect()
	{
		foreach (SpineObject effect in m_effectList.Values)
		{
			detachEffect(effect);
		}
		m_effectList.Clear();
	}

	private void detachEffect(SpineObject _effect)
	{
		if (_effect == null)
		{
			return;
		}

		_effect.SetParentLinkedObject(null);
		_effect.SetExtensionType(ObjectExtensionType.None);
		_effect.SetID(0);
		_effect.RemoveSkeletonAsset();
		if (_effect.gameObject.activeSelf)
		{
			_effect.gameObject.SetActive(false);
		}
	}

	public void ShowEffects(bool _bActive)
	{
		foreach (SpineObject effect in m_effectList.Values)
		{
			if (effect != null)
				effect.gameObject.SetActive(_bActive);
		}

		if (m_linkedObject != null && m_linkedObject is SpineObject &&
			!(m_linkedObject as SpineObject).GetExtensionType().Equals(ObjectExtensionType.Chair))
		{
			m_linkedObject.gameObject.SetActive(_bActive);
		}
	}
	#endregion

	#region 연결 오브젝트
	public void SetLinkedObject(BaseObject _object)
	{
		m_linkedObject = _object;
		if (m_linkedObject != null)
		{
			SpineObject linked = m_linkedObject as SpineObject;
			if (linked != null)
			{
				linked.SetParentLinkedObject(this);
				if (linked.IsChairExtensionObject())
					linked.SetDirection(GetDirection());
			}
			m_linkedObject.SetLocalPos(getLinkedLocalPos(-0.001f));
		}
	}

	public BaseObject GetLinkedObject()
	{
		return m_linkedObject;
	}

	public void SetParentLinkedObject(BaseObject _object)
	{
		m_parentLinkedObject = _object;

		if (_object is CharacterObject && m_extensionType.Equals(ObjectExtensionType.Effect_Waiter_Skill))
		{
			(_object as CharacterObject).SetSkillEffectID(m_skillID);
		}
	}

	public BaseObject GetParentLinkedObject()
	{
		return m_parentLinkedObject;
	}

	private Vector3 getLinkedLocalPos(float _zGap)
	{
		Vector3 pos = GetLocalPos();
		pos.z += _zGap;
		return pos;
	}

	public override void SetLocalPos(Vector3 _localPos)
	{
		base.SetLocalPos(_localPos);

		if (m_linkedObject != null && m_linkedObject != m_parentLinkedObject)
		{
			Vector3 pos = getLinkedLocalPos(-0.001f);
			if (!m_linkedObject.GetLocalPos().Equals(pos))
				m_linkedObject.SetLocalPos(pos);
		}

		foreach (SpineObject effect in m_effectList.Values)
		{
			if (effect != null)
				effect.SetLocalPos(getLinkedLocalPos(-0.002f));
		}
	}
	#endregion

	#region 방향
	public override void SetDirection(ObjectDirection _direction)
	{
		base.SetDirection(_direction);

		// 오른쪽 방향은 좌우 반전
		Vector3 scale = transform.localScale;
		float x = Mathf.Abs(scale.x);
		scale.x = (_direction.Equals(ObjectDirection.Front_Right) || _direction.Equals(ObjectDirection.Rear_Left)) ? -x : x;
		transform.localScale = scale;

		// 의자 등받이는 의자와 같은 방향
		SpineObject linked = m_linkedObject as SpineObject;
		if (linked != null && linked != m_parentLinkedObject && linked.IsChairExtensionObject())
		{
			linked.SetDirection(_direction);
		}
	}

	public override void AppliedNextDirection()
	{
		switch (GetDirection())
		{
		case ObjectDirection.Front_Left:	SetDirection(ObjectDirection.Front_Right); break;
		case ObjectDirection.Front_Right:	SetDirection(ObjectDirection.Rear_Right); break;
		case ObjectDirection.Rear_Right:	SetDirection(ObjectDirection.Rear_Left); break;
		default:							SetDirection(ObjectDirection.Front_Left); break;
		}
	}
	#endregion

	#region 영역
	public Rect GetBounds()
	{
		Rect rect = new Rect();
		if (m_skeletonAnimation.Skeleton != null)
		{
			SkeletonBounds sb = new SkeletonBounds();
			sb.Update(m_skeletonAnimation.Skeleton, true);

			rect.min = new Vector2(sb.MinX, sb.MinY);
			rect.max = new Vector2(sb.MaxX, sb.MaxY);
		}
		return rect;
	}

	//_touchPos : localPosition
	public override bool IsIntersect(Vector2 _touchPos)
	{
		if (m_skeletonAnimation.Skeleton == null)
		{
			return false;
		}

		SkeletonBounds sb = new SkeletonBounds();
		sb.Update(m_skeletonAnimation.Skeleton, true);
		return sb.AabbContainsPoint(_touchPos.x - m_transform.localPosition.x, _touchPos.y - m_transform.localPosition.y);
	}

	// 터치 판정용 콜라이더 (스켈레톤 영역 크기)
	public void SetCollider()
	{
		BoxCollider2D box = GetComponent<BoxCollider2D>();
		if (box == null)
		{
			box = gameObject.AddComponent<BoxCollider2D>();
		}

		Rect bounds = GetBounds();
		box.size = bounds.size;
		box.offset = bounds.center;
		box.enabled = true;
	}
	#endregion

	#region 투명
	public override void ChangeTransparent()
	{
		if (m_linkedObject != null && m_linkedObject != m_parentLinkedObject)
			m_linkedObject.ChangeTransparent();
	}

	public override void RestoreTransparent()
	{
		if (m_linkedObject != null && m_linkedObject != m_parentLinkedObject)
			m_linkedObject.RestoreTransparent();
	}
	#endregion

	#region 이동
	public void MovePosition(Vector3 _targetPos, Grid _targetGrid)
	{
		if (m_isMoving)
		{
			return;
		}

		m_isMoving = true;
		m_moveStartPos = GetLocalPos();
		m_moveEndPos = _targetPos;
		m_moveTargetGrid = _targetGrid;

		float distance = Vector2.Distance(new Vector2(m_moveStartPos.x, m_moveStartPos.y), new Vector2(_targetPos.x, _targetPos.y));
		float moveTime = MOVE_TIME_PER_GRID * (distance / MOVE_DISTANCE_PER_GRID);
		LeanTween.value(gameObject, 0f, 1f, moveTime).setEase(LeanTweenType.linear).setOnUpdate(onUpdateMoveTween).setOnComplete(onCompleteMoveTween);
	}

	void onUpdateMoveTween(float _value)
	{
		SetLocalPos(Vector3.Lerp(m_moveStartPos, m_moveEndPos, _value));
	}

	void onCompleteMoveTween()
	{
		SetLocalPos(m_moveEndPos);
		SetCurrentGrid(m_moveTargetGrid);
		m_isMoving = false;
		DispatchEvent(new CharacterEvent(CharacterEvent.OBJECT_MOVE_GRID_COMPLETE, m_index, 0, gameObject, null));
	}
	#endregion
}
