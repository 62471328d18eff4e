/*
 * Two pieces of town-side code: a small recipe card view and an in-memory inventory of objects.
 * Create loads the card from a prefab resource, initializes it and binds a recipe model. OnNotify
 * then copies the model's name, star rating and sprite into the UI, and Release unbinds the model
 * before destroying the GameObject. The inventory stores objects keyed by their unique ID, while
 * most queries scan every entry and match on the uint object ID, which several entries can share.
 * Possession limits are read from the object table, and a limit of zero means no limit.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Town
{
    public class RecipeView_MiniCard : Cook2.MVC.IViewComponent<CUserRecipeInfo>
    {
        public Text nameText;
        public Text starText;
        public Text percentText;
        public Image cardImage;
        public Image recipeImage;
        public Image coverImage;
        public Image lockImage;

        /// <summary>
        /// Calls Initialize and then SetModel, in that order, so the returned component is already
        /// bound to the given recipe.
        /// </summary>
        public static RecipeView_MiniCard Create(CUserRecipeInfo recipe)
        {
            RecipeView_MiniCard _object = Single.Resource.GetGameObject("RecipeView_MiniCard").GetComponent<RecipeView_MiniCard>();
            _object.Initialize();
            _object.SetModel(recipe);
            return _object;
        }

        /// <summary>
        /// Unbinds the model first and then destroys the card's whole GameObject, so the card must
        /// not be touched after this call.
        /// </summary>
        public static void Release(RecipeView_MiniCard card)
        {
            card.Release();
            Object.Destroy(card.gameObject);
        }

        protected override void OnNotify()
        {
            // Passes the name through StringUtility.InsertNewLine with an argument of 10 before it
            // is shown on the card.
            nameText.text = StringUtility.InsertNewLine(model.GetName(), 10);
            starText.text = model.GetRareStar().ToString();
            recipeImage.sprite = model.GetRecipeSprite();
        }
    }
}
namespace Cook2.Town
{
    using UnityEngine;
    using UnityEngine.Events;
    
    /// <summary>
    /// Entries are keyed by the ulong unique ID; the uint object ID only names a kind and can
    /// repeat across entries.
    /// </summary>
    public class CobjectInvenModel : Cook2.MVC.IModel
    {
        private Inventory<ulong, CobjectModel> m_inven = new Inventory<ulong, CobjectModel>();
        public UnityEvent onInvenChange = new UnityEvent();
    
        /// <summary>
        /// Keeps one entry per object ID, and a later entry in enumeration order overwrites an
        /// earlier one. With two objects of ID 5, only the one enumerated last ends up in the list,
        /// and the list order follows dictionary enumeration.
        /// </summary>
        public System.Collections.Generic.List<CobjectModel> ToList()
        {
            var _dict = new System.Collections.Generic.Dictionary<ulong, CobjectModel>(m_inven.Count());
            foreach (CobjectModel _object in m_inven.ToDictionary().Values)
            {
                _dict[_object.GetID()] = _object;
            }
            return new System.Collections.Generic.List<CobjectModel>(_dict.Values);
        }
    
        /// <summary>
        /// An object whose unique ID is already stored is ignored without error, so adding the same
        /// object twice leaves the count unchanged.
        /// </summary>
        public void Add(CobjectModel cobject)
        {
            if (m_inven.HasItem(cobject.GetUniqueID()) == true)
            {
                return;
            }
            m_inven.AddItem(cobject.GetUniqueID(), cobject);
        }
    
        public void Remove(ulong uniqueID)
        {
            m_inven.RemoveItem(uniqueID);
        }
    
        public void Clear()
        {
            m_inven.ClearItems();
        }
    
        public bool Has(CobjectModel cobject)
        {
            return m_inven.HasItem(cobject.GetUniqueID());
        }
    
        /// <summary>
        /// Overload choice depends on the argument type: a uint runs this scan by kind, and a ulong
        /// looks up by unique ID. When several entries share the kind, enumeration order decides
        /// which one is returned; null means none matched.
        /// </summary>
        public CobjectModel Get(uint cobjectID)
        {
            foreach (CobjectModel _object in m_inven.ToDictionary().Values)
            {
                if (_object.GetID() == cobjectID)
                {
                    return _object;
                }
            }
            return null;
        }
    
        /// <summary>
        /// Checking HasItem first makes a missing key return null instead of reaching GetItem.
        /// </summary>
        public CobjectModel Get(ulong cobjectUniqueID)
        {
            if (m_inven.HasItem(cobjectUniqueID) == false)
            {
                return null;
            }
            return m_inven.GetItem(cobjectUniqueID);
        }
    
        /// <summary>
        /// Counts entries of this kind in any location, not only those in possession.
        /// </summary>
        public int GetTotalCount(uint cobjectID)
        {
            int _count = 0;
            foreach (CobjectModel _object in m_inven.ToDictionary().Values)
            {
                if (_object.GetID() == cobjectID)
                {
                    _count++;
                }
            }
            return _count;
        }
    
        public int GetEnabledCount(uint cobjectID)
        {
            int _count = 0;
            foreach (CobjectModel _object in m_inven.ToDictionary().Values)
            {
                if (_object.GetID() == cobjectID && _object.GetLocation() == (byte)eObjectLocation.ePossession)
                {
                    _count++;
                }
            }
            return _count;
        }
    
        /// <summary>
        /// maxCount is tested before each entry, so 0 returns an empty list. With maxCount 2 and
        /// three possessed matches, two IDs are returned and the loop stops. A negative maxCount
        /// never reaches 0 by decrementing, so every match is returned.
        /// </summary>
        public System.Collections.Generic.List<ulong> GetEnabledCobjectIDs(uint cobjectID, int maxCount)
        {
            System.Collections.Generic.List<ulong> _list = new System.Collections.Generic.List<ulong>();
            foreach (CobjectModel _object in m_inven.ToDictionary().Values)
            {
                if (maxCount == 0)
                {
                    break;
                }
                if (_object.GetID() == cobjectID && _object.GetLocation() == (byte)eObjectLocation.ePossession)
                {
                    maxCount -= 1;
                    _list.Add(_object.GetUniqueID());
                }
            }
            return _list;
        }
    
        /// <summary>
        /// Full once the count across all locations reaches the limit: with a limit of 3, holding 3
        /// returns true.
        /// </summary>
        public bool IsFull(uint cobjectID)
        {
            ObjectInfo _info = Single.Table.GetObjectInfo(cobjectID);
            if(_info.PossessionLimit == 0)
            {
                return false;
            }
            return GetTotalCount(cobjectID) >= _info.PossessionLimit;
        }
    
        public bool IsOverTotalCount(uint cobjectID)
        {
            ObjectInfo _info = Single.Table.GetObjectInfo(cobjectID);
            if (_info.PossessionLimit == 0)
            {
                return false;
            }
            // Adds two dispose counts from the user singleton to the inventory count, so 2 held +
            // 1 + 0 against a limit of 3 already returns true.
            int count = GetTotalCount(cobjectID) + Single.User.GetDisposeObjectCount(cobjectID) + Single.User.GetOtherDisposeObjectCount(cobjectID);
            return count >= _info.PossessionLimit;
        }
    }
}
