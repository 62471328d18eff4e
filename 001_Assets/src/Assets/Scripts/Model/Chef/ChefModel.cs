/*
 * Holds one chef's server packet together with the table rows derived from it, and tracks the
 * chef's activity state. Both constructors and Reset go through SetPacketData. SetPacketData
 * stores the packet, resolves the character, ability, personality and two talent rows in a chain,
 * then derives the state from the location, starting the shared timer for plantation locations.
 * The timer is not owned by the model: TimerManager hands it out by unique ID, and the state
 * setters start or stop it. A static extension maps a location to its plantation tag.
 */
using Cook2;
using Cook2Network;
using Cook2.MVC;
using GameProtocol;
using UnityEngine;

namespace Cook2
{

    public class ChefModel : IModel
    {
        /// <summary>
        /// Location changes are written straight into this packet, so it is the single source for
        /// level, exp, location and talent id.
        /// </summary>
        public NChefInfo m_packetData;

        public CCharacterInfo m_characterData;
        public ChefAbilityData m_abilityData;
        public ChefPersonalityData m_personalityData;
        /// <summary>
        /// Talent 0 comes from the ability table. Talent 1 comes from the packet's ChefExtendTalent
        /// and can be absent, so its getters check for null or an id of 0 or less.
        /// </summary>
        public ChefTalentData m_talent0Data;
        public ChefTalentData m_talent1Data;

        /// <summary>
        /// Assigned directly for restaurant and default locations, and through SetState for
        /// plantation changes.
        /// </summary>
        public ChefState state;

        public ChefModel(NChefInfo packetData)
        {
            SetPacketData(packetData);
        }

        /// <summary>
        /// Copies the ChefInfo fields into a new NChefInfo so that both constructors share the same
        /// loading path.
        /// </summary>
        public ChefModel(ChefInfo info)
        {
            NChefInfo pkInfo = new NChefInfo();
            pkInfo.CharacterId = info.CharacterId;
            pkInfo.CharacterUniqueId = info.CharacterUniqueId;
            pkInfo.ChefExp = info.ChefExp;
            pkInfo.ChefExtendTalent = info.ChefExtendTalent;
            pkInfo.ChefId = info.ChefId;
            pkInfo.ChefLevel = info.ChefLevel;
            pkInfo.ChefLocation = info.ChefLocation;
            pkInfo.PlantingEndTimeTicks = info.PlantingEndTimeTicks;

            SetPacketData(pkInfo);
        }

        /// <summary>
        /// Looked up on each access using the unique ID cast to int, so every model with the same
        /// ID gets the same timer.
        /// </summary>
        public Timer timer { get { return TimerManager.GetTimer((int)GetUniqueID()); } }

        public PlantationTag plantation;

        /// <summary>
        /// Builds a new packet instead of changing the old one. It keeps the IDs, location and
        /// planting end time and sets level 1, exp 0 and extend talent 0. SetPacketData then
        /// reloads talent 1 from id 0 and notifies.
        /// </summary>
        public void Reset()
        {
            NChefInfo pkInfo = new NChefInfo();
            pkInfo.CharacterId = m_packetData.CharacterId;
            pkInfo.CharacterUniqueId = m_packetData.CharacterUniqueId;
            pkInfo.ChefExp = 0;
            pkInfo.ChefExtendTalent = 0;
            pkInfo.ChefId = m_packetData.ChefId;
            pkInfo.ChefLevel = 1;
            pkInfo.ChefLocation = m_packetData.ChefLocation;
            pkInfo.PlantingEndTimeTicks = m_packetData.PlantingEndTimeTicks;

            SetPacketData(pkInfo);
        }

        public ulong GetUniqueID() { return m_packetData.CharacterUniqueId; }

        public ulong GetCharacterID() { return m_packetData.CharacterId; }

        public string GetName() { return Single.Table.GetString(m_characterData.NameIndex); }

        public string GetDescription() { return Single.Table.GetString(m_characterData.DescriptionIndex); }

        public int GetLevel() { return m_packetData.ChefLevel; }

        public float GetCurrentExp() { return m_packetData.ChefExp; }

        /// <summary>
        /// Reads the level table row for the current level, for example the row for level 3 when
        /// the chef is level 3.
        /// </summary>
        public float GetNextLevelExp() { return Single.Table.GetChefLevelData(GetLevel()).nextLevelExp; }

        public PlantationTag GetSpecialty() { return m_abilityData.specialty; }

        public CharacterLocation GetLocation() { return (CharacterLocation)m_packetData.ChefLocation; }
        /// <summary>
        /// Changes only the packet; it neither recomputes state nor notifies.
        /// </summary>
        public void SetLocation(CharacterLocation location) { m_packetData.ChefLocation = (int)location; }
        public string GetPersonalityName() { return Single.Table.GetString(m_personalityData.nameStringID); }

        public string GetPersonalityDescription() { return Single.Table.GetString(m_personalityData.descriptionStringID); }

        public Sprite GetPersonalitySprite() { return Single.Resource.GetSprite(m_personalityData.resourceName); }

        public string GetTalent0Name() { return Single.Table.GetString(m_talent0Data.nameStringID); }

        public string GetTalent0Description() { return Single.Table.GetString(m_talent0Data.descriptionStringID); }

        public Sprite GetTalent0Sprite() { return Single.Resource.GetSprite(m_talent0Data.resourceName); }

        public string GetTalent1Name()
        {
            // When there is no second talent, a fixed table string is shown in place of the name.
            return (m_talent1Data == null || m_talent1Data.id <= 0) ? Single.Table.GetString(4070003u) : Single.Table.GetString(m_talent1Data.nameStringID);
        }

        public string GetTalent1Description()
        {
            return (m_talent1Data == null || m_talent1Data.id <= 0) ? Single.Table.GetString(4070003u) : Single.Table.GetString(m_talent1Data.descriptionStringID);
        }

        public Sprite GetTalent1Sprite()
        {
            // Returns null when there is no second talent; the card view replaces it with a
            // question-mark icon.
            return (m_talent1Data == null || m_talent1Data.id <= 0) ? null : Single.Resource.GetSprite(m_talent1Data.resourceName);
        }

        public SkeletonDataAsset GetSpineData() { return Single.Resource.GetSkeleton(m_characterData.ResourcePath); }

        public float GetApplyExp() { return m_personalityData.applyExp; }
        public float GetApplyTime() { return m_personalityData.applyTime; }
        public float GetApplyQuantity() { return m_personalityData.applyQuantity; }
        public int GetAddTool() { return m_personalityData.addTool; }

        public bool isPersonalityEffect { get; set; }
        /// <summary>
        /// The lookups must run in this order because each one uses an id from the row before it.
        /// For example, location Pasture starts the timer with PlantingEndTimeTicks under
        /// PlantationTag.Ranch and sets state Planting. Floor1 to Floor3 and BFloor1 give
        /// RestaurantWorking, and every other location, including Store and Inventory, gives None.
        /// The final Notify covers the branches that assign state without notifying.
        /// </summary>
        public void SetPacketData(NChefInfo packetData)
        {
            m_packetData = packetData;
            m_characterData = Single.Table.GetCharacterInfo(packetData.CharacterId);
            m_abilityData = Single.Table.GetChefAbilityData(m_characterData.abilityID);
            m_personalityData = Single.Table.GetChefPersonalityData(m_abilityData.personalityID);
            m_talent0Data = Single.Table.GetChefTalentData(m_abilityData.talentID);
            m_talent1Data = Single.Table.GetChefTalentData(packetData.ChefExtendTalent);

            CharacterLocation location = (CharacterLocation)packetData.ChefLocation;
            switch (location)
            {
                case CharacterLocation.Farm: SetPlanting(PlantationTag.Farm, packetData.PlantingEndTimeTicks); break;
                case CharacterLocation.Pasture: SetPlanting(PlantationTag.Ranch, packetData.PlantingEndTimeTicks); break;
                case CharacterLocation.Fishing: SetPlanting(PlantationTag.Fishing, packetData.PlantingEndTimeTicks); break;
                case CharacterLocation.Forest: SetPlanting(PlantationTag.Forest, packetData.PlantingEndTimeTicks); break;
                case CharacterLocation.Mine: SetPlanting(PlantationTag.Mine, packetData.PlantingEndTimeTicks); break;

                case CharacterLocation.Floor1:
                case CharacterLocation.Floor2:
                case CharacterLocation.Floor3:
                case CharacterLocation.BFloor1:
                    state = ChefState.RestaurantWorking;
                    break;

                default: state = ChefState.None; break;
            }

            Notify();
        }

        /// <summary>
        /// Records the plantation, starts the shared timer toward endTick and moves to Planting,
        /// which notifies only if the state changed.
        /// </summary>
        public void SetPlanting(PlantationTag plantationTag, long endTick)
        {
            plantation = plantationTag;
            
            timer.Start(endTick);

            SetState(ChefState.Planting);
        }

        public void SetComplete()
        {
            timer.Stop();

            SetState(ChefState.Complete);
        }

        /// <summary>
        /// Stops the timer and returns the chef to Inventory with state None.
        /// </summary>
        public void SetReady()
        {
            timer.Stop();
            
            SetLocation(CharacterLocation.Inventory);
            SetState(ChefState.None);
        }

        /// <summary>
        /// Observers are notified only when the state actually changes, so repeated calls with the
        /// same state are silent.
        /// </summary>
        void SetState(ChefState nextState)
        {
            if (state == nextState)
                return;

            state = nextState;
            Notify();
        }
    }
}

public static class ChefModelExtension
{
    /// <summary>
    /// Pasture maps to Ranch. Restaurant floors, Store and any other location give Empty.
    /// </summary>
    public static PlantationTag ToPlantationTag(this CharacterLocation location)
    {
        if (location == CharacterLocation.Farm)
            return PlantationTag.Farm;
        if (location == CharacterLocation.Forest)
            return PlantationTag.Forest;
        if (location == CharacterLocation.Mine)
            return PlantationTag.Mine;
        if (location == CharacterLocation.Pasture)
            return PlantationTag.Ranch;
        if (location == CharacterLocation.Fishing)
            return PlantationTag.Fishing;

        return PlantationTag.Empty;
    }
}
