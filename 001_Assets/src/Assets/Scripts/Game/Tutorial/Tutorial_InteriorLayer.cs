/*
 * Runs the tutorial's interior grid layer by recycling pooled objects. Initialize sorts child
 * objects into image, character and general pools. Placement and attach methods pop the first
 * pooled entry, activate it, give it an ID and move it to the matching used list, and release,
 * rollback and clear methods move entries back. Placed objects form chains through
 * SetLinkedObject: furniture links to a chair back, utensil or dish image, a character links to a
 * dish image, and a dish image links to a freshness effect. Release paths walk these chains so
 * each link returns to its own pool. The layer also shows friend-quest icons, drives the door at
 * grid zero and plays timed effects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Cook2.Tutorial;

namespace Cook2.Tutorial
{
    /// <summary>
    /// ObjectLayer supplies m_objectPool, m_usedObjectList, m_disposedGridList and the grid helpers
    /// this class overrides and calls. The methods below move an object between a pool and its used
    /// list by removing it from one and adding it to the other.
    /// </summary>
    public class Tutorial_InteriorLayer : ObjectLayer
    {
        // 객체들의 풀링을 위해서 리스트 변수들 관리
        List<CharacterObject> m_charObjectPool = new List<CharacterObject>();
        /// <summary>
        /// Characters enter the used list through DisposeCharacter and go back through
        /// RestoreCharacterByIndex or ClearCharacterAll; Clear leaves them alone.
        /// </summary>
        List<CharacterObject> m_usedCharObjectList = new List<CharacterObject>();
        // ImageObject
        List<ImageObject> m_imageObjectPool = new List<ImageObject>();
        /// <summary>
        /// Image objects serve as dish images linked to furniture or characters, and as the rising
        /// image in ImageUpMove; Clear returns every used one.
        /// </summary>
        List<ImageObject> m_usedImageObjectList = new List<ImageObject>();

        // 전체 적용 이펙트 관련
        SpineObject m_chefEffectobj = null;
        SpineObject m_ChefEffectFever = null;

        // 캐릭터 이펙트 Up 무빙
        private const float Y_POS_ADD_QUEST_ICON = 100f;
        private List<CEffectUpMoveItem> m_UpMoveList = new List<CEffectUpMoveItem>();
        private float EFFECT_SIZE = 50f;
        /// <summary>
        /// EFFECT_UP_Y raises the start point of the ImageUpMove image above its object.
        /// EFFECT_UP_MOVE_Y and EFFECT_UP_TIME set how far, in local units, and over how many
        /// seconds it rises.
        /// </summary>
        private float EFFECT_UP_Y = 50f;
        private float EFFECT_UP_MOVE_Y = 50f;
        private float EFFECT_UP_TIME = 0.8f;


        public override void Awake()
        {
            base.Awake();

            // The pools start empty here and are filled by Initialize from the layer's children.
            m_charObjectPool.Clear();
            m_usedCharObjectList.Clear();
            m_imageObjectPool.Clear();
            m_usedImageObjectList.Clear();
            
            m_UpMoveList.Clear();

            m_layerType = LayerType.Grid;

            m_chefEffectobj = null;
            m_ChefEffectFever = null;

            // Builds the first quest icon, which SetPosFriendQuestIcon copies when it needs more
            // icons.
            InitQuestIcon();
        }

        #region 에셋 및 표준 관련

        // 퀘스트 중인 요리 아이콘 객체들
        public Sprite[] SpriteList;
        /// <summary>
        /// Template whose GameObject InitQuestIcon clones; only the first icon comes from it, and
        /// later icons are cloned from that first clone.
        /// </summary>
        public SpriteRenderer SpriteRenderer_QuestIcon;
        private List<SpriteRenderer> m_QuestIconList = new List<SpriteRenderer>();
        /// <summary>
        /// QuestIconIndex picks the sprite for the first icon. When it is not below
        /// SpriteList.Length, the clone is made but never listed, so the list stays empty.
        /// </summary>
        private int QuestIconIndex = 9;
        private int QuestIconIndexSelected = 10;

        /// <summary>
        /// Once an icon is listed, this method only hides the icons; while the list is empty it
        /// tries to build the first icon.
        /// </summary>
        public void InitQuestIcon()
        {
            if (this.m_QuestIconList.Count == 0)
            {
                // The clone is parented under this layer, so the local positions set by
                // SetPosFriendQuestIcon are in the layer's space.
                var obj01 = Single.Resource.Instantiate<GameObject>(SpriteRenderer_QuestIcon.gameObject);
                if (obj01 != null)
                {
                    obj01.name = "QuestIcon";
                    obj01.transform.parent = this.transform;

                    var sprt01 = obj01.GetComponent<SpriteRenderer>();
                    if (sprt01 != null)
                    {
                        obj01.transform.localScale = Vector2.one * Y_POS_ADD_QUEST_ICON;
                        if (QuestIconIndex < SpriteList.Length)
                        {
                            sprt01.sprite = SpriteList[QuestIconIndex];
                            m_QuestIconList.Add(sprt01);
                        }
                    }
                }
            }
            else
            {
                // Hiding the existing icons makes all of them available for reuse by the next
                // SetPosFriendQuestIcon.
                for (int i = 0; i < m_QuestIconList.Count; i++)
                {
                    if (m_QuestIconList[i].gameObject.activeSelf)
                    {
                        m_QuestIconList[i].gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Hides every shown icon without destroying it, the same as InitQuestIcon does once icons
        /// exist; hidden icons are the ones SetPosFriendQuestIcon reuses.
        /// </summary>
        public void QuestIconListHide()
        {
            if (m_QuestIconList != null)
            {
                for (int i = 0; i < m_QuestIconList.Count; i++)
                {
                    if (m_QuestIconList[i].gameObject.activeSelf)
                    {
                        m_QuestIconList[i].gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a quest icon over a recipe only while visiting a friend, and only when the recipe
        /// matches one of the friend's quests. A match can come from the recipe id, main category,
        /// food category or theme, or from the friend's quest covering all categories. Each list is
        /// checked only when it is nonempty, and any match sets hasQuest; later checks cannot clear
        /// it.
        /// </summary>
        public void SetPosFriendQuestIcon(uint _recipeId, Vector3 _pos)
        {
            if (Single.User.IsVisitFriend() == false)
            {
                return;
            }

            bool hasQuest = false;

            if (Single.User.GetFriendQuestRecipeIdList().Count > 0)
            {
                List<uint> arrTmp1 = Single.User.GetFriendQuestRecipeIdList();
                // The recipe row is fetched inside each list check and its fields are read
                // directly, so the recipe id must exist in the table whenever a list is nonempty.
                RecipeData data01 = Single.Table.GetRecipeData((int)_recipeId);
                for (int i = 0; i < arrTmp1.Count; i++)
                {
                    // Recipe ids are widened to long for this comparison, while the category
                    // checks below compare as uint.
                    if (data01.id == (long)arrTmp1[i])
                    {
                        hasQuest = true;
                        break;
                    }
                }
            }

            if (Single.User.GetFriendQuestMainCategoryIdList().Count > 0)
            {
                List<uint> arrTmp1 = Single.User.GetFriendQuestMainCategoryIdList();
                RecipeData data01 = Single.Table.GetRecipeData((int)_recipeId);
                for (int i = 0; i < arrTmp1.Count; i++)
                {
                    if (((uint)data01.mainCategory) == arrTmp1[i])
                    {
                        hasQuest = true;
                        break;
                    }
                }
            }

            if (Single.User.GetFriendQuestFoodCategoryIdList().Count > 0)
            {
                List<uint> arrTmp1 = Single.User.GetFriendQuestFoodCategoryIdList();
                RecipeData data01 = Single.Table.GetRecipeData((int)_recipeId);
                for (int i = 0; i < arrTmp1.Count; i++)
                {
                    if (((uint)data01.foodCategory) == arrTmp1[i])
                    {
                        hasQuest = true;
                        break;
                    }
                }
            }

            if (Single.User.GetFriendQuestThemeCategoryIdList().Count > 0)
            {
                List<uint> arrTmp1 = Single.User.GetFriendQuestThemeCategoryIdList();
                RecipeData data01 = Single.Table.GetRecipeData((int)_recipeId);
                for (int i = 0; i < arrTmp1.Count; i++)
                {
                    if (data01.themeID == (long)arrTmp1[i])
                    {
                        hasQuest = true;
                        break;
                    }
                }
            }

            // This flag makes every recipe count as a quest recipe, regardless of the lists.
            if (Single.User.GetFriendQuestAllCategory())
            {
                hasQuest = true;
            }

            if (hasQuest == false)
            {
                return;
            }

            bool isFindObj = false;
            // A hidden icon is reused by showing it and placing it 100 units above _pos; a new
            // icon is cloned only when no icon is hidden.
            for (int j = 0; j < m_QuestIconList.Count; j++)
            {
                if (m_QuestIconList[j].gameObject.activeSelf == false)
                {
                    isFindObj = true;
                    m_QuestIconList[j].gameObject.SetActive(true);
                    m_QuestIconList[j].gameObject.transform.localPosition = _pos + new Vector3(0, Y_POS_ADD_QUEST_ICON, 0f);
                }

            }
            if (isFindObj == false)
            {
                // Copies the first listed icon, so InitQuestIcon must already have listed one; on
                // an empty list this index throws.
                var obj01 = Single.Resource.Instantiate<GameObject>(m_QuestIconList[0].gameObject);
                obj01.name = "QuestIcon";
                obj01.transform.parent = this.transform;
                obj01.transform.localScale = Vector2.one * Y_POS_ADD_QUEST_ICON;
                obj01.SetActive(true);
                obj01.transform.localPosition = _pos + new Vector3(0, Y_POS_ADD_QUEST_ICON, 0f);
                m_QuestIconList.Add(obj01.GetComponent<SpriteRenderer>());
            }
        }

        #endregion

        /// <summary>
        /// Fills the pools from the layer's BaseObject children and deactivates each one, so no
        /// pooled object shows until a placement method activates it. GetComponentsInChildren
        /// without arguments skips inactive objects, so only objects active at this point enter a
        /// pool. Types are tested ImageObject first, then CharacterObject. Everything else goes to
        /// the general pool, which later placements read as SpineObjects.
        /// </summary>
        public override void Initialize()
        {
            var temps = gameObject.GetComponentsInChildren<BaseObject>();
            if (0 < temps.Length)
            {
                for (int i = 0; i < temps.Length; i++)
                {
                    if (temps[i] is ImageObject)
                    {
                        m_imageObjectPool.Add(temps[i] as ImageObject);
                    }
                    else if (temps[i] is CharacterObject)
                    {
                        m_charObjectPool.Add(temps[i] as CharacterObject);
                    }
                    else
                    {
                        m_objectPool.Add(temps[i]);
                    }

                    temps[i].gameObject.SetActive(false);
                }
            }

            // Listeners on "initialize" receive the layer's GameObject as the target once the
            // pools are filled.
            DispatchEvent(new BaseEvent("initialize", gameObject));
        }

        /// <summary>
        /// Returns every used image and general object to its pool, always taking the first entry
        /// until each list is empty. Images lose their link and ID and are hidden. General objects
        /// also have their disposed flag cleared, and SpineObjects among them lose their link and
        /// extension type. Characters stay placed; ClearCharacterAll handles them.
        /// </summary>
        public override void Clear()
        {
            SetGridSize(Grid.Zero());

            // ImageObject pool
            while (0 < m_usedImageObjectList.Count)
            {
                ImageObject member = m_usedImageObjectList[0];
                m_usedImageObjectList.Remove(member);
                member.SetID(0, false);
                if (member.GetLinkedObject() != null)
                {
                    member.SetLinkedObject(null);
                }

                if (member.gameObject.activeInHierarchy == true)
                {
                    member.gameObject.SetActive(false);
                }

                m_imageObjectPool.Add(member);
            }

            // Interior pool
            while (0 < m_usedObjectList.Count)
            {
                BaseObject temp = m_usedObjectList[0];
                m_usedObjectList.Remove(temp);

                if (temp is SpineObject)
                {
                    SpineObject spineObject = temp as SpineObject;
                    if (spineObject.GetLinkedObject() != null)
                    {
                        spineObject.SetLinkedObject(null);
                    }

                    // Clearing the extension type matters because resetObjectList keeps used
                    // objects with ID 0 whose extension type is set.
                    if (spineObject.GetExtensionType().Equals(ObjectExtensionType.None) == false)
                    {
                        spineObject.SetExtensionType(ObjectExtensionType.None);
                    }
                }

                temp.SetID(0, false);
                temp.SetDisposed(false);

                if (temp.gameObject.activeInHierarchy == true)
                {
                    temp.gameObject.SetActive(false);
                }

                m_objectPool.Add(temp);
            }
        }

        /// <summary>
        /// Sends every placed character back to its pool with no link, ID 0 and the disposed flag
        /// cleared. A dish image linked to a character is only unlinked here; Clear is what returns
        /// used images to their pool.
        /// </summary>
        public void ClearCharacterAll()
        {
            // Character pool
            while (0 < m_usedCharObjectList.Count)
            {
                CharacterObject temp = m_usedCharObjectList[0];
                m_usedCharObjectList.Remove(temp);

                if (temp.GetLinkedObject() != null)
                {
                    temp.SetLinkedObject(null);
                }

                temp.SetID(0, false);
                temp.SetDisposed(false);

                if (temp.gameObject.activeInHierarchy == true)
                {
                    temp.gameObject.SetActive(false);
                }

                m_charObjectPool.Add(temp);
            }
        }

        /// <summary>
        /// Takes the first general pool object for an ID that has a disposition grid, activates it
        /// and gives it the ID. The result is null when the ID has no grid, the pool is empty or
        /// the ID does not stick. No grid or position is set here, unlike in SetObjectIDByGrid.
        /// </summary>
        public override BaseObject DisposeObject(uint _id)
        {
            BaseObject obj = null;

            if (hasDispostionGridByID(_id) && 0 < m_objectPool.Count)
            {
                obj = m_objectPool[0];
                m_objectPool.Remove(obj);
                if (obj.gameObject.activeInHierarchy == false)
                {
                    obj.gameObject.SetActive(true);
                }

                // The next check treats any ID other than _id after this call as a failed
                // placement.
                obj.SetID(_id, false);

                if (obj.GetID().Equals(_id))
                {
                    m_usedObjectList.Add(obj);

                    ObjectInfo info = Single.Table.GetObjectInfo(_id);
                    // Chairs get a second SpineObject for their back when a resource exists at the
                    // derived path. The last two path segments get "_b": "a/b/c" is built as "a/",
                    // then "b_b/", then "c_b", giving "a/b_b/c_b", and a single segment "c"
                    // becomes "c_b".
                    if (info.Category.Equals(ObjectCategory.Chair))
                    {
                        string[] paths = info.ResourcePathByObject.Split(new char[] { '/' });
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < paths.Length; i++)
                        {
                            sb.Append(paths[i]);
                            if (i.Equals(paths.Length - 1) || i.Equals(paths.Length - 2))
                            {
                                sb.Append("_b");
                            }

                            if (i.Equals(paths.Length - 1) == false)
                            {
                                sb.Append("/");
                            }
                        }

                        UnityEngine.Object obj01 = Single.Resource.GetResources(sb.ToString());
                        if (obj01 != null && 0 < m_objectPool.Count)
                        {
                            // The back takes the next pool entry, the same ID and the Chair
                            // extension type. It is linked from the main object, which must
                            // therefore be a SpineObject.
                            SpineObject spineObject = m_objectPool[0] as SpineObject;
                            if (spineObject != null)
                            {
                                m_objectPool.Remove(spineObject);
                                m_usedObjectList.Add(spineObject);

                                if (spineObject.gameObject.activeInHierarchy == false)
                                {
                                    spineObject.gameObject.SetActive(true);
                                }

                                spineObject.SetExtensionType(ObjectExtensionType.Chair);
                                spineObject.SetID(_id, false);
                                (obj as SpineObject).SetLinkedObject(spineObject);
                            }
                        }
                    }
                }
                else
                {
                    // RollbackDisposeObject resets the ID to 0 and its sweep returns the object to
                    // the pool, so null is returned.
                    RollbackDisposeObject(obj);
                    obj = null;
                }
            }

            return obj;
        }

        /// <summary>
        /// Undoes a placement, but only for objects in the used list. The object's ID goes to 0,
        /// and whatever it links to is unhooked, hidden and pooled: a chair back or utensil
        /// SpineObject, or a dish image together with the image's own link. resetObjectList then
        /// moves the object itself back, since its ID is now 0 and it has no extension type. Depth
        /// is re-sorted last.
        /// </summary>
        public override void RollbackDisposeObject(BaseObject _object)
        {
            if (m_usedObjectList.Contains(_object))
            {
                _object.SetID(0, false);

                if (_object is SpineObject && (_object as SpineObject).GetLinkedObject() != null)
                {
                    BaseObject linkedObj = (_object as SpineObject).GetLinkedObject();
                    (_object as SpineObject).SetLinkedObject(null);

                    if (linkedObj.gameObject.activeInHierarchy == true)
                    {
                        linkedObj.gameObject.SetActive(false);
                    }

                    if (linkedObj is SpineObject)
                    {
                        m_usedObjectList.Remove(linkedObj);
                        (linkedObj as SpineObject).SetExtensionType(ObjectExtensionType.None);
                        // The linked SpineObject's extension type is cleared before pooling, so it
                        // leaves the Chair or Utensil role it had.
                        m_objectPool.Add(linkedObj);
                    }
                    else if(linkedObj is ImageObject)
                    {
                        // For a dish image the chain goes one step deeper: the image's own linked
                        // SpineObject is pooled before the image.
                        m_usedImageObjectList.Remove(linkedObj as ImageObject);
                        if ((linkedObj as ImageObject).GetLinkedObject() != null)
                        {
                            BaseObject linkedObjInSpineObject = (linkedObj as ImageObject).GetLinkedObject();
                            (linkedObj as ImageObject).SetLinkedObject(null);

                            if (linkedObjInSpineObject is SpineObject)
                            {
                                m_usedObjectList.Remove(linkedObjInSpineObject);
                                (linkedObjInSpineObject as SpineObject).SetExtensionType(ObjectExtensionType.None);
                                m_objectPool.Add(linkedObjInSpineObject);
                                if (linkedObjInSpineObject.gameObject.activeInHierarchy == true)
                                {
                                    linkedObjInSpineObject.gameObject.SetActive(false);
                                }
                            }
                        }

                        m_imageObjectPool.Add(linkedObj as ImageObject);
                    }
                }

                // The sweep runs after unlinking, so the rolled-back object, now with ID 0, is
                // collected while the links already pooled are no longer in the list.
                resetObjectList();
                SortingObjectsDepth();
            }
        }

        /// <summary>
        /// Places a pooled object with ID _id at _grid only when no used object already sits there
        /// (index -1) and the pool is nonempty; otherwise nothing happens. A nonzero _uniqueID also
        /// marks the object disposed. Like DisposeObject, it adds a chair back for chairs. It then
        /// sets grid, direction and local position and re-sorts depth.
        /// </summary>
        public override void SetObjectIDByGrid(uint _id, Grid _grid, ObjectDirection _direction, ulong _uniqueID = 0)
        {
            int index = getObjectIndexByGrid(_grid);
            if (index == -1 && 0 < m_objectPool.Count)
            {
                BaseObject obj = m_objectPool[0];
                m_objectPool.Remove(obj);
                if (obj.gameObject.activeInHierarchy == false)
                {
                    obj.gameObject.SetActive(true);
                }

                obj.SetID(_id, false);
                obj.SetUniqueID(_uniqueID);
                // resetObjectList clears this disposed flag again when it sweeps the object back
                // to the pool.
                if (_uniqueID != 0)
                {
                    obj.SetDisposed(true);
                }

                if (obj.GetID().Equals(_id))
                {
                    m_usedObjectList.Add(obj);

                    ObjectInfo info = Single.Table.GetObjectInfo(_id);
                    if (info.Category.Equals(ObjectCategory.Chair))
                    {
                        string[] paths = info.ResourcePathByObject.Split(new char[] { '/' });
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < paths.Length; i++)
                        {
                            sb.Append(paths[i]);
                            if (i.Equals(paths.Length - 1) || i.Equals(paths.Length - 2))
                            {
                                sb.Append("_b");
                            }

                            if (i.Equals(paths.Length - 1) == false)
                            {
                                sb.Append("/");
                            }
                        }

                        UnityEngine.Object obj01 = Single.Resource.GetResources(sb.ToString());
                        if (obj01 != null && 0 < m_objectPool.Count)
                        {
                            SpineObject spineObject = m_objectPool[0] as SpineObject;
                            if (spineObject != null)
                            {
                                m_objectPool.Remove(spineObject);
                                m_usedObjectList.Add(spineObject);

                                if (spineObject.gameObject.activeInHierarchy == false)
                                {
                                    spineObject.gameObject.SetActive(true);
                                }

                                spineObject.SetExtensionType(ObjectExtensionType.Chair);
                                spineObject.SetID(_id, false);
                                (obj as SpineObject).SetLinkedObject(spineObject);
                            }
                        }
                    }

                    // obj was added before any chair back, so IndexOf finds the main object, not
                    // the back.
                    index = m_usedObjectList.IndexOf(obj);

                    m_usedObjectList[index].SetCurrentGrid(_grid);
                    m_usedObjectList[index].SetDirection(_direction);

                    Vector3 pos = convertGridPosToLocalPos(_grid);
                    if (m_usedObjectList[index].GetLocalPos().Equals(pos) == false)
                    {
                        m_usedObjectList[index].SetLocalPos(pos);
                    }

                    // The sweep keeps obj because its ID is _id, and keeps a chair back because of
                    // its Chair extension.
                    resetObjectList();
                    SortingObjectsDepth();
                }
                else
                {
                    RollbackDisposeObject(obj);
                }
            }
        }

        /// <summary>
        /// Picks one used object under a touch point, returning null when nothing intersects. The
        /// currently selected object wins whenever it is hit. With several hits, the first is the
        /// starting pick, and each later hit replaces it when its grid X and Y are both greater or
        /// when it is closer to the touch. For example, hits at grid (2,2) distance 40, (3,3)
        /// distance 60 and (1,4) distance 30 end with the third: the second wins on grid, the third
        /// on distance.
        /// </summary>
        public override BaseObject GetIntersectObject(Vector2 _touchPos)
        {
            BaseObject obj = null;

            List<BaseObject> temps = new List<BaseObject>();
            for (int idx = 0; idx < m_usedObjectList.Count; idx++)
            {
                if (m_usedObjectList[idx].IsIntersect(_touchPos))
                {
                    temps.Add(m_usedObjectList[idx]);
                }
            }

            if (0 < temps.Count)
            {
                for (int i = 0; i < temps.Count; i++)
                {
                    if (temps[i] == LayerManager.Instance.GetSelectedObject())
                    {
                        return temps[i];
                    }
                }

                if (temps.Count == 1)
                {
                    obj = temps[0];
                }
                else
                {
                    // The touch point becomes a Vector3 with z 0, so an object's local z adds to
                    // its distance.
                    float distance = Mathf.Abs(Vector3.Distance(_touchPos, temps[0].GetLocalPos()));
                    float locZ = temps[0].GetLocalPos().z;
                    int pickIndex = 0;

                    Grid g = temps[0].GetCurrentGrid();
                    int grid_x = g.X;
                    g = temps[0].GetCurrentGrid();
                    int grid_y = g.Y;
                    for (int idx = 1; idx < temps.Count; idx++)
                    {
                        float dis = Mathf.Abs(Vector3.Distance(_touchPos, temps[idx].GetLocalPos()));

                        g = temps[idx].GetCurrentGrid();
                        if (g.X > grid_x && g.Y > grid_y)
                        {
                            distance = dis;
                            locZ = temps[idx].GetLocalPos().z;
                            pickIndex = idx;
                            g = temps[idx].GetCurrentGrid();
                            grid_x = g.X;
                            g = temps[idx].GetCurrentGrid();
                            grid_y = g.Y;
                        }
                        else if (dis < distance && temps[idx].GetLocalPos().z < locZ)
                        {
                            distance = dis;
                            locZ = temps[idx].GetLocalPos().z;
                            pickIndex = idx;
                            g = temps[idx].GetCurrentGrid();
                            grid_x = g.X;
                            g = temps[idx].GetCurrentGrid();
                            grid_y = g.Y;
                        }
                        else if (dis < distance && temps[idx].GetCurrentGrid().X > grid_x && temps[idx].GetCurrentGrid().Y > grid_y)
                        {
                            distance = dis;
                            locZ = temps[idx].GetLocalPos().z;
                            pickIndex = idx;
                            g = temps[idx].GetCurrentGrid();
                            grid_x = g.X;
                            g = temps[idx].GetCurrentGrid();
                            grid_y = g.Y;
                        }
                        else if (dis < distance && temps[idx].GetLocalPos().z < locZ)
                        {
                            distance = dis;
                            locZ = temps[idx].GetLocalPos().z;
                            pickIndex = idx;
                            g = temps[idx].GetCurrentGrid();
                            grid_x = g.X;
                            g = temps[idx].GetCurrentGrid();
                            grid_y = g.Y;
                        }
                        else if (dis < distance)
                        {
                            distance = dis;
                            locZ = temps[idx].GetLocalPos().z;
                            pickIndex = idx;
                            g = temps[idx].GetCurrentGrid();
                            grid_x = g.X;
                            g = temps[idx].GetCurrentGrid();
                            grid_y = g.Y;
                        }
                    }

                    obj = temps[pickIndex];
                }
            }

            return obj;
        }

        // _characterID는 Character Data, 즉 캐릭터 인스턴스를 지칭한다. (예. student_t0)
        public CharacterObject DisposeCharacter(uint _index, uint _characterID, ulong _characterUniqueID = 0)
        {
            // Returns null unless _index and _characterID are nonzero and the pool holds a
            // character. _index is what the lookups below search by, and when two placed
            // characters share an index they only ever find the first.
            CharacterObject characterObj = null;

            if (0 < _index && 0 < _characterID && 0 < m_charObjectPool.Count)
            {
                characterObj = m_charObjectPool[0];
                if (characterObj != null)
                {
                    m_charObjectPool.Remove(characterObj);
                    if (characterObj.gameObject.activeInHierarchy.Equals(false))
                    {
                        characterObj.gameObject.SetActive(true);
                    }

                    characterObj.SetIndex(_index);
                    characterObj.SetID(_characterID, false);
                    characterObj.SetUniqueID(_characterUniqueID);
                    // The scale is reset to one each time a pooled character is reused.
                    characterObj.transform.localScale = Vector2.one;
                    m_usedCharObjectList.Add(characterObj);
                }
            }

            return characterObj;
        }

        /// <summary>
        /// Returns the character with index _index, its linked dish image and that image's linked
        /// object to their pools, hiding each. An index of 0 or an unknown index changes nothing.
        /// </summary>
        public bool RestoreCharacterByIndex(uint _index)
        {
            bool success = false;

            if (0 < _index)
            {
                CharacterObject character = GetCharacterObjectByIndex(_index);
                if (character != null)
                {
                    m_usedCharObjectList.Remove(character);
                    if (character.GetLinkedObject() != null && character.GetLinkedObject() is ImageObject)
                    {
                        ImageObject imageObj = character.GetLinkedObject() as ImageObject;
                        character.SetLinkedObject(null);

                        m_usedImageObjectList.Remove(imageObj);
                        if (imageObj.GetLinkedObject() != null)
                        {
                            BaseObject linkedObj = imageObj.GetLinkedObject();
                            imageObj.SetLinkedObject(null);

                            // The image's link, such as the freshness effect added by
                            // AttachRecipe, goes back to the general pool.
                            m_usedObjectList.Remove(linkedObj);
                            if (linkedObj.gameObject.activeInHierarchy == true)
                            {
                                linkedObj.gameObject.SetActive(false);
                            }

                            m_objectPool.Add(linkedObj);
                        }

                        if (imageObj.gameObject.activeInHierarchy == true)
                        {
                            imageObj.gameObject.SetActive(false);
                        }

                        m_imageObjectPool.Add(imageObj);
                    }

                    if (character.gameObject.activeInHierarchy == true)
                    {
                        character.gameObject.SetActive(false);
                    }

                    m_charObjectPool.Add(character);
                }
            }

            return success;
        }

        /// <summary>
        /// Linear search of placed characters that returns the first one with this index, or null
        /// for index 0 or no match.
        /// </summary>
        public CharacterObject GetCharacterObjectByIndex(uint _index)
        {
            CharacterObject character = null;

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

        /// <summary>
        /// The door is whatever SpineObject sits at grid zero. The open action starts only when the
        /// door is neither open nor already opening, so repeated calls add no second "complete"
        /// listener. onCompleteDoorAnimation then settles the door in the open pose.
        /// </summary>
        public void OpenDoor()
        {
            SpineObject door = GetDisposeObjectByGrid(Grid.Zero()) as SpineObject;
            if (door != null)
            {
                {
                    AnimationType animType = door.GetAnimation();
                    if (animType.Equals(AnimationType.FL_Open) == false && animType.Equals(AnimationType.FL_OpenAction) == false)
                    {
                        animType = AnimationType.FL_OpenAction;
                        door.AddEventListener("complete", onCompleteDoorAnimation);
                        door.SetAnimation(animType);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of OpenDoor: the close action and its listener start only when the door is
        /// neither closed nor already closing.
        /// </summary>
        public void CloseDoor()
        {
            SpineObject door = GetDisposeObjectByGrid(Grid.Zero()) as SpineObject;
            if (door != null)
            {
                {
                    AnimationType animType = door.GetAnimation();
                    if (animType.Equals(AnimationType.FL_Close) == false && animType.Equals(AnimationType.FL_CloseAction) == false)
                    {
                        animType = AnimationType.FL_CloseAction;
                        door.AddEventListener("complete", onCompleteDoorAnimation);
                        door.SetAnimation(animType);
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per door action, because the listener removes itself. The finished action is
        /// then swapped for its resting pose: FL_OpenAction or Pause gives FL_Open, and
        /// FL_CloseAction gives FL_Close. Any other animation is set again unchanged.
        /// </summary>
        private void onCompleteDoorAnimation(BaseEvent _event)
        {
            SpineObject door = (_event.GetTarget() as GameObject).GetComponent<SpineObject>();
            if (door != null)
            {
                door.RemoveEventListener("complete", onCompleteDoorAnimation);

                AnimationType animType = door.GetAnimation();
                if (animType.Equals(AnimationType.FL_OpenAction) || animType.Equals(AnimationType.Pause))
                {
                    animType = AnimationType.FL_Open;
                }
                else if (animType.Equals(AnimationType.FL_CloseAction))
                {
                    animType = AnimationType.FL_Close;
                }

                door.SetAnimation(animType);
            }
        }

        /// <summary>
        /// Moves every used object with ID 0 and no extension type back to the pool, hidden and
        /// with its disposed flag cleared; chair backs, utensils and effects are kept because their
        /// extension type is set. Each entry is read through a SpineObject cast, so the sweep
        /// expects the used list to hold SpineObjects. Matches are gathered first and removed
        /// afterwards, so the index loop never sees the list change.
        /// </summary>
        protected override void resetObjectList()
        {
            // 배치 되지 않은 오브젝트를 모아서 리스트 정리
            List<BaseObject> emptyObjs = new List<BaseObject>();
            for (int i = 0; i < m_usedObjectList.Count; i++)
            {
                if (m_usedObjectList[i].GetID() == 0 && (m_usedObjectList[i] as SpineObject).GetExtensionType().Equals(ObjectExtensionType.None) == true)
                {
                    emptyObjs.Add(m_usedObjectList[i]);
                    m_usedObjectList[i].SetDisposed(false);
                }
            }

            while (0 < emptyObjs.Count)
            {
                BaseObject emptyObj = emptyObjs[0];
                emptyObjs.Remove(emptyObj);
                if (emptyObj.gameObject.activeInHierarchy == true)
                {
                    emptyObj.gameObject.SetActive(false);
                }

                m_usedObjectList.Remove(emptyObj);
                m_objectPool.Add(emptyObj);
            }
        }

        /// <summary>
        /// When the grid has an entry in m_disposedGridList, the used-list index of that entry's
        /// object replaces the base result; it is -1 if that object is not in the used list.
        /// </summary>
        protected override int getObjectIndexByGrid(Grid _grid)
        {
            int index = base.getObjectIndexByGrid(_grid);

            if (m_disposedGridList.ContainsKey(_grid))
            {
                BaseObject obj = m_disposedGridList[_grid].m_Object;
                index = m_usedObjectList.IndexOf(obj);
            }

            return index;
        }

        /// <summary>
        /// Attaches a pooled SpineObject to the object at grid as a utensil of the given type. The
        /// grid must hold a SpineObject and the general pool must be nonempty, since both are read
        /// directly. The Utensil extension keeps the attached object through resetObjectList
        /// despite its ID of 0. If the first pool entry is not a SpineObject, the method returns
        /// with the pool untouched.
        /// </summary>
        public void SetUtencilObject(Grid grid, int utencilType)
        {
            SpineObject disposedObj = GetDisposeObjectByGrid(grid) as SpineObject;
            BaseObject linkObj = disposedObj.GetLinkedObject();

            SpineObject utencilObj = m_objectPool[0] as SpineObject;
            if (utencilObj == null)
            {
                return;
            }

            m_objectPool.Remove(utencilObj);
            m_usedObjectList.Add(utencilObj);

            utencilObj.gameObject.SetActive(true);
            utencilObj.SetExtensionType(ObjectExtensionType.Utensil);
            utencilObj.SetUtensilType(utencilType);

            disposedObj.SetLinkedObject(utencilObj);
        }

        /// <summary>
        /// Reverses SetUtencilObject, and does nothing when the object at grid has no SpineObject
        /// linked.
        /// </summary>
        public void ReleaseUtencilObject(Grid grid)
        {
            SpineObject disposedObj = GetDisposeObjectByGrid(grid) as SpineObject;
            SpineObject utencilObj = disposedObj.GetLinkedObject() as SpineObject;
            if (utencilObj == null)
            {
                return;
            }

            disposedObj.SetLinkedObject(null);

            utencilObj.gameObject.SetActive(false);
            utencilObj.SetExtensionType(ObjectExtensionType.None);
            m_usedObjectList.Remove(utencilObj);
            m_objectPool.Add(utencilObj);
        }

        /// <summary>
        /// Puts a dish for recipeId on the object at grid. Any image already linked is hidden and
        /// pooled. A fresh image from the image pool gets the recipe ID and is linked, then a
        /// pooled SpineObject becomes its freshness effect. If the general pool's first entry is
        /// not a SpineObject, the dish stays without an effect.
        /// </summary>
        public void SetRecipeObject(Grid grid, uint recipeId)
        {
            SpineObject disposedObj = GetDisposeObjectByGrid(grid) as SpineObject;
            ImageObject imgObj = disposedObj.GetLinkedObject() as ImageObject;
            if (imgObj != null)
            {
                disposedObj.SetLinkedObject(null);

                imgObj.gameObject.SetActive(false);
                m_usedImageObjectList.Remove(imgObj);
                m_imageObjectPool.Add(imgObj);
            }

            imgObj = m_imageObjectPool[0];
            if (imgObj == null)
            {
                return;
            }

            m_imageObjectPool.Remove(imgObj);
            m_usedImageObjectList.Add(imgObj);

            // 접시에 표시되는 요리 5성 크기 조정
            imgObj.gameObject.SetActive(true);
            imgObj.SetID(recipeId, false);
            RecipeData recipeInfo = Single.Table.GetRecipeData((int)recipeId);
            if (recipeInfo != null && recipeInfo.rareStar == 5)
            {
                imgObj.transform.localScale = new Vector3(Y_POS_ADD_QUEST_ICON, Y_POS_ADD_QUEST_ICON, 1);
            }
            else
            {
                imgObj.transform.localScale = new Vector3(Y_POS_ADD_QUEST_ICON, Y_POS_ADD_QUEST_ICON, 1);
            }

            disposedObj.SetLinkedObject(imgObj);

            SpineObject effectObj = m_objectPool[0] as SpineObject;
            if (effectObj == null)
            {
                return;
            }

            m_objectPool.Remove(effectObj);
            m_usedObjectList.Add(effectObj);

            // 신선도 이펙트 설정
            effectObj.gameObject.SetActive(true);
            effectObj.SetExtensionType(ObjectExtensionType.Effect);
            effectObj.bInitOnce_recipeEffect = true;
            // An unknown recipeId leaves recipeInfo null: the dish and effect object still show,
            // but SetEffectType is skipped.
            if (recipeInfo != null)
                effectObj.SetEffectType(recipeInfo.freshEffect, true, true);
            imgObj.SetLinkedObject(effectObj);
        }

        /// <summary>
        /// Undoes SetRecipeObject from the end of the chain: the effect is unlinked and pooled
        /// first, then the image. Missing links are skipped, so a furniture object with no dish, or
        /// a dish with no effect, is handled.
        /// </summary>
        public void ReleaseRecipeObject(Grid grid)
        {
            SpineObject disposedObj = GetDisposeObjectByGrid(grid) as SpineObject;
            ImageObject imgObj = disposedObj.GetLinkedObject() as ImageObject;
            SpineObject effectObj = imgObj != null ? imgObj.GetLinkedObject() as SpineObject : null;
            if (effectObj != null)
            {
                imgObj.SetLinkedObject(null);

                effectObj.gameObject.SetActive(false);
                m_usedObjectList.Remove(effectObj);
                m_objectPool.Add(effectObj);
            }


            if (imgObj != null)
            {
                disposedObj.SetLinkedObject(null);

                imgObj.gameObject.SetActive(false);
                m_usedImageObjectList.Remove(imgObj);
                m_imageObjectPool.Add(imgObj);
            }
        }

        /// <summary>
        /// Builds the same image-and-effect chain as SetRecipeObject, but headed by a character.
        /// With a null parent the image and effect are still taken and shown, only not linked to a
        /// character. The image pool must be nonempty, since its first entry is read directly.
        /// </summary>
        public void AttachRecipe(CharacterObject parent, uint recipeId)
        {
            ImageObject imgObj = m_imageObjectPool[0];
            if (imgObj == null)
            {
                return;
            }

            m_imageObjectPool.Remove(imgObj);
            m_usedImageObjectList.Add(imgObj);

            // 접시에 표시되는 요리 5성 크기 조정
            imgObj.gameObject.SetActive(true);
            imgObj.SetID(recipeId, false);
            RecipeData recipeInfo = Single.Table.GetRecipeData((int)recipeId);
            if (recipeInfo != null && recipeInfo.rareStar == 5)
            {
                imgObj.transform.localScale = new Vector3(Y_POS_ADD_QUEST_ICON, Y_POS_ADD_QUEST_ICON, 1);
            }
            else
            {
                imgObj.transform.localScale = new Vector3(Y_POS_ADD_QUEST_ICON, Y_POS_ADD_QUEST_ICON, 1);
            }

            // 캐릭터 - 소켓 - 접시 계층 구조 생성
            if (parent != null)
            {
                parent.SetLinkedObject(imgObj);
            }

            SpineObject effectObj = m_objectPool[0] as SpineObject;
            if (effectObj == null)
            {
                return;
            }

            m_objectPool.Remove(effectObj);
            m_usedObjectList.Add(effectObj);

            // 신선도 이펙트 설정
            effectObj.gameObject.SetActive(true);
            effectObj.SetExtensionType(ObjectExtensionType.Effect);
            effectObj.bInitOnce_recipeEffect = true;
            if (recipeInfo != null)
                effectObj.SetEffectType(recipeInfo.freshEffect, true, true);

            imgObj.SetLinkedObject(effectObj);
        }

        /// <summary>
        /// Reverses AttachRecipe and throws when the character carries no image. The effect, if
        /// any, goes back first, so the image is pooled with no link.
        /// </summary>
        public void DetachRecipe(CharacterObject parent)
        {
            // 캐릭터 - 소켓 - 접시 계층 구조 생성(삭제)
            ImageObject imgObj = parent.GetLinkedObject() as ImageObject;
            if (imgObj == null)
            {
                throw new Exception("[InteriorLayer - DetachRecipe] ImageObject Is Null");
            }

            SpineObject effectObj = imgObj.GetLinkedObject() as SpineObject;
            if (effectObj != null)
            {
                imgObj.SetLinkedObject(null);

                effectObj.gameObject.SetActive(false);
                m_usedObjectList.Remove(effectObj);
                m_objectPool.Add(effectObj);
            }

            parent.SetLinkedObject(null);

            imgObj.gameObject.SetActive(false);
            m_usedImageObjectList.Remove(imgObj);
            m_imageObjectPool.Add(imgObj);
        }
		

        #region Effect UP move
        /// <summary>
        /// 중간에 퍼지는 이펙트
        /// </summary>
        public void ImageUpMove(Grid grid)
        {
            // Looks the object up through the tutorial's shared InteriorLayer and returns if the
            // grid holds no SpineObject.
            SpineObject obj = Cook2.Tutorial.Single.TutorialLayer.InteriorLayer.GetDisposeObjectByGrid(grid) as SpineObject;
            if (obj == null)
            {
                return;
            }
            Vector3 objworldpos = UnityEngine.Camera.main.WorldToViewportPoint(obj.transform.position);
            // Viewport coordinates run from 0 to 1 and are mapped to a 1280 by 720 space centred
            // on 0, then raised by EFFECT_UP_Y. Viewport (0.5, 0.75) gives x = 640 - 640 = 0 and y
            // = 540 - 360 + 50 = 230, with z 1.
            Vector3 objpos = new Vector3(objworldpos.x * 1280 - 1280 / 2, (objworldpos.y * 720 - (720 / 2)) + EFFECT_UP_Y, 1.0f);

            ImageObject imageObject = m_imageObjectPool[0];
            if (imageObject == null)
            {
                return;
            }

            m_imageObjectPool.Remove(imageObject);
            m_usedImageObjectList.Add(imageObject);

            imageObject.gameObject.SetActive(true);
            // The image uses SpriteList[0], is scaled to 120 and stays linked to the object while
            // it rises.
            imageObject.GetComponent<SpriteRenderer>().sprite = SpriteList[0];
            imageObject.SetLocalPos(objpos);
            imageObject.SetLocalScale(Vector2.one * 120);
            obj.SetLinkedObject(imageObject);

            // Rises EFFECT_UP_MOVE_Y units over EFFECT_UP_TIME seconds at constant speed. The
            // completion callback unlinks, hides, resets the scale and pools the image, so nothing
            // else needs to release it.
            LeanTween.moveLocalY(imageObject.gameObject, imageObject.transform.localPosition.y + EFFECT_UP_MOVE_Y, EFFECT_UP_TIME).setEase(LeanTweenType.linear).setOnComplete(() =>
            {
                obj.SetLinkedObject(null);
                imageObject.gameObject.SetActive(false);
                imageObject.SetLocalScale(Vector2.one);
                m_usedImageObjectList.Remove(imageObject);
                m_imageObjectPool.Add(imageObject);
            });

        }

        #endregion

        #region single image effect

        /// <summary>
        /// Shows a Complete effect on a dish's freshness effect for one second. It needs the grid
        /// object, its dish image and that image's effect, and returns quietly if any of them is
        /// missing.
        /// </summary>
        public void instantCompleteEffect(Grid grid)
        {
            SpineObject obj = Cook2.Tutorial.Single.TutorialLayer.InteriorLayer.GetDisposeObjectByGrid(grid) as SpineObject;
            if (obj == null)
            {
                return;
            }

            ImageObject imageObj = obj.GetLinkedObject() as ImageObject;

            if (imageObj == null)
                return;

            SpineObject effect = imageObj.GetLinkedObject() as SpineObject;
            if (effect == null)
            {
                return;
            }

            // The first general pool entry is taken without a type check, so the pool must start
            // with a SpineObject here.
            SpineObject completeEffect = m_objectPool[0] as SpineObject;
            m_objectPool.Remove(completeEffect);
            m_usedObjectList.Add(completeEffect);

            completeEffect.gameObject.SetActive(true);
            completeEffect.SetExtensionType(ObjectExtensionType.Effect);
            completeEffect.SetEffectType(RecipeEffectType.Complete, false, false);

            effect.SetLinkedObject(completeEffect);

            // After 1.0 s the callback unlinks the completion effect, clears its extension type,
            // hides it and moves it from the used list back to the pool.
            Single.Coroutine.WaitTime(
                () =>   // end event
                {
                    effect.SetLinkedObject(null);

                    completeEffect.SetExtensionType(ObjectExtensionType.None);
                    completeEffect.gameObject.SetActive(false);
                    m_objectPool.Add(completeEffect);
                    m_usedObjectList.Remove(completeEffect);
                    return;
                },
               1.0f
                );
        }
        #endregion
    }
}
