#define SERVER
#define SINGAPORE
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;
using Cook2;

/// <summary>
/// m_objectPool, m_usedObjectList, m_disposedGridList and m_gridSize are used here without being
/// declared in this class, so they come from ObjectLayer. The disposed grid list maps an anchor
/// grid cell to the object placed there.
/// </summary>
public class InteriorLayer : ObjectLayer
{
	/// <summary>
	/// GetIntersectObject only hit-tests objects whose current grid lies between touchGrid - 2 and
	/// touchGrid + 2, as Grid's own comparison operators define that range. This keeps the
	/// per-touch work to objects near the touched cell.
	/// </summary>
	private const int INTERSECT_VALID_GRID_FACTOR = 2;

	/// <summary>
	/// Serves as both the vertical offset and the uniform scale of a quest icon. A dish at local
	/// (40, 60, 0) gets its icon at (40, 160, 0) with scale (100, 100).
	/// </summary>
	private const float Y_POS_ADD_QUEST_ICON = 100.0f;
	/// <summary>
	/// The chef effect for the normal, non-fever case. SetChefEffectHere takes it from the spine
	/// pool and EraseChefEffectHere returns it. SetChefEffectNull and ChefEffectShow(_, true) only
	/// drop the reference, and the object stays in m_usedObjectList.
	/// </summary>
	private SpineObject m_chefEffectobj; 
	/// <summary>
	/// The fever-mode chef effect is held separately, so both effects can exist at once and be
	/// toggled together by ChefEffectShow and SetChefEffect.
	/// </summary>
	private SpineObject m_ChefEffectFever;

	/// <summary>
	/// Each pool has a used list. Taking an object removes index 0 from the pool and appends it to
	/// the used list, and releasing it does the reverse, so the end of a pool fills with recently
	/// released objects.
	/// </summary>
	private List<CharacterObject> m_charObjectPool = new List<CharacterObject>();
	private List<CharacterObject> m_usedCharObjectList = new List<CharacterObject>();
	private List<ImageObject> m_imageObjectPool = new List<ImageObject>();
	private List<ImageObject> m_usedImageObjectList = new List<ImageObject>();
	/// <summary>
	/// Reusable floating-number items. An item is free only when its goldObj is inactive and
	/// upmoveEnd is true. The EffectUpMove variants look for a free item before instantiating a new
	/// one.
	/// </summary>
	private List<CEffectUpMoveItem> m_UpMoveList = new List<CEffectUpMoveItem>();

	private float EFFECT_SIZE = 50;
	/// <summary>
	/// The effect starts EFFECT_UP_Y above the zoom-corrected object position and rises
	/// EFFECT_UP_MOVE_Y more over EFFECT_UP_TIME seconds. A position at y = 120 starts at 170 and
	/// ends at 220 after 0.8 s.
	/// </summary>
	private float EFFECT_UP_Y = 50;
	private float EFFECT_UP_MOVE_Y = 50;
	private float EFFECT_UP_TIME = 0.8f;

	/// <summary>
	/// Sprites are picked by index: index 9 (QuestIconIndex) is the quest icon, and the strings
	/// parsed in the EffectUpMove variants ("0" to "8") select the floating effect's image. The
	/// inspector array must be long enough for every index used.
	/// </summary>
	public Sprite[] SpriteList;

	/// <summary>
	/// Template cloned once by InitQuestIcon. Later icons are cloned from the first tracked icon
	/// rather than from this template.
	/// </summary>
	public SpriteRenderer SpriteRenderer_QuestIcon;
	
	private List<SpriteRenderer> m_QuestIconList = new List<SpriteRenderer>();

	private int QuestIconIndex = 9;
	private int QuestIconIndexSelected = 10;

	/// <summary>
	/// Walkability map for path finding, keyed by grid cell. true means free and false means
	/// covered by a static object. It is built lazily by GetObjectDisposedInfoListForPathFind.
	/// </summary>
	private Dictionary<Grid, bool> m_GridPath = new Dictionary<Grid,bool>();

	public void SetChefEffectNull()
	{
		// Drops the reference without pooling or hiding the object. The next SetChefEffectHere
		// call without fever then takes a fresh object from the pool.
		m_chefEffectobj = null;
	}

	public override void Awake()
	{
		// Runs the base setup first, then empties every list so a re-awakened layer starts with no
		// stale pooled objects. Finally it makes the quest icon template, which needs SpriteList
		// and SpriteRenderer_QuestIcon set before Awake.
		base.Awake();

		m_charObjectPool.Clear();
		m_usedCharObjectList.Clear();
		m_imageObjectPool.Clear();
		m_usedImageObjectList.Clear();
		m_UpMoveList.Clear();

		m_layerType = LayerType.Grid;

		m_chefEffectobj = null;
		m_ChefEffectFever = null;

		InitQuestIcon();
	}

	public void InitQuestIcon()
	{
		// The first call clones the template and tracks it only if SpriteList has index
		// QuestIconIndex. Otherwise the clone stays a child but the list stays empty, and the next
		// call clones again. Later calls just hide every active icon.
		if(m_QuestIconList.Count == 0)
		{
			// Create
			GameObject temp = Single.Resource.Instantiate(SpriteRenderer_QuestIcon.gameObject);
			temp.name = "QuestIcon";
			temp.transform.parent = gameObject.transform;
			// Position is cleared before localPosition so the clone sits exactly at the layer's
			// origin after being reparented.
			temp.transform.position = Vector3.zero;
			temp.transform.localPosition = Vector3.zero;

			SpriteRenderer renderer = temp.GetComponent<SpriteRenderer>();
			if (SpriteList != null && QuestIconIndex < SpriteList.Length)
			{
				renderer.sprite = SpriteList [QuestIconIndex];
				m_QuestIconList.Add(renderer);
			}
				
		}
		else if( m_QuestIconList != null && m_QuestIconList.Count>0)
		{
			// remove 
			for(int i=0;i< m_QuestIconList.Count;i++)
			{
				if ( m_QuestIconList[i] != null && m_QuestIconList[i].gameObject.activeSelf)
					m_QuestIconList[i].gameObject.SetActive(false);
			}
		}
	}

	public void QuestIconListHide()
	{
		// Walks the list backwards. Entries whose renderer or GameObject was destroyed compare
		// equal to null under Unity's overloaded ==, so they are collected. Live, active icons are
		// hidden.
		if(m_QuestIconList != null)
		{
			List<SpriteRenderer> temp = new List<SpriteRenderer>();
			for(int i=m_QuestIconList.Count-1;i >=0 ;i--)
			{
				if(m_QuestIconList[i] == null)
				{
					temp.Add(m_QuestIconList[i]);
				}
				else if(m_QuestIconList[i] != null && m_QuestIconList[i].gameObject == null)
				{
					temp.Add(m_QuestIconList[i]);
				}
				else if(m_QuestIconList[i] != null && m_QuestIconList[i].gameObject != null && m_QuestIconList[i].gameObject.activeSelf)
				{
					m_QuestIconList[i].gameObject.SetActive(false);
				}
			}

			// Dead entries are removed in a second pass so the list is not changed while the first
			// loop indexes it.
			for( int i=0;i<temp.Count;++i)
			{
				m_QuestIconList.Remove(temp[i]);
			}
		}

		// The shared position-to-recipe map is cleared even when the list is null, so no stale
		// icon position keeps pointing at an old recipe or object.
		Single.User.m_DicQuestIconPos.Clear();
	}

	public void SetPosFriendQuestIcon(uint _recipeId, Vector3 _pos, BaseObject baseObject = null)
	{
		// 친구집에 있지 않으면 무시
		if (Single.User.IsVisitFriend() == false)
			return;

		// 일치하는 레시피번호가 있는지
		bool hasRecipeCategory = false;
		List<uint> QuestRecipeIdCtr;
		// A recipe qualifies if its id, main category, food category or theme id appears in the
		// matching friend quest list, or if the all-category flag is set. Any one match is enough,
		// and the later lists are still scanned after a match. Each block looks up the recipe data
		// again and reads it without a null check.
		if (Single.User.GetFriendQuestRecipeIdList().Count > 0)
		{
			QuestRecipeIdCtr = Single.User.GetFriendQuestRecipeIdList();
			if (null != QuestRecipeIdCtr)
			{
				RecipeData recipeData = Single.Table.GetRecipeData((int)_recipeId);

				for (int i = 0; i < QuestRecipeIdCtr.Count; ++i)
				{
					if (recipeData.id == QuestRecipeIdCtr[i])
					{
						hasRecipeCategory = true;
						break;
					}
				}
			}

		}

		// 일치하는 메인카테고리가 있는지
		if (Single.User.GetFriendQuestMainCategoryIdList().Count > 0)
		{
			QuestRecipeIdCtr = Single.User.GetFriendQuestMainCategoryIdList();
			if (null != QuestRecipeIdCtr)
			{
				RecipeData recipeData = Single.Table.GetRecipeData((int)_recipeId);

				for (int i = 0; i < QuestRecipeIdCtr.Count; ++i)
				{
					if ((uint)recipeData.mainCategory == QuestRecipeIdCtr[i])
					{
						hasRecipeCategory = true;
						break;
					}
				}
			}
		}

		// 일치하는 푸드카테고리가 있는지
		if (Single.User.GetFriendQuestFoodCategoryIdList().Count > 0)
		{
			QuestRecipeIdCtr = Single.User.GetFriendQuestFoodCategoryIdList();
			if (null != QuestRecipeIdCtr)
			{
				RecipeData recipeData = Single.Table.GetRecipeData((int)_recipeId);

				for (int i = 0; i < QuestRecipeIdCtr.Count; ++i)
				{
					if ((uint)recipeData.foodCategory == QuestRecipeIdCtr[i])
					{
						hasRecipeCategory = true;
						break;
					}
				}
			}
		}

		// 테마카테고리가 있는지
		if (Single.User.GetFriendQuestThemeCategoryIdList().Count > 0)
		{
			QuestRecipeIdCtr = Single.User.GetFriendQuestThemeCategoryIdList();
			if (null != QuestRecipeIdCtr)
			{
				RecipeData recipeData = Single.Table.GetRecipeData((int)_recipeId);

				for (int i = 0; i < QuestRecipeIdCtr.Count; ++i)
				{
					// themeID is cast to long and the uint list element is widened to long too, so
					// the comparison is numeric across both types.
					if ((long)recipeData.themeID == QuestRecipeIdCtr[i])
					{
						hasRecipeCategory = true;
						break;
					}
				}
			}
		}

		// 전체 카테고리 체크
		if (Single.User.GetFriendQuestAllCategory ())
			hasRecipeCategory = true;

		if (hasRecipeCategory == false)
			return;

		// 완성된 요리의 테이블 포지션의 +100 위치에 Quest 아이콘을 띄운다
		bool actived = false;
		// Reuse pass: each icon that is currently inactive is switched on, scaled and placed 100
		// units above _pos. Its position is then recorded for the recipe and object.
		if (m_QuestIconList != null)
		{
			// set
			for (int i = 0; i < m_QuestIconList.Count; i++)
			{
				if (m_QuestIconList [i] != null && m_QuestIconList [i].gameObject.activeSelf == false)
				{
					actived = true;
					m_QuestIconList [i].gameObject.SetActive (true);
					m_QuestIconList [i].transform.localScale = Vector2.one * Y_POS_ADD_QUEST_ICON;
					m_QuestIconList [i].gameObject.transform.localPosition = _pos + new Vector3(0, Y_POS_ADD_QUEST_ICON, 0);
					AddQuestIconDic(m_QuestIconList[i].gameObject.transform.localPosition, _recipeId, baseObject);
				}
			}
		}

		// create new one;
		if (actived == false
			&& m_QuestIconList != null
			&& m_QuestIconList.Count > 0
			&& m_QuestIconList [0] != null)
		{
			// Create
			GameObject temp = Single.Resource.Instantiate(m_QuestIconList [0].gameObject);
			if (temp != null)
			{
				temp.name = "QuestIcon";
				temp.transform.parent = gameObject.transform;
				temp.transform.localScale = Vector2.one * Y_POS_ADD_QUEST_ICON;
				temp.SetActive (true);
				// World position is zeroed before localPosition so the clone's final placement
				// depends only on _pos relative to this layer.
				temp.transform.position = Vector3.zero;
				temp.transform.localPosition = _pos + new Vector3(0, Y_POS_ADD_QUEST_ICON, 0);

				SpriteRenderer renderer = temp.GetComponent<SpriteRenderer>();
				if(renderer != null)
				{
					m_QuestIconList.Add(renderer);
					AddQuestIconDic(temp.transform.localPosition, _recipeId, baseObject);
				}
			}
		}
	}
	
	public void AddQuestIconDic(Vector3 vec3Pos, uint recipeID, BaseObject baseObject)
	{
		// Keys are exact Vector3 positions. Dictionary lookups use Vector3.Equals, which compares
		// components exactly. An icon placed at an existing key overwrites its recipe and object
		// instead of adding a second entry.
		if(Single.User.m_DicQuestIconPos.ContainsKey(vec3Pos) == false)
		{
			QuestIconInfo questIconInfo = new QuestIconInfo();
			questIconInfo.m_RecipeID = recipeID;
			questIconInfo.m_Object = baseObject;
			Single.User.m_DicQuestIconPos.Add(vec3Pos, questIconInfo);
		}
		else
		{
			Single.User.m_DicQuestIconPos[vec3Pos].m_RecipeID = recipeID;
			Single.User.m_DicQuestIconPos[vec3Pos].m_Object = baseObject;
		}
	}

	public List<SpriteRenderer> GetQuestIconList()
	{
		// Returns the live list, not a copy, so callers that change it change the layer's own icon
		// tracking.
		return m_QuestIconList;
	}

	public void ChefEffectShow(bool _enable, bool _bBackFromLayout = false)
	{
		if( m_chefEffectobj != null )
		{
			// When coming back from the layout screen, only the reference to the normal effect is
			// dropped and its active state is left as is. The fever effect is toggled in every
			// case.
			if( _bBackFromLayout == true )
			{
				m_chefEffectobj = null;
			}
			else
			{
				m_chefEffectobj.gameObject.SetActive(_enable);
			}
		}

		if( m_ChefEffectFever != null )
		{
			m_ChefEffectFever.gameObject.SetActive(_enable);
		}
	}

	public void SetChefEffect(bool _enable)
	{
		// Same toggle as ChefEffectShow, without the option to drop the normal effect reference.
		if (m_chefEffectobj != null)
		{
			m_chefEffectobj.gameObject.SetActive(_enable);
		}

		if (m_ChefEffectFever != null)
		{
			m_ChefEffectFever.gameObject.SetActive(_enable);
		}
	}

	public override void Initialize()
	{
		// Sorts the prefab children placed under the layer into pools by type. ImageObject is
		// tested before CharacterObject, and anything else goes to the spine pool. Every child is
		// deactivated so it waits unused. The "initialize" event is sent after the pools are
		// filled.
		BaseObject[] objs = gameObject.GetComponentsInChildren<BaseObject>();
		if (objs != null && 0 < objs.Length)
		{
			for (int i = 0; i < objs.Length; i++)
			{
				if (objs[i] is ImageObject)
				{
					m_imageObjectPool.Add(objs[i] as ImageObject);
				}
				else if (objs[i] is CharacterObject)
				{
					m_charObjectPool.Add(objs[i] as CharacterObject);
				}
				else
				{
					m_objectPool.Add(objs[i]);
				}

				objs[i].gameObject.SetActive(false);
			}
		}

		DispatchEvent(new BaseEvent("initialize", this.gameObject));
	}

	public override void Clear()
	{
		// Returns everything in use to its pool. Images go first, then spine objects, then
		// characters via ClearCharacterAll. Each object's scale, id, link, parent and disposed
		// flag are reset before it is appended.
		SetGridSize(Grid.Zero());

		// clear character image object
		if (0 < m_usedImageObjectList.Count)
		{
			for (int i = 0; i < m_usedImageObjectList.Count; i++)
			{
				ImageObject imageObject = m_usedImageObjectList[i];
				imageObject.transform.localScale = Vector3.one;
				imageObject.SetID(0);
				if (imageObject.GetLinkedObject() != null)
				{
					imageObject.SetLinkedObject(null);
				}
				if (imageObject.transform.parent != this.gameObject.transform)
				{
					imageObject.transform.parent = this.gameObject.transform;
				}
				imageObject.SetDisposed(false);
				// Skeleton data is cleared only on images still active in the hierarchy. An
				// inactive one keeps its data until it is reused.
				if (imageObject.gameObject.activeInHierarchy)
				{
					imageObject.ClearSkeletonData();
					imageObject.gameObject.SetActive(false);
				}
				m_imageObjectPool.Add(imageObject);
			}
			m_usedImageObjectList.Clear();
		}

		// clear object
		if (0 < m_usedObjectList.Count)
		{
			for (int i = 0; i < m_usedObjectList.Count; i++)
			{
				BaseObject obj = m_usedObjectList[i];
				obj.transform.localScale = Vector3.one;
				if (obj is SpineObject)
				{
					SpineObject spineObj = obj as SpineObject;
					BaseObject objLinked = spineObj.GetParentLinkedObject();
					// Skill effects are parented under a character by ShowSkillEffect. They must
					// be moved back under the layer before pooling, or they would keep following
					// that character's transform.
					if (objLinked != null && objLinked is CharacterObject)
					{
						if (obj.gameObject.transform.parent != this.gameObject.transform)
						{
							obj.gameObject.transform.parent = this.gameObject.transform;
						}
						spineObj.SetParentLinkedObject (null);
					}

					if(spineObj.GetLinkedObject() != null)
					{
						spineObj.SetLinkedObject(null);
					}
					if( spineObj.GetExtensionType().Equals(ObjectExtensionType.None) == false )
					{
						spineObj.SetExtensionType(ObjectExtensionType.None);
					}
					// The rotation is reset because ShowSkillEffect can turn an effect 180 degrees
					// around Y.
					obj.transform.rotation = Quaternion.Euler(0, 0, 0);
				}

				if (obj is SpineObject)
				{
					(obj as SpineObject).SetLinkedObject(null);
					(obj as SpineObject).SetExtensionType(ObjectExtensionType.None);
				}
				obj.SetID(0);
				obj.SetDisposed(false);
				if (obj.transform.parent != this.gameObject.transform)
				{
					obj.transform.parent = this.gameObject.transform;
				}
				if (obj.gameObject.activeInHierarchy)
				{
					obj.gameObject.SetActive(false);
				}

				m_objectPool.Add(obj);
			}
			m_usedObjectList.Clear();
		}

		ClearCharacterAll();
	}

	public void ClearCharacterAll()
	{
		// character object
		if (0 < m_usedCharObjectList.Count)
		{
			for (int i = 0; i < m_usedCharObjectList.Count; i++)
			{
				CharacterObject charObject = m_usedCharObjectList[i];
				charObject.gameObject.transform.parent = this.gameObject.transform;
				if (charObject.GetLinkedObject() != null)
				{
					charObject.SetLinkedObject(null);
				}
				charObject.transform.localScale = Vector3.one;
				charObject.transform.rotation = Quaternion.Euler(0, 0, 0);
				charObject.ClearAnimationTracks();
				charObject.SetID(0);
				charObject.SetDisposed(false);
				if (charObject.gameObject.activeInHierarchy)
				{
					charObject.gameObject.SetActive(false);
				}
				m_charObjectPool.Add(charObject);
			}
			
			m_usedCharObjectList.Clear();
		}
	}
	
	public void CheckSpineObjectPool()
	{
		// Grows the spine pool by one instance loaded from Resources when it is empty. Callers
		// still check Count afterwards in case loading failed. Because only one object is added
		// per call, code that takes a second object in a row, such as the chair extension, calls
		// this again first.
		if (m_objectPool.Count == 0)
		{
			UnityEngine.Object obj = Resources.Load("Prefabs/Restaurant/SpineObject");
			if (obj != null)
			{
				GameObject go = (GameObject)Instantiate(obj as GameObject);
				if (go != null)
				{
					go.transform.SetParent(this.gameObject.transform);
					SpineObject spineObj = go.GetComponent<SpineObject>();
					if (go != null)
					{
						m_objectPool.Add(spineObj as BaseObject);
					}
					else
					{
						Destroy(go);
					}
				}
				else
				{
					Resources.UnloadAsset(obj);
				}
			}
		}
	}

	public void CheckCharacterObjectPool()
	{
		// Same grow-by-one rule for characters. An instance without a CharacterObject component is
		// destroyed instead of pooled.
		if (m_charObjectPool.Count == 0)
		{
			UnityEngine.Object obj = Resources.Load("Prefabs/Restaurant/SpineCharacterObject");
			if (obj != null)
			{
				GameObject go = (GameObject)Instantiate(obj as GameObject);
				if (go != null)
				{
					go.transform.SetParent(this.gameObject.transform);
					CharacterObject charObj = go.GetComponent<CharacterObject>();
					if (charObj != null)
					{
						m_charObjectPool.Add(charObj);
					}
					else
					{
						Destroy(go);
					}
				}
				else
				{
					Resources.UnloadAsset(obj);
				}
			}
		}
	}

	public void CheckImageObjectPool()
	{
		// Same grow-by-one rule for image objects, used before food is shown on furniture or
		// carried by a character.
		if (m_imageObjectPool.Count == 0)
		{
			UnityEngine.Object obj = Resources.Load("Prefabs/Restaurant/ImageObject");
			if (obj != null)
			{
				GameObject go = (GameObject)Instantiate(obj as GameObject);
				if (go != null)
				{
					go.transform.SetParent(this.gameObject.transform);
					ImageObject imgObj = go.GetComponent<ImageObject>();
					if (go != null)
					{
						m_imageObjectPool.Add(imgObj);
					}
					else
					{
						Destroy(go);
					}
				}
				else
				{
					Resources.UnloadAsset(obj);
				}
			}
		}
	}
	
	public int GetSpineObjectPoolCount()
	{
		// -1 is returned only when the list itself is null. An empty pool returns 0.
		if (m_objectPool == null)
		{
			return -1;
		}
		
		return m_objectPool.Count;
	}
	
	public SpineObject GetSpineObjectFromPool()
	{
		CheckSpineObjectPool();
		// If the first pooled object is not a SpineObject, null is returned and the pool is left
		// as it was.
		SpineObject spineObject = m_objectPool[0] as SpineObject;
		if (spineObject == null)
		{
			return null;
		}
		m_objectPool.Remove(spineObject);
		m_usedObjectList.Add(spineObject);

		return spineObject;
	}


	public override BaseObject DisposeObject(uint _id)
	{
		BaseObject newObject = null;

		CheckSpineObjectPool();
		
		// An object is taken only when the base layer has a disposition for _id and the pool is
		// not empty. Otherwise null is returned and nothing moves.
		if (hasDispostionGridByID(_id) && 0 < m_objectPool.Count)
		{
			newObject = m_objectPool[0];
			m_objectPool.Remove(newObject);
			if (newObject.gameObject.activeInHierarchy == false)
			{
				newObject.gameObject.SetActive(true);
			}
			newObject.SetID(_id);

			// SetID may leave a different id in place, so the result is checked. On mismatch the
			// object is rolled back and null is returned.
			if (newObject.GetID().Equals(_id))
			{
				m_usedObjectList.Add(newObject);

				ObjectInfo objectInfo = Single.Table.GetObjectInfo(_id);
				// A chair, found by category or by a "/Chair" resource path, can have a second
				// part. The name is the resource file name without extension plus "_b", so
				// "Objects/Chair01.prefab" becomes "Chair01_b". A second spine object is linked
				// only if a bundle with that name exists.
				if (objectInfo.Category.Equals(ObjectCategory.Chair) || objectInfo.ResourcePathByObject.Contains("/Chair"))
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.Append(System.IO.Path.GetFileNameWithoutExtension(objectInfo.ResourcePathByObject));
					sb.Append("_b");
					
					CheckSpineObjectPool();
					if (m_objectPool.Count > 0)
					{
						AssetBundleInfo bundleInfo = Single.Table.GetBundleInfoToResourceName(sb.ToString());
						if (bundleInfo != null)
						{
							SpineObject newExtensionObject = m_objectPool[0] as SpineObject;
							if (newExtensionObject != null)
							{
								m_objectPool.Remove(newExtensionObject);
								m_usedObjectList.Add(newExtensionObject);
								if (newExtensionObject.gameObject.activeInHierarchy == false)
								{
									newExtensionObject.gameObject.SetActive(true);
								}
								newExtensionObject.SetExtensionType(ObjectExtensionType.Chair);
								// The extension gets the chair's own id and the Chair extension
								// type. Its non-None type keeps resetObjectList from sweeping it
								// back to the pool.
								newExtensionObject.SetID(_id);
								(newObject as SpineObject).SetLinkedObject(newExtensionObject);
							}
						}
					}
				}
			}
			else
			{
				RollbackDisposeObject(newObject);
				newObject = null;
			}
		}
		
		return newObject;
	}

	public void ForceRollbackDisposeObject(BaseObject _object)
	{
		// Unlike RollbackDisposeObject, this returns the object even if it is not in the used
		// list. It does not release linked objects or re-sort depth.
		if (_object == null)
		{
			return;
		}

		if (_object is SpineObject)
		{
			(_object as SpineObject).SetExtensionType(ObjectExtensionType.None);			
		}
		_object.SetID(0);

		if (_object.gameObject.activeInHierarchy)
		{
			_object.gameObject.SetActive(false);
		}
		
		m_usedObjectList.Remove(_object);
		_object.SetParent(this.gameObject.transform, false);
		m_objectPool.Add(_object);
	}

	public override void RollbackDisposeObject(BaseObject _object)
	{
		if (_object == null)
		{
			return;
		}

		// Only objects in the used list are rolled back. Linked objects are released first: a
		// linked spine object goes straight back to the pool, and a linked food image goes to the
		// image pool with its own effect returned to the spine pool.
		if (m_usedObjectList.Contains(_object))
		{
			if (_object is SpineObject)
			{
				(_object as SpineObject).SetExtensionType(ObjectExtensionType.None);			
			}
			_object.SetID(0);

			if (_object is SpineObject)
			{
				(_object as SpineObject).DetachAllEffect( );		
				if ((_object as SpineObject).GetLinkedObject () != null)
				{
					BaseObject linked = (_object as SpineObject).GetLinkedObject ();
					(_object as SpineObject).SetLinkedObject( null );
					
					if( linked.gameObject.activeInHierarchy )
					{
						linked.gameObject.SetActive( false );
					}
					
					if( linked is SpineObject )
					{
						m_usedObjectList.Remove( linked );
						(linked as SpineObject).SetExtensionType( ObjectExtensionType.None );
						(linked as SpineObject).SetID( 0 );
						m_objectPool.Add( linked );
					}
					else if( linked is ImageObject )
					{
						m_usedImageObjectList.Remove( linked as ImageObject );

						if( (linked as ImageObject).GetLinkedObject () != null )
						{
							BaseObject ilinked = (linked as ImageObject).GetLinkedObject ();
							
							(linked as ImageObject).SetLinkedObject( null );
							
							if( ilinked is SpineObject )
							{
								m_usedObjectList.Remove( ilinked );
								(ilinked as SpineObject).SetExtensionType( ObjectExtensionType.None );
								(ilinked as SpineObject).SetID( 0 );
								m_objectPool.Add( ilinked );
								
								if( ilinked.gameObject.activeInHierarchy )
								{
									ilinked.gameObject.SetActive( false );
								}
							}
						}
						
						(linked as ImageObject).ClearSkeletonData( );
						m_imageObjectPool.Add( linked as ImageObject );
					}
				}
			}

			// _object itself is not pooled directly. Its id is now 0 and its extension type None,
			// so this sweep moves it, and any other such object, back to the pool. Depth is then
			// re-sorted.
			resetObjectList();
			SortingObjectsDepth();
		}
	}
	
	public override void SetObjectIDByGrid(uint _id, Grid _grid, ObjectDirection _direction, ulong _uniqueID = 0)
	{
		// Places an object at a known grid without the disposition check used by DisposeObject.
		// The index computed here is replaced after the object is added.
		CheckSpineObjectPool();
		int index = getObjectIndexByGrid(_grid);
		if (0 < m_objectPool.Count)
		{
			BaseObject newObject = m_objectPool[0];
			m_objectPool.Remove(newObject);
			newObject.gameObject.transform.localScale = Vector3.one;
			if (newObject.gameObject.activeInHierarchy == false)
			{
				newObject.gameObject.SetActive(true);
			}
			newObject.SetID(_id);
			newObject.SetUniqueID(_uniqueID);
			// A non-zero unique ID marks the object as disposed. A plain preview placement with
			// unique ID 0 leaves the flag as the pool set it.
			if (_uniqueID != 0)
			{
				newObject.SetDisposed(true);
			}

			if (newObject.GetID().Equals(_id))
			{
				m_usedObjectList.Add(newObject);
				
				ObjectInfo objectInfo = Single.Table.GetObjectInfo(_id);
				if (objectInfo.Category.Equals(ObjectCategory.Chair) || objectInfo.ResourcePathByObject.Contains("/Chair"))
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.Append(System.IO.Path.GetFileNameWithoutExtension(objectInfo.ResourcePathByObject));
					sb.Append("_b");

					CheckSpineObjectPool();
					if (m_objectPool.Count > 0)
					{
						AssetBundleInfo bundleInfo = Single.Table.GetBundleInfoToResourceName(sb.ToString());
						if (bundleInfo != null)
						{
							SpineObject newExtensionObject = m_objectPool[0] as SpineObject;
							if (newExtensionObject != null)
							{
								m_objectPool.Remove(newExtensionObject);
								m_usedObjectList.Add(newExtensionObject);
								if (newExtensionObject.gameObject.activeInHierarchy == false)
								{
									newExtensionObject.gameObject.SetActive(true);
								}
								newExtensionObject.SetExtensionType(ObjectExtensionType.Chair);
								newExtensionObject.SetID(_id);

								(newObject as SpineObject).SetLinkedObject(newExtensionObject);
							}
						}
					}
				}
				// The used-list position is looked up again because the chair extension may have
				// been appended after newObject. Grid, direction and local position are then set
				// from convertGridPosToLocalPos.
				index = m_usedObjectList.IndexOf(newObject);
				m_usedObjectList[index].SetCurrentGrid(_grid);
				m_usedObjectList[index].SetDirection(_direction);
				m_usedObjectList[index].SetLocalPos(convertGridPosToLocalPos(_grid));
			}
			else
			{
				RollbackDisposeObject(newObject);
			}
		}
	}
	
	public CharacterObject GetInterSectCharacter(Vector2 _touchPos, bool _bchefmode = false)
	{
		// Returns the first hit in used-list order. In chef mode IsIntersectChefMode is used as
		// the hit test instead of IsIntersect.
		CharacterObject character  = null;
		for (int i = 0; i < m_usedCharObjectList.Count; i++)
		{
			if(_bchefmode == true)
			{
				if(m_usedCharObjectList[i].IsIntersectChefMode(_touchPos) == true)
				{
					character = m_usedCharObjectList[i];
					break;
				}
			}
			else if(m_usedCharObjectList[i].IsIntersect(_touchPos) == true)
			{
				character = m_usedCharObjectList[i];
				break;
			}
		}
		return character;
	}
	
	public override BaseObject GetIntersectObject(Vector2 _touchPos)
	{
		BaseObject intersectObject = null;
		
		// Works in three stages. First it keeps objects within the grid window of the touch. Then
		// it hit-tests each one, or its linked object such as a chair's back part or a dish.
		// Finally it picks one of the hits.
		Grid touchGrid = LayerManager.Instance.ConvertTouchPosToGrid(_touchPos);
		List<BaseObject> list = new List<BaseObject>();
		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			Grid intersectGrid = m_usedObjectList[i].GetCurrentGrid();

			if (touchGrid - INTERSECT_VALID_GRID_FACTOR <= intersectGrid && intersectGrid <= touchGrid + INTERSECT_VALID_GRID_FACTOR)
			{
                bool istouch = m_usedObjectList[i].IsIntersect(_touchPos);
                // The linked object is tested only when the object itself missed, so a touch on
                // food standing on a table still selects the table.
                if (istouch.Equals(false) && (m_usedObjectList[i] is SpineObject))
                {
                    BaseObject linkedObject = (m_usedObjectList[i] as SpineObject).GetLinkedObject();
                    if (linkedObject != null)
                    {
                        istouch = linkedObject.IsIntersect(_touchPos);
                    }
                }

                if (istouch == true)
                {
                    list.Add(m_usedObjectList[i]);
                }
			}
		}
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; i < list.Count; i++)
		{
			sb.Append(list[i].GetCurrentGrid());
			if (i < list.Count - 1)
			{
				sb.Append(", ");
			}
		}

		if (0 < list.Count)
		{
			// A hit on the currently selected object always wins, so repeated touches keep the
			// same selection.
			if (LayerManager.Instance.GetSelectedObject() != null && list.Contains(LayerManager.Instance.GetSelectedObject()))
			{
				int index = list.IndexOf(LayerManager.Instance.GetSelectedObject());
				intersectObject = list[index];
			}
			else
			{
				int intersectIndex = -1;
				bool isChair = false;
				float firstLocalZ = 0.0f;
				float firstDistance = 0.0f;

				Grid firstGrid = Grid.Zero();
				Vector3 touchPos = new Vector3(_touchPos.x, _touchPos.y);
				for (int i = 0; i < list.Count; i++)
				{
					bool isValidIndex = false;
					bool isChairValid = false;

					float localZ = list[i].GetLocalPos().z;
					float distance = MathUtility.Distance(touchPos, list[i].GetLocalPos());
					Grid currentGrid = list[i].GetCurrentGrid();

					// A candidate becomes the best when its grid compares greater than the best
					// grid or its local z is lower than the best z. The best starts at Grid.Zero
					// and z 0, so if no candidate passes either test, null is returned even though
					// there were hits.
					if (firstGrid < currentGrid || localZ < firstLocalZ)
					{
						isValidIndex = true;
					}
					if (isValidIndex)
					{
						intersectIndex = i;
						isChair = isChairValid;
						firstLocalZ = localZ;
						firstDistance = distance;
						firstGrid = currentGrid;
					}
				}

				if (0 <= intersectIndex)
				{
					intersectObject = list[intersectIndex];
				}
			}
		}
		
		return intersectObject;
	}
	
	public void SetUtensilByObjecyUniqueID(ulong _uid, int _type, int _recipeid = 0)
	{
		// Needs a non-zero unique ID and a non-zero utensil type. The target is the object at the
		// disposition's anchor grid.
		if (0 < _uid && 0 != _type)
		{
			UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_uid);
			SpineObject spineObject = GetDisposeObjectByGrid(dispose.DispositionGrid) as SpineObject;
			if (spineObject != null)
			{
				// With a recipe id, a "-vitalCost" body-point number floats above the object
				// first. A cost of 3 shows "-3".
				if( _recipeid != 0 )
				{
					RecipeData recipe = Single.Table.GetRecipeData( _recipeid );
					EffectUpMoveBodyPoint(spineObject, "-" + recipe.vitalCost.ToString() );
				}

				// Whatever was linked before is released. A spine link goes back to the spine
				// pool. A food image goes back to the image pool after its own effect is pooled
				// and hidden.
				if (spineObject.GetLinkedObject() != null)
				{
					BaseObject _object = spineObject.GetLinkedObject();
					spineObject.SetLinkedObject(null);
					if (_object.gameObject.activeInHierarchy)
					{
						_object.gameObject.SetActive(false);
					}
					if (_object is SpineObject)
					{
						m_usedObjectList.Remove(_object);
						(_object as SpineObject).SetExtensionType(ObjectExtensionType.None);
						(_object as SpineObject).SetID(0);
						m_objectPool.Add(_object);
					}
					else if (_object is ImageObject)
					{
						m_usedImageObjectList.Remove(_object as ImageObject);
						
						if ((_object as ImageObject).GetLinkedObject() != null)
						{
							BaseObject linked = (_object as ImageObject).GetLinkedObject();
							
							(_object as ImageObject).SetLinkedObject(null);
							
							if (linked is SpineObject)
							{
								m_usedObjectList.Remove(linked);
								(linked as SpineObject).SetExtensionType(ObjectExtensionType.None);
								(linked as SpineObject).SetID(0);
								m_objectPool.Add(linked);
								
								if (linked.gameObject.activeInHierarchy)
								{
									linked.gameObject.SetActive(false);
								}
							}
						}
						
						(_object as ImageObject).ClearSkeletonData();
						m_imageObjectPool.Add(_object as ImageObject);
					}
				}
				
				// A fresh utensil spine object with the given type is then linked. Its Utensil
				// extension type protects it from resetObjectList even though its id stays 0.
				CheckSpineObjectPool();
				if (m_objectPool.Count > 0)
				{
					SpineObject reservedObject = m_objectPool[0] as SpineObject;
					if (reservedObject != null)
					{
						m_objectPool.Remove(reservedObject);
						m_usedObjectList.Add(reservedObject);
						if (reservedObject.gameObject.activeInHierarchy == false)
						{
							reservedObject.gameObject.SetActive(true);
						}
						reservedObject.SetExtensionType(ObjectExtensionType.Utensil);
						reservedObject.SetUtensilType(_type);

						spineObject.SetLinkedObject(reservedObject);
					}
				}
			}
		}
	}
	
	public void SetFoodByObjectUniqueID(ulong _uid, uint _recipeID, bool _isDump, bool _isCompleteEffectOn = true, bool _bquick = false, bool _bwarm = false)
	{
		// Needs both a unique ID and a recipe ID. It first clears any old link on the furniture
		// the same way SetUtensilByObjecyUniqueID does, then links a new food image whose id is
		// the recipe ID.
		if (0 < _uid && 0 < _recipeID)
		{
			UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_uid);
			SpineObject spineObject = GetDisposeObjectByGrid(dispose.DispositionGrid) as SpineObject;
			if (spineObject != null)
			{
				if (spineObject.GetLinkedObject() != null)
				{
					BaseObject _object = spineObject.GetLinkedObject();
					spineObject.SetLinkedObject(null);
					if (_object.gameObject.activeInHierarchy)
					{
						_object.gameObject.SetActive(false);
					}
					if (_object is SpineObject)
					{
						m_usedObjectList.Remove(_object);
						(_object as SpineObject).SetExtensionType(ObjectExtensionType.None);
						(_object as SpineObject).SetID(0);
						m_objectPool.Add(_object);
					}
					else if (_object is ImageObject)
					{
						m_usedImageObjectList.Remove(_object as ImageObject);
						
						if ((_object as ImageObject).GetLinkedObject() != null)
						{
							BaseObject linked = (_object as ImageObject).GetLinkedObject();
							
							(_object as ImageObject).SetLinkedObject(null);
							
							if (linked is SpineObject)
							{
								m_usedObjectList.Remove(linked);
								(linked as SpineObject).SetExtensionType(ObjectExtensionType.None);
								(linked as SpineObject).SetID(0);
								m_objectPool.Add(linked);
								
								if (linked.gameObject.activeInHierarchy)
								{
									linked.gameObject.SetActive(false);
								}
							}
						}
						
						(_object as ImageObject).ClearSkeletonData();
						m_imageObjectPool.Add(_object as ImageObject);
					}
				}
				
				CheckImageObjectPool();
				
				// 이미지면 오브젝트의 스프라이트를 정보를 통해 변경
				if (m_imageObjectPool.Count > 0)
				{
					ImageObject newObject = m_imageObjectPool[0];
					if (newObject != null)
					{
						m_imageObjectPool.Remove(newObject);
						m_usedImageObjectList.Add(newObject);
						if (newObject.gameObject.activeInHierarchy == false)
						{
							newObject.gameObject.SetActive(true);
						}
						newObject.SetID(_recipeID);
						
						// A recipe scale set on LayerManager overrides the default 100 by 100
						// scale.
						if( LayerManager.Instance.m_RecipeInfoSetting.m_SetRecipeInfo )
						{
							newObject.transform.localScale = new Vector3(LayerManager.Instance.m_RecipeInfoSetting.m_RecipeScaleX, LayerManager.Instance.m_RecipeInfoSetting.m_RecipeScaleY, 1.0f);
						}
						else
						{
							RecipeData recipeData = Single.Table.GetRecipeData((int) _recipeID);
							if( recipeData != null && recipeData.rareStar == 5 )
								newObject.transform.localScale = new Vector3( 100, 100, 1.0f);
							else
								newObject.transform.localScale = new Vector3( 100, 100, 1.0f);
						}

						spineObject.SetLinkedObject(newObject);

						// Quest icons are placed only while visiting a friend on Floor1, and only
						// for food on a Distribution object. Any other case hides all quest icons.
						if( Single.User.IsVisitFriend() )
						{
							if(Single.User.m_eCurFriendFloor == Cook2Network.CobjectLocation.Floor1)
							{
								uint objId = spineObject.GetID();
								ObjectInfo objInfo = Single.Table.GetObjectInfo(objId);
								if(objInfo.Category == ObjectCategory.Distribution)
								{
									SetPosFriendQuestIcon(_recipeID, newObject.transform.localPosition, spineObject);
								}
							}
							else
							{
								QuestIconListHide();
							}
						}
						else
						{
							QuestIconListHide();
						}

			
						// 설거지라면 전펙트를 만들지 않기위해 isDump 인 경우에만
						if (_isDump.Equals(false))
						{
							// CompleteEffect
							CheckSpineObjectPool();
							// When the food is not a dump, a pooled spine effect is linked under
							// the food image, giving the chain furniture → image → effect.
							// _isCompleteEffectOn, _bquick and _bwarm are passed through to the
							// effect.
							if (m_objectPool.Count > 0)
							{
								SpineObject reservedObject = m_objectPool[0] as SpineObject;
								if (reservedObject != null)
								{
									RecipeData recipeData = Single.Table.GetRecipeData((int) _recipeID);
									m_objectPool.Remove(reservedObject);
									m_usedObjectList.Add(reservedObject);
									if (reservedObject.gameObject.activeInHierarchy == false)
									{
										reservedObject.gameObject.SetActive(true);
									}
									reservedObject.SetExtensionType(ObjectExtensionType.Effect);
									reservedObject.bInitOnce_recipeEffect = _isCompleteEffectOn;
									reservedObject.SetEffectType( recipeData.freshEffect, _bquick, _bwarm );
									
									newObject.SetLinkedObject(reservedObject);
								}
							}
						}
					}
				}
			}
		}
	}

	public ulong DistributeFoodBySelectedStoveObjectUniqueID(ulong _stoveObjectUniqueID, ulong _distributionUniqueId)
	{
		ulong distributionUniqueID = 0;
		// Acts only when the stove holds Fresh or Dump food and something is linked to the stove's
		// object. It returns the distribution unique ID that received the food, or 0.
		if (0 < _stoveObjectUniqueID && FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(_stoveObjectUniqueID))
		{
			CUserFoodInfo info = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(_stoveObjectUniqueID);
			if (info.State.Equals(CFoodState.Fresh) || info.State.Equals(CFoodState.Dump))
			{
				UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_stoveObjectUniqueID);
				SpineObject spineObject = GetDisposeObjectByGrid(dispose.DispositionGrid) as SpineObject;
				if (spineObject != null && spineObject.GetLinkedObject () != null)
				{
					BaseObject linkedObject = spineObject.GetLinkedObject ();
					
					// When a distribution already holds the same recipe in the same state, the
					// food is merged into it. The stove's image and effect are returned to their
					// pools, the stove is unlinked, and that distribution's ID is returned.
					if (FoodStateManager.Instance.HasUserFoodInfoByRecipeIDAndFoodStateAtDistribution( info.RecipeID, info.State ) )
					{
						CUserFoodInfo recipeUserFoodInfo = FoodStateManager.Instance.GetUserFoodInfoListByRecipeIDAndFoodStateAtDistribution( info.RecipeID, info.State );
						if( recipeUserFoodInfo.FoodUniqueID.Equals( 0 ) == false )
						{
							distributionUniqueID = recipeUserFoodInfo.ObjectUniqueID;

							if (linkedObject != null && linkedObject is ImageObject)
							{
								
								// image 삭제
								if ((linkedObject as ImageObject).GetLinkedObject() != null)
								{
									BaseObject linked = (linkedObject as ImageObject).GetLinkedObject();
									
									if (linked is SpineObject)
									{
										(linked as SpineObject).SetExtensionType(ObjectExtensionType.None);
										(linked as SpineObject).SetID(0);
									}
									// The effect is returned to the spine pool whatever its type,
									// and hidden only if it is active.
									m_usedObjectList.Remove(linked);
									m_objectPool.Add(linked);
									
									if (linked.gameObject.activeInHierarchy)
									{
										if (linked is ImageObject)
										{
											(linked as ImageObject).ClearSkeletonData();
										}
										linked.gameObject.SetActive(false);
									}
									
									(linkedObject as ImageObject).SetLinkedObject(null);
								}
								m_usedImageObjectList.Remove(linkedObject as ImageObject);
								m_imageObjectPool.Add(linkedObject as ImageObject);
								
								(linkedObject as ImageObject).ClearSkeletonData();
							}

							if( linkedObject != null && linkedObject.gameObject.activeInHierarchy )
							{
								linkedObject.gameObject.SetActive(false);
							}
							
							spineObject.SetLinkedObject(null);
						}
					} else {
						// 접시음식
						List<UserObjectDisposeInfo> list = Single.User.GetDisposeObjectListByObjectCategory( ObjectCategory.Distribution );
						// Otherwise the stove's image is moved, not copied, to the distribution
						// matching _distributionUniqueId. The image stays in the used list, and
						// only the stove's link is cleared.
						for (int i = 0; i < list.Count; i++) {
							UserObjectDisposeInfo temp = list[i];
							ulong __distributionUniqueId = temp.ObjectUniqueID;
							if(__distributionUniqueId == _distributionUniqueId){
								SpineObject temp2 = GetDisposeObjectByGrid(list[i].DispositionGrid) as SpineObject;
								temp2.SetLinkedObject(linkedObject);
								if (linkedObject != null && linkedObject is ImageObject) {
									if ((linkedObject as ImageObject).GetLinkedObject () != null)
									{
										BaseObject linked = (linkedObject as ImageObject).GetLinkedObject ();
										(linkedObject as ImageObject).SetLinkedObject( null );
										(linkedObject as ImageObject).SetLinkedObject( linked );
									}
								}
								distributionUniqueID = __distributionUniqueId;
								spineObject.SetLinkedObject(null);
								break;
							}
						}
					}
				}
			}
		}
		return distributionUniqueID;
	}

	public ulong CheckDistributionBySelectedStoveObjectUniqueID(ulong _stoveObjectUniqueID)
	{
		// Uses the same tests as DistributeFoodBySelectedStoveObjectUniqueID but does not move any
		// object. It only reports which distribution would receive the food.
		ulong distributionUniqueID = 0;
		if (0 < _stoveObjectUniqueID && FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(_stoveObjectUniqueID))
		{
			CUserFoodInfo info = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(_stoveObjectUniqueID);
			if (info.State.Equals(CFoodState.Fresh) || info.State.Equals(CFoodState.Dump))
			{
				UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_stoveObjectUniqueID);
				SpineObject spineObject = GetDisposeObjectByGrid(dispose.DispositionGrid) as SpineObject;
				if (spineObject != null && spineObject.GetLinkedObject () != null)
				{
					if (FoodStateManager.Instance.HasUserFoodInfoByRecipeIDAndFoodStateAtDistribution( info.RecipeID, info.State ) )
					{
						CUserFoodInfo recipeUserFoodInfo = FoodStateManager.Instance.GetUserFoodInfoListByRecipeIDAndFoodStateAtDistribution( info.RecipeID, info.State );
						if( recipeUserFoodInfo.FoodUniqueID.Equals( 0 ) == false )
						{
							distributionUniqueID = recipeUserFoodInfo.ObjectUniqueID;
						}
					}
					else
					{
						List<UserObjectDisposeInfo> list = Single.User.GetDisposeObjectListByObjectCategory( ObjectCategory.Distribution );
						bool isDistribution = false;
						for (int i = 0; i < list.Count; i++)
						{
							ulong __distributionUniqueId = list[i].ObjectUniqueID;
							// Falls back to the first distribution with no food info. Choosing it
							// also sends RequestServing(false) as a side effect. When none is
							// free, 0 is returned.
							if ( false == FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID( __distributionUniqueId ) )
							{
								distributionUniqueID = __distributionUniqueId;
								isDistribution = true;
								Single.GameScene.RequestServing( false );
								break;
							}
						}
					}
				} 
			}
		}	
		return distributionUniqueID;
	}
	
	public bool ThrowFoodByObjectUniqueID(ulong _uid, bool delivery = false )
	{
		bool ret = false;
		if (0 < _uid && FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(_uid))
		{
			// For a delivery, true is returned at once and the displayed food is left as it is.
			if(delivery == true)
				return true;

			// Empty food gives false. If the grid lookup finds no spine object, the currently
			// selected object is used instead.
			if (FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(_uid).State.Equals(CFoodState.Empty) == false)
			{
				UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_uid);
				SpineObject spineObject = GetDisposeObjectByGrid(dispose.DispositionGrid) as SpineObject;
				if (spineObject == null)
				{
					spineObject = LayerManager.Instance.GetSelectedObject() as SpineObject;
				}
				if (spineObject != null && spineObject.GetLinkedObject() != null)
				{
					BaseObject linkedObject = spineObject.GetLinkedObject();
					// A food image and its effect go back to their pools with skeleton data
					// cleared. A non-image link is only hidden and unlinked here.
					if (linkedObject is ImageObject)
					{
						m_usedImageObjectList.Remove(linkedObject as ImageObject);
						if ((linkedObject as ImageObject).GetLinkedObject() != null)
						{
							BaseObject linked = (linkedObject as ImageObject).GetLinkedObject();
							
							m_usedObjectList.Remove(linked);
							m_objectPool.Add(linked);
							
							if (linked.gameObject.activeInHierarchy)
							{
								if (linked is ImageObject)
								{
									(linked as ImageObject).ClearSkeletonData();
								}


								linked.gameObject.SetActive(false);
							}

							(linkedObject as ImageObject).SetLinkedObject(null);
						}
						m_imageObjectPool.Add(linkedObject as ImageObject);
						(linkedObject as ImageObject).ClearSkeletonData();
					}
					
					if (linkedObject.gameObject.activeInHierarchy)
					{
						linkedObject.gameObject.SetActive(false);
					}
					
					spineObject.SetLinkedObject(null);

					ret = true;
				}
			}
		}
		return ret;
	}

	public void ThrowLeftImageByObjectUniqueID(ulong _uid )
	{
		// Releases the food shown on an object like ThrowFoodByObjectUniqueID, but with no
		// food-state or unique-ID checks.
		UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_uid);
		SpineObject spineObject = GetDisposeObjectByGrid(dispose.DispositionGrid) as SpineObject;
		if (spineObject == null)
		{
			spineObject = LayerManager.Instance.GetSelectedObject() as SpineObject;
		}

		if (spineObject != null && spineObject.GetLinkedObject() != null)
		{
			BaseObject linkedObject = spineObject.GetLinkedObject();
			if (linkedObject is ImageObject)
			{
				m_usedImageObjectList.Remove(linkedObject as ImageObject);
				if ((linkedObject as ImageObject).GetLinkedObject() != null)
				{
					BaseObject linked = (linkedObject as ImageObject).GetLinkedObject();
					
					m_usedObjectList.Remove(linked);
					m_objectPool.Add(linked);
					
					if (linked.gameObject.activeInHierarchy)
					{
						if (linked is ImageObject)
						{
							(linked as ImageObject).ClearSkeletonData();
						}
						
						
						linked.gameObject.SetActive(false);
					}
					
					(linkedObject as ImageObject).SetLinkedObject(null);
				}
				m_imageObjectPool.Add(linkedObject as ImageObject);
				(linkedObject as ImageObject).ClearSkeletonData();
			}
			
			if (linkedObject.gameObject.activeInHierarchy)
			{
				linkedObject.gameObject.SetActive(false);
			}
			
			spineObject.SetLinkedObject(null);
		}
	}

	public void RemoveLinkedObject(SpineObject spineObject)
	{
		// Same release as ThrowLeftImageByObjectUniqueID for a given spine object, except that
		// skeleton data is not cleared before pooling.
		if (spineObject != null && spineObject.GetLinkedObject() != null)
		{
			BaseObject linkedObject = spineObject.GetLinkedObject();
			if (linkedObject is ImageObject)
			{
				m_usedImageObjectList.Remove(linkedObject as ImageObject);
				if ((linkedObject as ImageObject).GetLinkedObject() != null)
				{
					BaseObject linked = (linkedObject as ImageObject).GetLinkedObject();
					
					m_usedObjectList.Remove(linked);
					m_objectPool.Add(linked);
					
					if (linked.gameObject.activeInHierarchy)
					{
						linked.gameObject.SetActive(false);
					}
					
					(linkedObject as ImageObject).SetLinkedObject(null);
				}
				m_imageObjectPool.Add(linkedObject as ImageObject);
			}
			if (linkedObject.gameObject.activeInHierarchy)
			{
				linkedObject.gameObject.SetActive(false);
			}
			
			spineObject.SetLinkedObject(null);
		}
	}

	public CharacterObject DisposeCharacter(uint _index, uint _characterID, ulong _characterUniqueID = 0)
	{
		CharacterObject character = null;

		CheckCharacterObjectPool();

		// Index and character ID must both be non-zero, and the pool must have an object after
		// growing. Otherwise null is returned. The index becomes the key used by
		// GetCharacterObjectByIndex.
		if (0 < _index && 0 < _characterID && 0 < m_charObjectPool.Count)
		{
			character = m_charObjectPool[0];
			if (character != null)
			{
				m_charObjectPool.Remove(character);
				if (character.gameObject.activeInHierarchy.Equals(false))
				{
					character.gameObject.SetActive(true);
				}
				character.SetIndex(_index);
				character.SetID(_characterID);
				character.SetUniqueID(_characterUniqueID);
				m_usedCharObjectList.Add(character);
			}
		}

		return character;
	}

	public bool RestoreCharacterByIndex(uint _index)
	{
		bool resetComplete = false;
		if (0 < _index)
		{
			CharacterObject character = GetCharacterObjectByIndex(_index);
			if (character != null)
			{
				// The character leaves the used list first, so later index lookups no longer find
				// it while its links are being released.
				m_usedCharObjectList.Remove(character);

				// A carried food image is pooled together with its effect. A directly linked spine
				// object, such as the effect from ShowObbemexEffect, is cleared and pooled
				// instead.
				if (character.GetLinkedObject() != null && character.GetLinkedObject() is ImageObject)
				{
					ImageObject linkedObject = character.GetLinkedObject() as ImageObject;
					character.SetLinkedObject(null);

					m_usedImageObjectList.Remove(linkedObject);

					if (linkedObject.GetLinkedObject() != null)
					{
						BaseObject _object = linkedObject.GetLinkedObject();
						linkedObject.SetLinkedObject(null);

						m_usedObjectList.Remove(_object);
						if (_object.gameObject.activeInHierarchy)
						{
							if (_object is ImageObject)
							{
								(_object as ImageObject).ClearSkeletonData();
							}
							_object.gameObject.SetActive(false);
						}
						m_objectPool.Add(_object);
					}

					if (linkedObject.gameObject.activeInHierarchy)
					{
						linkedObject.ClearSkeletonData();
						linkedObject.gameObject.SetActive(false);
					}
					m_imageObjectPool.Add(linkedObject);
				}
				else if (character.GetLinkedObject() != null && character.GetLinkedObject() is SpineObject)
				{
					SpineObject linkedObject = character.GetLinkedObject () as SpineObject;
					character.SetLinkedObject(null);
					
					m_usedObjectList.Remove( linkedObject );
					m_objectPool.Add( linkedObject );

					linkedObject.ClearSkeletonData();
								
					linkedObject.gameObject.SetActive(false);
				}
								
				// If the character also has a SpineObject component, it is parented back under the
				// layer before pooling.
				SpineObject spineObject = character.gameObject.GetComponent<SpineObject>();
				if (spineObject != null)
				{
					spineObject.transform.parent = this.gameObject.transform;
				}
				if (character.gameObject.activeInHierarchy)
				{
					character.gameObject.SetActive(false);
				}
				// id and unique ID are reset so a stale index or unique ID can never match a
				// pooled character.
				character.ClearSkeletonData();
				character.SetID(0);
				character.SetUniqueID(0);
				m_charObjectPool.Add(character);
			}
		}

		return resetComplete;
	}

	public void RestoreCharacterLinkedObject( uint _index )
	{
		CharacterObject character = GetCharacterObjectByIndex(_index);
		// Releases only a carried food image and its effect. The character stays in use.
		if (character != null && character.GetLinkedObject() != null && character.GetLinkedObject() is ImageObject)
		{
			ImageObject linkedObject = character.GetLinkedObject() as ImageObject;
			character.SetLinkedObject(null);
			
			m_usedImageObjectList.Remove(linkedObject);
			
			if (linkedObject.GetLinkedObject() != null)
			{
				BaseObject _object = linkedObject.GetLinkedObject();
				linkedObject.SetLinkedObject(null);
				
				m_usedObjectList.Remove(_object);
				if (_object.gameObject.activeInHierarchy)
				{
					_object.gameObject.SetActive(false);
				}
				m_objectPool.Add(_object);
			}
			
			if (linkedObject.gameObject.activeInHierarchy)
			{
				linkedObject.gameObject.SetActive(false);
			}
			m_imageObjectPool.Add(linkedObject);
		}
	}

	public void CookingOrCleaningCharacterByIndex(uint _index)
	{
		if (0 < _index)
		{
			CharacterObject character = GetCharacterObjectByIndex(_index);
			if (character == null)
			{
				return;
			}

			// Picks the cook animation that matches the facing. An unexpected direction falls back
			// to front-left.
			AnimationType animationType = AnimationType.FL_Cook;
			switch (character.GetDirection())
			{
			case ObjectDirection.Front_Left:
				animationType = AnimationType.FL_Cook;
				break;

			case ObjectDirection.Front_Right:
				animationType = AnimationType.FR_Cook;
				break;

			case ObjectDirection.Rear_Left:
				animationType = AnimationType.RL_Cook;
				break;

			case ObjectDirection.Rear_Right:
				animationType = AnimationType.RR_Cook;
				break;

			default:
				animationType = AnimationType.FL_Cook;
				break;
			}

			character.SetAnimation(animationType);
		}
	}

	public void LookedCharacterObjectByIndex(uint _index, CharacterType characterType = CharacterType.Empty)
	{
		if (0 < _index)
		{
			CharacterObject character = GetCharacterObjectByIndex(_index);

			if (character != null)
			{
				// A chef turns only when IsPossibleLookAround allows it. Other character types
				// always turn.
				if (characterType.Equals(CharacterType.Chef) == true)
				{
					if (character.IsPossibleLookAround() == false)
						return;
				}

				ObjectDirection objectDirection = character.GetDirection();

				// Flips the character's left/right facing and always ends front-facing. Rear_Left
				// becomes Front_Right, and Rear_Right becomes Front_Left.
				switch (objectDirection)
				{
				case ObjectDirection.Front_Left:
				case ObjectDirection.Rear_Left:
					objectDirection = ObjectDirection.Front_Right;
					break;
					
				case ObjectDirection.Front_Right:
				case ObjectDirection.Rear_Right:
					objectDirection = ObjectDirection.Front_Left;
					break;
					
				default :
					objectDirection = ObjectDirection.Front_Right;
					break;
				}
				character.SetDirection(objectDirection);
			}
		}
	}

	public CharacterObject GetCharacterObjectByIndex(uint _index)
	{
		CharacterObject character = null;
		
		// Index 0 is reserved as "none" and always returns null. Otherwise the first used
		// character with that index is returned.
		if (0 < _index)
		{
			for (int i = 0; i < m_usedCharObjectList.Count; i++)
			{
				if (m_usedCharObjectList[i].GetIndex().Equals(_index))
				{
					character = m_usedCharObjectList[i];
					break;
				}
			}
		}
		
		return character;
	}

	

	
	public CharacterObject GetCharacterObjectByUniqueID(ulong _uniqueID)
	{
		CharacterObject character = null;
		
		// No zero check is made here, so passing 0 returns the first character whose unique ID was
		// left at its default 0.
		for (int i = 0; i < m_usedCharObjectList.Count; i++)
		{
			if (m_usedCharObjectList[i].GetUniqueID().Equals(_uniqueID))
			{
				character = m_usedCharObjectList[i];
				break;
			}
		}
		
		return character;
	}
	
	public void LookedMovingObjectByIndex(uint _index, Grid grid)
	{
		if (0 < _index)
		{
			// Flips the facing of the object anchored at grid, using the same rule as
			// LookedCharacterObjectByIndex. _index is only checked to be non-zero.
			SpineObject chair = GetObjectByGrid(grid) as SpineObject;
			
			if (chair != null)
			{
				ObjectDirection objectDirection = chair.GetDirection();
				
				switch (objectDirection)
				{
				case ObjectDirection.Front_Left:
				case ObjectDirection.Rear_Left:
					objectDirection = ObjectDirection.Front_Right;
					break;
					
				case ObjectDirection.Front_Right:
				case ObjectDirection.Rear_Right:
					objectDirection = ObjectDirection.Front_Left;
					break;
					
				default :
					objectDirection = ObjectDirection.Front_Right;
					break;
				}
				chair.SetDirection(objectDirection);
			}
		}
	}
	
	public void ServingCharacterByIndex(uint _index, uint _recipeID, CFoodState _state)
	{
		if (0 < _index && 0 < _recipeID)
		{
			// Only Fresh or Dump food can be carried. Fresh food also gets a linked spine effect
			// and Dump food does not. The image joins the used list after it is linked.
			if (_state.Equals(CFoodState.Fresh) || _state.Equals(CFoodState.Dump))
			{
				CharacterObject character = GetCharacterObjectByIndex(_index);
				CheckImageObjectPool();
				if (character != null && 0 < m_imageObjectPool.Count)
				{
					ImageObject newObject = m_imageObjectPool[0];
					m_imageObjectPool.Remove(newObject);

					if (newObject.gameObject.activeInHierarchy.Equals(false))
					{
						newObject.gameObject.SetActive(true);
					}
					newObject.SetID(_recipeID);
					
					if( LayerManager.Instance.m_RecipeInfoSetting.m_SetRecipeInfo )
					{
						newObject.transform.localScale = new Vector3(LayerManager.Instance.m_RecipeInfoSetting.m_RecipeScaleX, LayerManager.Instance.m_RecipeInfoSetting.m_RecipeScaleY, 1.0f);
					}
					else
					{
						RecipeData recipeData = Single.Table.GetRecipeData((int) _recipeID);
						if( recipeData != null && recipeData.rareStar == 5 )
							newObject.transform.localScale = new Vector3( 100, 100, 1.0f);
						else
							newObject.transform.localScale = new Vector3( 100, 100, 1.0f);
					}
					
					character.SetLinkedObject(newObject);
					
					// CompleteEffect
					if (_state.Equals(CFoodState.Fresh))
					{
						CheckSpineObjectPool();
						if (m_objectPool.Count > 0)
						{
							SpineObject reservedObject = m_objectPool[0] as SpineObject;
							if (reservedObject != null)
							{
								RecipeData recipeData = Single.Table.GetRecipeData((int) _recipeID);
								m_objectPool.Remove(reservedObject);
								m_usedObjectList.Add(reservedObject);
								if (reservedObject.gameObject.activeInHierarchy == false)
								{
									reservedObject.gameObject.SetActive(true);
								}
								reservedObject.SetExtensionType(ObjectExtensionType.Effect);
								reservedObject.SetEffectType(recipeData.freshEffect);
								newObject.SetLinkedObject(reservedObject);
							}
						}
					}
					
					m_usedImageObjectList.Add(newObject);
				}
			}
		}
	}
	
	public void ServedToTableByCharacterIndex(uint _index, ulong _tableUID)
	{
		if (0 < _index && 0 < _tableUID)
		{
			CharacterObject character = GetCharacterObjectByIndex(_index);
			if (character != null && character.GetLinkedObject() != null)
			{
				// Moves the carried image from the character to the table object. No pools change
				// because the image stays in use.
				UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_tableUID);
				BaseObject tableObject = GetDisposeObjectByGrid(dispose.DispositionGrid);
				if (tableObject != null)
				{
					BaseObject linkedObject = character.GetLinkedObject();
					character.SetLinkedObject(null);
					
					(tableObject as SpineObject).SetLinkedObject (linkedObject);
				}
			}
		}
	}
	
	public void ClearFoodObjectFromCharacter(uint _index)
	{
		CharacterObject character = GetCharacterObjectByIndex(_index);
		if (character != null && character.GetLinkedObject() != null)
		{
			// Assumes the carried object is an ImageObject. Its linked effect is pooled and
			// hidden, then the image itself is pooled.
			ImageObject imageObject = character.GetLinkedObject() as ImageObject;
			character.SetLinkedObject(null);
			
			m_usedImageObjectList.Remove(imageObject);
			
			BaseObject baseObject = imageObject.GetLinkedObject();
			
			if (baseObject != null)
			{
				imageObject.SetLinkedObject(null);
				m_usedObjectList.Remove(baseObject);
				m_objectPool.Add(baseObject);
				baseObject.gameObject.SetActive(false);
			}
			
			if (imageObject.gameObject.activeInHierarchy)
			{
				imageObject.gameObject.SetActive(false);
			}
			m_imageObjectPool.Add(imageObject);
		}
	}
	
	public void EatingCharacterByIndex(uint _index)
	{
		if (0 < _index)
		{
			CharacterObject character = GetCharacterObjectByIndex(_index);
			if (character != null)
			{
				ObjectDirection objectDirection = character.GetDirection();

				// Chooses the eat animation matching the current facing. Unknown directions use
				// front-left.
				AnimationType animationType = AnimationType.FL_Eat;
				switch (objectDirection)
				{
				case ObjectDirection.Front_Left:
					animationType = AnimationType.FL_Eat;
					break;
					
				case ObjectDirection.Front_Right:
					animationType = AnimationType.FR_Eat;
					break;
					
				case ObjectDirection.Rear_Left:
					animationType = AnimationType.RL_Eat;
					break;
					
				case ObjectDirection.Rear_Right:
					animationType = AnimationType.RR_Eat;
					break;
					
				default :
					animationType = AnimationType.FL_Eat;
					break;
				}

				character.SetAnimation(animationType);
			}
		}
	}
	
	public void EffectUpMove(BaseObject _obj, bool  _stove = false, CRecipeFoodCategory _category = CRecipeFoodCategory.Appetizer, string _coincount = "")
	{
		// The object's local position is corrected for the current zoom before it is used as the
		// start point.
		Vector3 _pos = LayerManager.Instance.revisionPositionByZoom(_obj.GetLocalPos());
		
		bool existInList = false;
		int index = 0;
		for( int i = 0; i < m_UpMoveList.Count; i++ )
		{
			// Reuses the first free item and marks it busy straight away. The list entry is
			// written back because CEffectUpMoveItem is copied on read when it is a struct.
			if( m_UpMoveList[i].goldObj.activeSelf == false
			   && m_UpMoveList[i].upmoveEnd == true )
			{
				CEffectUpMoveItem temp = m_UpMoveList[i];
				temp.goldObj.SetActive(true);
				temp.upmoveEnd = false;
				m_UpMoveList[i] = temp;
				
				existInList = true;
				index = i;
				break;
			}
		}

		if( existInList == true && m_UpMoveList != null && index < m_UpMoveList.Count )
		{
			m_UpMoveList[index].goldObj.transform.localPosition = _pos;
			
			string category = string.Empty;
			// Cook-point mode shows "+m_CookPoint" from the table, or "+1" when no table info
			// exists. The sprite index is chosen by food category, and Empty shares Appetizer's
			// index.
			if( _stove == true) //CookPoint
			{
				CookPointInfo Cook = Single.Table.GetCookPointInfo();
				
				if( Cook != null )
				{
					string CookPoint = "+" + Cook.m_CookPoint.ToString();
					m_UpMoveList[index].goldObj.GetComponent<ImageNumber>().SetNumber(CookPoint, 30 , 30 , 1);
				}
				else
				{
					m_UpMoveList[index].goldObj.GetComponent<ImageNumber>().SetNumber("+1",30, 30, 1);
				}
				
				switch(_category)
				{
				case CRecipeFoodCategory.Appetizer:	category = "1";	break;
				case CRecipeFoodCategory.Beverage:	category = "6";	break;
				case CRecipeFoodCategory.Dessert:	category = "5";	break;
				case CRecipeFoodCategory.Empty:		category = "1";	break;
				case CRecipeFoodCategory.Main_1:	category = "3";	break;
				case CRecipeFoodCategory.Main_2:	category = "4";	break;
				case CRecipeFoodCategory.Soup:		category = "2";	break;
				}
			}
			else
			{
				// Coin mode uses sprite 0. It stores the count string without drawing it as an
				// image number.
				category = "0";
				
				m_UpMoveList[index].goldObj.GetComponent<ImageNumber>().m_StringNumber = _coincount;
				m_UpMoveList[index].goldObj.GetComponent<ImageNumber>().EnableNumber(false);
			}

			
			m_UpMoveList[index].goldObj.GetComponent<Image>().sprite = SpriteList[int.Parse(category)];
			m_UpMoveList[index].goldObj.transform.localScale = Vector3.one;
			m_UpMoveList[index].goldObj.transform.localPosition = _pos + new Vector3(0, EFFECT_UP_Y, 0);
			// Every variant uses the same linear rise and the same completion callback, so
			// onCompleteUpTween cannot tell which item finished.
			LeanTween.moveLocalY(m_UpMoveList[index].goldObj, m_UpMoveList[index].goldObj.transform.localPosition.y + EFFECT_UP_MOVE_Y, EFFECT_UP_TIME).setEase(LeanTweenType.linear).setOnComplete(onCompleteUpTween);
		}
		else
		{
			// No free item was found, so a new one is instantiated under the UI parent and added
			// to the list, which then grows to the peak number of simultaneous effects.
			GameObject _Obj = Single.Resource.Instantiate<GameObject>(Single.UIRestaurant.Image_UpEffect);
			if( _Obj != null )
			{
				_Obj.transform.SetParent(Single.UIRestaurant.Image_UpParent);
				
				string _Category = string.Empty;
				if( _stove == true ) //CookPoint
				{
					ImageNumber _ImageNumber = _Obj.GetComponent<ImageNumber>();
					if( _ImageNumber != null )
					{
						CookPointInfo Cook = Single.Table.GetCookPointInfo();
						
						if( Cook != null )
						{
							string CookPoint = "+" + Cook.m_CookPoint.ToString();
							_ImageNumber.SetNumber(CookPoint, 30 , 30 , 1);
						}
						else
						{
							_ImageNumber.SetNumber("+1",30, 30, 1);
						}
					}
					
					switch(_category)
					{
					case CRecipeFoodCategory.Appetizer:	_Category = "1";	break;
					case CRecipeFoodCategory.Beverage:	_Category = "6";	break;
					case CRecipeFoodCategory.Dessert:	_Category = "5";	break;
					case CRecipeFoodCategory.Empty:		_Category = "1";	break;
					case CRecipeFoodCategory.Main_1:	_Category = "3";	break;
					case CRecipeFoodCategory.Main_2:	_Category = "4";	break;
					case CRecipeFoodCategory.Soup:		_Category = "2";	break;
					}
				}
				else
				{
					_Category = "0";
					
					ImageNumber _ImageNumber = _Obj.GetComponent<ImageNumber>();
					if( _ImageNumber != null )
					{
						_ImageNumber.m_StringNumber = _coincount;
						_ImageNumber.EnableNumber(false);
					}
				}

				Image _Image = _Obj.GetComponent<Image>();
				if( _Image != null )
				{
					_Image.sprite = SpriteList[int.Parse(_Category)];
				}

				_Obj.transform.localScale = Vector3.one;
				_Obj.transform.localPosition = _pos + new Vector3(0, EFFECT_UP_Y, 0);
				
				m_UpMoveList.Add( new CEffectUpMoveItem(_Obj,false) );
				LeanTween.moveLocalY(_Obj, _Obj.transform.localPosition.y + EFFECT_UP_MOVE_Y, EFFECT_UP_TIME).setEase(LeanTweenType.linear).setOnComplete(onCompleteUpTween);
			}
		}
	}

	public void EffectUpMoveGachaPoint(BaseObject _obj, string _gachapoint)
	{
		// Gacha-point variant of EffectUpMove. It always uses sprite 8 and draws _gachapoint as
		// the number.
		Vector3 _pos = LayerManager.Instance.revisionPositionByZoom(_obj.GetLocalPos());

		bool exist = false;
		string category = string.Empty;
		int i_index = 0;
		for( int i = 0; i < m_UpMoveList.Count; i++ )
		{
			if( m_UpMoveList[i].goldObj.activeSelf == false
			   && m_UpMoveList[i].upmoveEnd == true )
			{
				CEffectUpMoveItem temp = m_UpMoveList[i];
				temp.goldObj.SetActive(true);
				temp.upmoveEnd = false;
				m_UpMoveList[i] = temp;
				
				exist = true;
				i_index = i;
				break;
			}
		}

		if( exist == true && m_UpMoveList != null && i_index < m_UpMoveList.Count )
		{
			m_UpMoveList[i_index].goldObj.transform.localPosition = _pos;
			
			category = "8";
			Image listImage = m_UpMoveList[i_index].goldObj.GetComponent<Image>();
			if( listImage != null )
			{
				listImage.sprite = SpriteList[int.Parse(category)];
			}
			ImageNumber listNumber = m_UpMoveList[i_index].goldObj.GetComponent<ImageNumber>();
			if( listNumber != null )
			{
				listNumber.SetNumber(_gachapoint, 30, 30, 1);
			}
			m_UpMoveList[i_index].goldObj.transform.localScale = Vector3.one;
			m_UpMoveList[i_index].goldObj.transform.localPosition = _pos + new Vector3(0, EFFECT_UP_Y, 0);
			LeanTween.moveLocalY(m_UpMoveList[i_index].goldObj, m_UpMoveList[i_index].goldObj.transform.localPosition.y + EFFECT_UP_MOVE_Y, EFFECT_UP_TIME).setEase(LeanTweenType.linear).setOnComplete(onCompleteUpTween);
		}
		else
		{
			GameObject _Obj = Single.Resource.Instantiate<GameObject>(Single.UIRestaurant.Image_UpEffect);
			if( _Obj != null )
			{
				_Obj.transform.SetParent(Single.UIRestaurant.Image_UpParent);
				
				category = "8";
				
				Image image = _Obj.GetComponent<Image>();
				if( image != null )
				{
					image.sprite = SpriteList[int.Parse(category)];
				}

				ImageNumber number = _Obj.GetComponent<ImageNumber>();
				if( number != null )
				{
					number.SetNumber(_gachapoint, 30, 30, 1);
				}

				_Obj.transform.localScale = Vector3.one;
				_Obj.transform.localPosition = _pos + new Vector3(0, EFFECT_UP_Y, 0);
				
				m_UpMoveList.Add( new CEffectUpMoveItem(_Obj,false) );
				LeanTween.moveLocalY(_Obj, _Obj.transform.localPosition.y + EFFECT_UP_MOVE_Y, EFFECT_UP_TIME).setEase(LeanTweenType.linear).setOnComplete(onCompleteUpTween);
			}
		}
	}

	public void EffectUpMoveBodyPoint(BaseObject _obj, string _bodypoint)
	{
		// Body-point variant of EffectUpMove. It always uses sprite 7 and draws _bodypoint as the
		// number, for example "-3" from SetUtensilByObjecyUniqueID.
		Vector3 _pos = LayerManager.Instance.revisionPositionByZoom(_obj.GetLocalPos());
		
		bool exist = false;
		string category = string.Empty;
		int i_index = 0;
		for( int i = 0; i < m_UpMoveList.Count; i++ )
		{
			if( m_UpMoveList[i].goldObj.activeSelf == false
			   && m_UpMoveList[i].upmoveEnd == true )
			{
				CEffectUpMoveItem temp = m_UpMoveList[i];
				temp.goldObj.SetActive(true);
				temp.upmoveEnd = false;
				m_UpMoveList[i] = temp;
				
				exist = true;
				i_index = i;
				break;
			}
		}
		
		if( exist == true && m_UpMoveList != null && i_index < m_UpMoveList.Count )
		{
			m_UpMoveList[i_index].goldObj.transform.localPosition = _pos;

			category = "7";
			Image listImage = m_UpMoveList[i_index].goldObj.GetComponent<Image>();
			if( listImage != null )
			{
				listImage.sprite = SpriteList[int.Parse(category)];
			}
			ImageNumber listNumber = m_UpMoveList[i_index].goldObj.GetComponent<ImageNumber>();
			if( listNumber != null )
			{
				listNumber.SetNumber(_bodypoint, 30 , 30 , 1);
			}
			m_UpMoveList[i_index].goldObj.transform.localScale = Vector3.one;
			m_UpMoveList[i_index].goldObj.transform.localPosition = _pos + new Vector3(0, EFFECT_UP_Y, 0);
			LeanTween.moveLocalY(m_UpMoveList[i_index].goldObj, m_UpMoveList[i_index].goldObj.transform.localPosition.y + EFFECT_UP_MOVE_Y, EFFECT_UP_TIME).setEase(LeanTweenType.linear).setOnComplete(onCompleteUpTween);
		}
		else
		{
			GameObject _Obj = Single.Resource.Instantiate<GameObject>(Single.UIRestaurant.Image_UpEffect);
			if( _Obj != null )
			{
				_Obj.transform.SetParent(Single.UIRestaurant.Image_UpParent);

				category = "7";

				Image image = _Obj.GetComponent<Image>();
				if( image != null )
				{
					image.sprite = SpriteList[int.Parse(category)];
				}

				ImageNumber number = _Obj.GetComponent<ImageNumber>();
				if( number != null )
				{
					number.SetNumber(_bodypoint, 30 , 30 , 1);
				}

				_Obj.transform.localScale = Vector3.one;
				_Obj.transform.localPosition = _pos + new Vector3(0, EFFECT_UP_Y, 0);
				
				m_UpMoveList.Add( new CEffectUpMoveItem(_Obj,false) );
				LeanTween.moveLocalY(_Obj, _Obj.transform.localPosition.y + EFFECT_UP_MOVE_Y, EFFECT_UP_TIME).setEase(LeanTweenType.linear).setOnComplete(onCompleteUpTween);
			}
		}
	}

	
	private void onCompleteUpTween()
	{
		
		// Marks the first active item in list order that is still running as finished, hides it,
		// and makes it reusable. Only one item is freed per completed tween.
		for( int i = 0; i < m_UpMoveList.Count; i++ )
		{
			if( m_UpMoveList[i].goldObj.activeSelf == true )
			{
				if( m_UpMoveList[i].upmoveEnd == false )
				{
					CEffectUpMoveItem temp = m_UpMoveList[i];
					temp.goldObj.SetActive(false);
					temp.upmoveEnd = true;
					m_UpMoveList[i] = temp;
					break;
				}
			}
		}
	}
	
	
	public void ChangeFoodToDishByTableUniqueID(ulong _tableUID, uint _recipeid = 0, ulong _foodUID = 0)
	{
		// After food is served at a table, this shows a "+cookPrice" coin effect and dequeues the
		// food sale. It then swaps the food chain for a utensil with type -1.
		if (0 < _tableUID)
		{
			UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_tableUID);
			SpineObject spineObject = GetDisposeObjectByGrid(dispose.DispositionGrid) as SpineObject;
			
			if (spineObject != null && spineObject.GetLinkedObject() != null)
			{
				// The recipe lookup result is read without a null check, so _recipeid must name an
				// existing recipe.
				RecipeData recipe = Single.Table.GetRecipeData((int)_recipeid);
				EffectUpMove (spineObject, false, CRecipeFoodCategory.Appetizer, "+" + recipe.cookPrice.ToString());
				Single.User.DequeueFoodSales(_foodUID);
				ImageObject linkedObject = spineObject.GetLinkedObject() as ImageObject;
				
				spineObject.SetLinkedObject(null);
				
				if (linkedObject != null)
				{
					if (linkedObject.GetLinkedObject() != null)
					{
						BaseObject _object = linkedObject.GetLinkedObject();
						linkedObject.SetLinkedObject(null);
						
						m_usedObjectList.Remove(_object);
						if (_object != null)
						{
							if (_object is ImageObject)
							{
								(_object as ImageObject).ClearSkeletonData();
							}
							_object.gameObject.SetActive(false);
							m_objectPool.Add(_object);
						}
					}
					
					m_usedImageObjectList.Remove(linkedObject);
					linkedObject.ClearSkeletonData();
					linkedObject.gameObject.SetActive(false);
					m_imageObjectPool.Add(linkedObject);
				}
				
				// The utensil is linked after the food image and effect have been pooled, so the
				// table never links two things at once.
				CheckSpineObjectPool();
				if (m_objectPool.Count > 0)
				{
					SpineObject reservedObject = m_objectPool[0] as SpineObject;
					if (reservedObject != null)
					{
						m_objectPool.Remove(reservedObject);
						m_usedObjectList.Add(reservedObject);
						if (reservedObject.gameObject.activeInHierarchy == false)
						{
							reservedObject.gameObject.SetActive(true);
						}
						reservedObject.SetExtensionType(ObjectExtensionType.Utensil);
						reservedObject.SetUtensilType(-1);
						
						spineObject.SetLinkedObject(reservedObject);
					}
				}
			}
		}
	}
	
	public void CleaningByObjectUniqueID(ulong _uid)
	{
		// Empties whatever is linked to the object. An image with an effect returns both to their
		// pools. A bare spine link returns to the spine pool. Both are hidden.
		if (0 < _uid)
		{
			UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_uid);
			
			SpineObject spineObject = GetDisposeObjectByGrid(dispose.DispositionGrid) as SpineObject;
			if (spineObject != null && spineObject.GetLinkedObject() != null)
			{
				BaseObject linkedObject = spineObject.GetLinkedObject();
				
				spineObject.SetLinkedObject(null);

				if (linkedObject is ImageObject && (linkedObject as ImageObject).GetLinkedObject() != null)
				{
					BaseObject _object = (linkedObject as ImageObject).GetLinkedObject();
					(linkedObject as ImageObject).SetLinkedObject(null);
					
					m_usedObjectList.Remove(_object);
					if (_object != null)
					{
						_object.gameObject.SetActive(false);
						m_objectPool.Add(_object);
					}
					
					m_usedImageObjectList.Remove(linkedObject as ImageObject);
					m_imageObjectPool.Add(linkedObject as ImageObject);
				}
                else if (linkedObject is SpineObject)
                {
                    m_usedObjectList.Remove(linkedObject as SpineObject);
                    m_objectPool.Add(linkedObject as SpineObject);
                }
				
				if (linkedObject != null)
				{
					linkedObject.gameObject.SetActive(false);
				}
			}
		}
	}
	
	public void UpdateSitingCharacterDirectionByIndex(uint _index)
	{
		if (0 < _index)
		{
			// Looks through the user's dispositions at the character's grid for a chair. The
			// character takes the chair's direction and matching sit animation.
			CharacterObject character = GetCharacterObjectByIndex(_index);
			if (character != null)
			{
				List<UserObjectDisposeInfo> temp = Single.User.GetDisposeObjectByGrid(character.GetCurrentGrid());
				if (0 < temp.Count)
				{
					for (int i = 0; i < temp.Count; i++)
					{
						ObjectInfo objectInfo = Single.Table.GetObjectInfo(temp[i].ObjectID);
						if (objectInfo.Category.Equals(ObjectCategory.Chair))
						{
							AnimationType animationType = AnimationType.FL_Sit;
							switch (temp[i].Direction)
							{
							case ObjectDirection.Front_Left:
								animationType = AnimationType.FL_Sit;
								break;
								
							case ObjectDirection.Front_Right:
								animationType = AnimationType.FR_Sit;
								break;
								
							case ObjectDirection.Rear_Left:
								animationType = AnimationType.RL_Sit;
								break;
								
							case ObjectDirection.Rear_Right:
								animationType = AnimationType.RR_Sit;
								break;
								
							default :
								animationType = AnimationType.FL_Sit;
								break;
							}
							character.SetDirection(temp[i].Direction);
							character.SetAnimation(animationType);
							
							BaseObject chair = GetDisposeObjectByGrid(character.GetCurrentGrid());
							if (chair != null)
							{
								Vector3 position = character.transform.localPosition;
								// The character's z is set 0.0001 below the chair's so the two
								// never share a depth value when sorted.
								position.z = chair.transform.localPosition.z - 0.0001f;
								character.transform.localPosition = position;
								break;
							}
						}
					}
				}
			}
		}
	}
	
	public void UpdateEatCharacterDirectionByIndex(uint _index)
	{
		CharacterObject character = GetCharacterObjectByIndex(_index);
		
		// Takes the next queued friend-food entry as the seat, removing it from the queue. It
		// compares X before Y. A seat at (2,5) with the character at (4,5) gives Rear_Right and
		// RR_Eat. Matching cells keep Front_Left.
		if (character != null && LayerManager.Instance.TempFriendObject != null)
		{
			Grid otherPosition = character.GetCurrentGrid();

			ObjectDirection objectDirection = ObjectDirection.Front_Left;
			AnimationType animationType = AnimationType.FL_Eat;

			BaseObject chair = LayerManager.Instance.GetFirstFriendFoodToEatInfo();
			if (chair != null)
			{
				LayerManager.Instance.RemoveFirstFriendFoodToEatInfo();
				
				Grid chairGrid = chair.GetCurrentGrid();
				if (chairGrid.X < otherPosition.X)
				{
					objectDirection = ObjectDirection.Rear_Right;
					animationType = AnimationType.RR_Eat;
				}
				else if (chairGrid.X > otherPosition.X)
				{
					objectDirection = ObjectDirection.Front_Left;
					animationType = AnimationType.FL_Eat;
				}
				else if (chairGrid.Y > otherPosition.Y)
				{
					objectDirection = ObjectDirection.Front_Right;
					animationType = AnimationType.FR_Eat;
				}
				else if (chairGrid.Y < otherPosition.Y)
				{
					objectDirection = ObjectDirection.Rear_Left;
					animationType = AnimationType.RL_Eat;
				}
			}
			
			character.SetDirection(objectDirection);
			character.SetAnimation(animationType);
		}
	}
	
	public void UpdateJoyCharacterDirectionByIndex(uint _index)
	{
		CharacterObject character = GetCharacterObjectByIndex(_index);
		if (character != null)
		{
			Grid otherPosition = character.GetCurrentGrid();

			AnimationType animationType = AnimationType.FL_Joy;
			// Only two joy animations exist, so rear facings reuse the front-left or front-right
			// ones.
			switch (character.GetDirection())
			{
			case ObjectDirection.Front_Left:
			case ObjectDirection.Rear_Left:
				animationType = AnimationType.FL_Joy;
				break;
				
			case ObjectDirection.Front_Right:
			case ObjectDirection.Rear_Right:
				animationType = AnimationType.FR_Joy;
				break;
			}
			
			character.SetAnimation(animationType);
		}
	}
	
	public void UpdateDeliveryCharacterDirectionByIndex(uint _index, SpineObject stoveObject)
	{
		CharacterObject character = GetCharacterObjectByIndex(_index);

		// Faces the stove with idle animations using the same X-then-Y rule as the eating
		// direction. A stove at (6,3) with the character at (4,3) gives Front_Left and FL_Idle.
		// Matching cells keep FL_Eat.
		if (character != null && stoveObject != null)
		{
			Grid otherPosition = character.GetCurrentGrid();
			Grid stoveGrid = stoveObject.GetCurrentGrid();
				
			ObjectDirection objectDirection = ObjectDirection.Front_Left;
			AnimationType animationType = AnimationType.FL_Eat;
			if (stoveGrid.X < otherPosition.X)
			{
				objectDirection = ObjectDirection.Rear_Right;
				animationType = AnimationType.RR_Idle;
			}
			else if (stoveGrid.X > otherPosition.X)
			{
				objectDirection = ObjectDirection.Front_Left;
				animationType = AnimationType.FL_Idle;
			}
			else if (stoveGrid.Y > otherPosition.Y)
			{
				objectDirection = ObjectDirection.Front_Right;
				animationType = AnimationType.FR_Idle;
			}
			else if (stoveGrid.Y < otherPosition.Y)
			{
				objectDirection = ObjectDirection.Rear_Left;
				animationType = AnimationType.RL_Idle;
			}

			character.SetDirection(objectDirection);
			character.SetAnimation(animationType);
		}
	}
		
	public void SetObjectDisposedInfoListForPathFind()
	{
		// Rebuilds the map from scratch. Every cell within m_gridSize starts walkable.
		m_GridPath.Clear();
		for(int i=0; i< m_gridSize.X; i++)
		{
			for(int j=0; j < m_gridSize.Y; j++)
			{
				m_GridPath.Add(new Grid(i,j), true);
			}
		}

		SortingObjectsDepth();
		foreach (KeyValuePair<Grid, DisposeObjectInfo> pair in m_disposedGridList)
		{
			ObjectInfo objectInfo = Single.Table.GetObjectInfo(pair.Value.m_Object.GetID());
			// Objects with a positive MoveSpeed and doors never block a path.
			if (objectInfo != null && 0.0f < objectInfo.MoveSpeed)
			{
				continue;
			}
			if (objectInfo.Category.Equals(ObjectCategory.Door))
			{
				continue;
			}
			
			Grid currentGridSize = objectInfo.GridSize;

			// A non-square footprint is swapped for Front_Right and Rear_Left facings. A 2 by 1
			// object becomes 1 by 2.
			if(true != objectInfo.GridSize.X.Equals( objectInfo.GridSize.Y) )
			{
				if(pair.Value.m_Object.GetDirection().Equals( ObjectDirection.Front_Right) 
					|| pair.Value.m_Object.GetDirection().Equals( ObjectDirection.Rear_Left ) )
				{
					currentGridSize = new Grid( objectInfo.GridSize.Y, objectInfo.GridSize.X );
				}
			}
			
			Grid location = pair.Value.m_Object.GetCurrentGrid();
			// The footprint extends from the anchor cell toward smaller coordinates. A 2 by 1
			// object anchored at (5,3) blocks (5,3) and (4,3). Cells outside the map are skipped.
			for (int i = 0; i < currentGridSize.X; i++)
			{
				for (int j = 0; j < currentGridSize.Y; j++)
				{
					Grid setLocation = location - new Grid(i, j);
					if( m_GridPath.ContainsKey( setLocation ) )
					{
						if( m_GridPath[ setLocation ] == true )
							m_GridPath[ setLocation ] = false;
					}
				}
			}
		}
	}
	
	public Dictionary<Grid, bool> GetObjectDisposedInfoListForPathFind()
	{
		if( m_GridPath == null )
			m_GridPath = new Dictionary<Grid, bool>();

		// Built lazily on first request. After that the same dictionary is returned until
		// SetObjectDisposedInfoListForPathFind runs again.
		if( m_GridPath.Count == 0 )
			SetObjectDisposedInfoListForPathFind();

		return m_GridPath;	
	}
	
	public void OpenDoor()
	{
		// The door is the object anchored at grid (0,0). It starts the opening action unless it is
		// already open or opening. A "complete" listener then settles it into FL_Open.
		SpineObject door = GetDisposeObjectByGrid( Grid.Zero() ) as SpineObject;
		if( door != null )
		{
			AnimationType animType = door.GetAnimation();
			
			if( animType.Equals( AnimationType.FL_Open ) == false
			   && animType.Equals( AnimationType.FL_OpenAction ) == false )
			{
				animType = AnimationType.FL_OpenAction;
				door.AddEventListener( "complete", onCompleteDoorAnimation );
				door.SetAnimation( animType );
			}
		}
	}
	
	public void CloseDoor()
	{
		// Mirrors OpenDoor: it starts the closing action and settles into FL_Close when the
		// animation completes.
		SpineObject door = GetDisposeObjectByGrid( Grid.Zero() ) as SpineObject;
		if( door != null )
		{
			AnimationType animType = door.GetAnimation();
			
			if( animType.Equals( AnimationType.FL_Close ) == false
			   && animType.Equals( AnimationType.FL_CloseAction ) == false )
			{
				animType = AnimationType.FL_CloseAction;
				door.AddEventListener( "complete", onCompleteDoorAnimation );
				door.SetAnimation( animType );
			}
		}
	}

	public bool IsOpenedDoor()
	{
		// The opening action counts as opened, so callers see the door as open as soon as it
		// starts to open.
		bool ret_isopened = false;
		SpineObject door = GetDisposeObjectByGrid( Grid.Zero() ) as SpineObject;
		if( door != null )
		{
			AnimationType animType = door.GetAnimation();
			
			if( animType.Equals( AnimationType.FL_OpenAction ) == true
			   || animType.Equals( AnimationType.FL_Open) == true )
				ret_isopened = true;
		}
		return ret_isopened;
	}
	
	private void onCompleteDoorAnimation(BaseEvent _event)
	{
		SpineObject door = ((_event.GetTarget() as GameObject).GetComponent<SpineObject>());
		if( door != null )
		{
			// The listener is removed first, since OpenDoor and CloseDoor add it again each time
			// they start an action.
			door.RemoveEventListener( "complete", onCompleteDoorAnimation );
			
			AnimationType animType = door.GetAnimation();
			// A door left in Pause when the animation completes is treated as opened.
			if( animType.Equals( AnimationType.FL_OpenAction) == true
			   || animType.Equals( AnimationType.Pause) == true )
			{
				animType = AnimationType.FL_Open;
			}
			else if ( animType.Equals( AnimationType.FL_CloseAction ) == true )
			{
				animType = AnimationType.FL_Close;
			}
			
			door.SetAnimation( animType );
		}
	}
	
	protected override void resetObjectList()
	{
		// Sweeps used objects with id 0 and extension type None back to the pool. Utensils,
		// effects and chair parts keep their non-None type and stay. Every used object is cast to
		// SpineObject. Matches are collected first so the list is not changed while it is walked.
		List<BaseObject> temp = new List<BaseObject>();
		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			if ( (m_usedObjectList[i].GetID() == 0) 
				&& (m_usedObjectList[i] as SpineObject).GetExtensionType().Equals(ObjectExtensionType.None) )
			{
				temp.Add(m_usedObjectList[i]);
				m_usedObjectList[i].SetDisposed(false);
			}
		}
		
		if (0 < temp.Count)
		{
			for (int i = 0; i < temp.Count; i++)
			{
				BaseObject obj = temp[i];
				if (obj.gameObject.activeInHierarchy)
				{
					obj.gameObject.SetActive(false);
				}
				m_usedObjectList.Remove(obj);
				m_objectPool.Add(obj);
			}
			temp.Clear();
		}
	}

	protected override int getObjectIndexByGrid(Grid _grid)
	{
		// When an object is anchored at the grid, its position in m_usedObjectList is returned, or
		// -1 if it is not in use. Other grids keep the base result.
		int index = base.getObjectIndexByGrid(_grid);

		if (m_disposedGridList.ContainsKey(_grid))
		{
			BaseObject obj = m_disposedGridList[_grid].m_Object;
			index = m_usedObjectList.IndexOf(obj);
		}

		return index;
	}
	
	public BaseObject GetObjectByGrid(Grid _grid)
	{
		BaseObject obj = null;
		// Finds an object only by its exact anchor cell, not by any other cell of its footprint.
		if (m_disposedGridList.ContainsKey(_grid))
		{
			obj = m_disposedGridList[_grid].m_Object;
		}
		return obj;
	}


    public BaseObject GetObjectByUniqueID(ulong uniqueID)
    {
        // Returns the first used object with the unique ID. A chair extension has unique ID 0
        // here, so passing 0 can return any such object.
        for (int i = 0; i < m_usedObjectList.Count; ++i)
        {
            if (m_usedObjectList[i].GetUniqueID() == uniqueID)
            {
                return m_usedObjectList[i];
            }
        }

        return null;
    }
	
	public void SetChefEffectHere(Vector3 _pos, bool _remain = false, bool _fever = false)
	{
		// Fever path: the effect is created once at scale 100 and starts following the chef. Later
		// calls restart the follower only in fever mode and when not visiting a friend.
		if(_fever)
		{
			if (m_ChefEffectFever == null)
			{
				CheckSpineObjectPool();
				if (m_objectPool.Count > 0)
				{
					SpineObject newObject = m_objectPool[0] as SpineObject;
					if (newObject != null)
					{
						m_objectPool.Remove(newObject);
						m_usedObjectList.Add(newObject);
						if (newObject.gameObject.activeInHierarchy == false)
						{
							newObject.gameObject.SetActive(true);
							// The position is set only when the pooled object was inactive. An
							// object that was already active keeps its position until the follower
							// moves it.
							newObject.gameObject.transform.localPosition = _pos;
						}

						newObject.SetExtensionType( ObjectExtensionType.Effect_Chef);

						m_ChefEffectFever = newObject;
						m_ChefEffectFever.transform.localScale = new Vector3(100, 100, 1.0f);
						StartCoroutine( SetEffectAroundChef(m_ChefEffectFever) );
					}
				}
			}
			else
			{
				if( Single.User.GetFeverMode() == true && Single.User.IsVisitFriend() == false)
				{
					m_ChefEffectFever.SetExtensionType( ObjectExtensionType.Effect_Chef);
					m_ChefEffectFever.transform.localScale = new Vector3(100, 100, 1.0f);
					StartCoroutine( SetEffectAroundChef(m_ChefEffectFever) );
				}
			}
		}
		else
		{
			if (m_chefEffectobj == null)
			{
				CheckSpineObjectPool();
				if (m_objectPool.Count > 0)
				{
					SpineObject newObject = m_objectPool[0] as SpineObject;
					if (newObject != null)
					{
						m_objectPool.Remove(newObject);
						m_usedObjectList.Add(newObject);
						if (newObject.gameObject.activeInHierarchy == false)
						{
							newObject.gameObject.SetActive(true);
							newObject.gameObject.transform.localPosition = _pos;
						}
						
						newObject.SetExtensionType( ObjectExtensionType.Effect_Chef);
						
						m_chefEffectobj = newObject;
						m_chefEffectobj.transform.localScale = new Vector3(1, 1, 1);
					}
				}
			}
			else
			{
				// When the normal effect is reused, its skeleton asset is cleared before the
				// Effect_Chef type is applied again. It is then shown at _pos.
				if( m_chefEffectobj.GetSkeletonAnimation().skeletonDataAsset != null )
				{
					m_chefEffectobj.GetSkeletonAnimation().skeletonDataAsset = null;
				}
				
				m_chefEffectobj.SetExtensionType( ObjectExtensionType.Effect_Chef );
				m_chefEffectobj.gameObject.SetActive(true);
				m_chefEffectobj.gameObject.transform.localPosition = _pos; 
			}
			
			// _remain scales the normal effect to 100 and makes it follow the chef. Without it the
			// effect stays where it was placed at scale 1.
			if( _remain == true && m_chefEffectobj != null )
			{
				m_chefEffectobj.transform.localScale = new Vector3(100, 100, 1.0f);
				StartCoroutine( SetEffectAroundChef(m_chefEffectobj) );
			}
		}
	}

	// Effect_Chef
	public IEnumerator SetEffectAroundChef(SpineObject _obj)
	{
		// 셰프가 스킨 풀고 말이 없을 때 체크하는 부분이라서 간혹 타이밍에 따라
		// _obj.gameObject가 파괴된 경우가 생김. 때문에 _obj.gameObject에 대한 체크 필요
		while( _obj != null 
		      && CharacterManager.Instance.GetCharacterByType(CharacterType.Chef) != null
		      && CharacterManager.Instance.GetCharacterByType(CharacterType.Chef).gameObject.activeSelf == true)
		{
			// Each frame the effect is moved to the chef's current position. The loop ends when
			// the chef is gone or inactive, or when the layer enters ObjectSelect mode.
			Vector3 pos = CharacterManager.Instance.UpdateCharacterPos(CharacterType.Chef);
			_obj.gameObject.transform.localPosition = pos;

			if( LayerManager.Instance.GetLayerMode() == LayerModeType.ObjectSelect )
			   break;
			
			yield return null;
		}
	}
	
	// Effect_Chef
	public void EraseChefEffectHere(bool _bfevererase = false)
	{
		// The fever effect is erased only when asked. It is taken out of the used list and hidden.
		// The normal effect is fully reset and returned to the pool.
		if(_bfevererase == true)
		{
			SpineObject temp = m_ChefEffectFever;
			if(temp)
			{
				m_usedObjectList.Remove(temp);
				temp.gameObject.SetActive(false);
			}
			m_ChefEffectFever = null;
		}

		if (m_chefEffectobj != null)
		{
			m_chefEffectobj.SetExtensionType(ObjectExtensionType.None);
			m_chefEffectobj.SetID(0);
			m_chefEffectobj.gameObject.SetActive(false);
			m_usedObjectList.Remove(m_chefEffectobj);
			m_objectPool.Add(m_chefEffectobj);
			m_chefEffectobj = null;
		}
		
		// Afterwards at most one more Effect_Chef object is removed and hidden. It must not be the
		// fever effect, so only copies no longer held in m_chefEffectobj are affected.
		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			SpineObject temp = m_usedObjectList[i] as SpineObject;
			if (temp != null && temp.GetExtensionType() == ObjectExtensionType.Effect_Chef)
			{
				if(temp != m_ChefEffectFever)
				{
					m_usedObjectList.Remove(temp);
					
					if (temp.gameObject.activeInHierarchy)
					{
						temp.gameObject.SetActive(false);
					}
					
					break;
				}
			}
		}
	}

	public void EraseRecipeComplete()
	{
		for (int i = 0; i < m_usedObjectList.Count; i++)
		{
			SpineObject temp = m_usedObjectList[i] as SpineObject;
			// Removes and hides only the first used object whose recipe effect is Complete,
			// logging its name when logging is enabled. Every used object is cast to SpineObject.
			if (temp.GetRecipeEffectType () == RecipeEffectType.Complete)
			{
				m_usedObjectList.Remove(temp);
				if (temp.gameObject.activeInHierarchy)
				{
					temp.gameObject.SetActive(false);
					if(SelectServerSetting.m_ShowLog)
						UnityEngine.Debug.Log(temp.name);
				}
				break;
			}
		}
	}

    // CookPoint
    public void ShowCoinEffectWhenCleanDish(ulong _tableUID, uint _recipeid = 0)
    {
        // Shows a "+1" coin effect over the table after a dish is cleaned. Nothing links or
        // unlinks here.
        if(0 < _tableUID)
        {
            UserObjectDisposeInfo dispose = Single.User.GetDisposeObjectByUniqueID(_tableUID);
            SpineObject spineObject = GetDisposeObjectByGrid(dispose.DispositionGrid) as SpineObject;

            if( spineObject != null )
            {
                EffectUpMove( spineObject, false, CRecipeFoodCategory.Appetizer, "+1" );
            }
        }
    }

	// UpParameter
	public void ShowSkillEffect(CharacterObject _obj, uint _skillID)
	{
		CheckSpineObjectPool();
		if (0 < m_objectPool.Count)
		{
			// Skipped when the character already shows this skill's effect, or when the pool stays
			// empty.
			if( _obj.GetSkillEffectID() == _skillID )
				return;

			SpineObject newObject = m_objectPool[0] as SpineObject;
			m_objectPool.Remove(newObject);
			m_usedObjectList.Add(newObject);
			if (newObject.gameObject.activeInHierarchy == false)
			{
				newObject.gameObject.SetActive(true);
			}
			newObject.CreateEffect( _skillID );
			newObject.SetLocalPos( _obj.GetLocalPos() );
			
			// The effect records its character and is parented under it, so it moves with the
			// character. Reset and Clear use that record to detach it again.
			newObject.SetParentLinkedObject( _obj );
			newObject.gameObject.transform.parent = _obj.gameObject.transform;
			
			ObjectDirection direction = _obj.GetDirection();
			// For skill 10 the effect turns 180 degrees around Y when the character faces right,
			// and faces forward when it faces left.
			if( _skillID == 10 )
			{
				if( direction == ObjectDirection.Front_Left || direction == ObjectDirection.Rear_Left )
					newObject.transform.rotation = Quaternion.Euler(0, 0, 0);
				else
					newObject.transform.rotation = Quaternion.Euler(0, -180, 0);
			}
		}
	}

	public void ShowObbemexEffect(CharacterObject obj)
	{
		CheckSpineObjectPool();
		if (0 < m_objectPool.Count)
		{
			SpineObject newObject = m_objectPool[0] as SpineObject;
			m_objectPool.Remove(newObject);
			m_usedObjectList.Add(newObject);
			if (newObject.gameObject.activeInHierarchy == false)
			{
				newObject.gameObject.SetActive(true);
			}
			
			newObject.CreateObbemexEffect();
			// The effect is linked directly to the character. RestoreCharacterByIndex and
			// RemoveLinkedSpineObject release such spine links.
			obj.SetLinkedObject(newObject);
		}
	}

	public void Reset(SpineObject unusedObject)
	{
		m_usedObjectList.Remove(unusedObject);
		m_objectPool.Add(unusedObject);

		// Resets the owning character's skill effect ID to 0 so ShowSkillEffect can show that
		// skill again. The parent, rotation, visibility and skeleton asset are reset before the
		// object waits in the pool.
		BaseObject linked = unusedObject.GetParentLinkedObject ();
		if( linked != null && linked is CharacterObject )
		{
			CharacterObject chara = (linked as CharacterObject);
			chara.SetSkillEffectID( 0 );
			
			unusedObject.SetParentLinkedObject( null );
		}
		
		unusedObject.SetExtensionType(ObjectExtensionType.None);
		unusedObject.gameObject.transform.parent = gameObject.transform;
		unusedObject.gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
		unusedObject.gameObject.SetActive(false);
		unusedObject.RemoveSkeletonAsset();
	}
	
	#region HelpMode
	public void HideOrShowFoodInChefMode(bool _enable)
	{
		// Shows or hides every carried food image, and its effect, for all used characters.
		if(m_usedCharObjectList != null && m_usedCharObjectList.Count > 0)
		{
			for(int i=0; i<m_usedCharObjectList.Count;i++)
			{
				BaseObject obj = m_usedCharObjectList[i].GetLinkedObject();
				if(obj != null)
				{
					if(obj is ImageObject)
					{
						if( (obj as ImageObject).GetLinkedObject() != null )
						{
							BaseObject temp = (obj as ImageObject).GetLinkedObject();
							
							temp.gameObject.SetActive(_enable);
						}
					}
					
					obj.gameObject.SetActive(_enable);
				}
			}
		}
	}
	#endregion

	#region ObjectTransparent
	public void UpdateObjectTransparent( BaseObject selectedObject )
	{
		Dictionary<ulong, UserObjectDisposeInfo> list = Single.User.GetDisposeInfoList();
		if (list != null)
		{
			foreach (UserObjectDisposeInfo info in list.Values)
			{
				ObjectInfo objectInfo = Single.Table.GetObjectInfo(info.ObjectID);
				// Every interior-category object except the selected one becomes transparent. The
				// selected one is restored so it stays fully visible.
				if (objectInfo != null && objectInfo.ID != 0 && IsInterior(objectInfo.Category))
				{
					SpineObject targetObject = GetObjectByGrid(info.DispositionGrid) as SpineObject;
					
					if( targetObject == selectedObject )
					{
						if ( targetObject != null )
						{
							targetObject.RestoreTransparent();
						}
						
						continue;
					}

					if ( targetObject != null )
					{
						targetObject.ChangeTransparent();
					}
				}
			}
		}
	}

	public void RestoreObjectTransparent()
	{
		Dictionary<ulong, UserObjectDisposeInfo> list = Single.User.GetDisposeInfoList();
		if (list != null)
		{
			foreach (UserObjectDisposeInfo info in list.Values)
			{
				ObjectInfo objectInfo = Single.Table.GetObjectInfo(info.ObjectID);
				
				// Restores every interior-category object placed at its anchor grid, whatever is
				// selected.
				if (objectInfo != null && objectInfo.ID != 0 && IsInterior(objectInfo.Category))
				{
					SpineObject targetObject = GetObjectByGrid(info.DispositionGrid) as SpineObject;

					if ( targetObject != null )
					{
						targetObject.RestoreTransparent();
					}
				}
			}
		}
	}

	public bool IsInterior(ObjectCategory category)
	{
		// Eleven categories count as interior. Any other category, such as Chair, Stove, Door or
		// Distribution, returns false and is never made transparent.
		switch( category )
		{
		case ObjectCategory.Interior:
		case ObjectCategory.Trophy:
		case ObjectCategory.Picture:
		case ObjectCategory.Furniture:
		case ObjectCategory.Kitchen:
		case ObjectCategory.Exterior:
		case ObjectCategory.ServingStaff:
		case ObjectCategory.Ceiling:
		case ObjectCategory.Book:
		case ObjectCategory.Floor:
		case ObjectCategory.Wall:
			return true;
		default: return false;
		}
	}
	#endregion
	#region HelpMode
	public List<BaseObject> GetEmptyStoveList()
	{
		List<BaseObject> emptyStoveList = new List<BaseObject> ();

		Dictionary<ulong, UserObjectDisposeInfo> list = Single.User.GetDisposeInfoList();
		if (list != null)
		{
			foreach (KeyValuePair<ulong, UserObjectDisposeInfo> pair in list)
			{
				ObjectInfo objectInfo = Single.Table.GetObjectInfo(pair.Value.ObjectID);
				// Lists stoves with no user food info whose anchor grid maps to an object on this
				// layer.
				if (objectInfo != null && objectInfo.Category.Equals (ObjectCategory.Stove)) {
					if( false == FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID( pair.Value.ObjectUniqueID ) )
					{
						BaseObject stove = GetObjectByGrid( pair.Value.DispositionGrid );
						if( null != stove )
						{
							emptyStoveList.Add( stove );
						}
					}
				}
			}
		}
		
		return emptyStoveList;
	}

	public void RemoveLinkedSpineObject(CharacterObject characterObject)
	{
		BaseObject linkedObject = characterObject.GetLinkedObject ();
		if (linkedObject != null) {
						// Only a spine link is released. A carried food image is left on the
						// character. characterObject must not be null.
						if (linkedObject is SpineObject) {
								characterObject.SetLinkedObject (null);

								m_usedObjectList.Remove (linkedObject);
								m_objectPool.Add (linkedObject);

								(linkedObject as SpineObject).ClearSkeletonData ();
								linkedObject.gameObject.SetActive (false);
						}
				}
	}
	#endregion
}
