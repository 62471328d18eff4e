/*
 * Fills the chef info window from a CCharacterInfo and table data. OnInitialize looks up the
 * ability row, then the personality and talent rows by IDs held in it. OnNotify resets the layout,
 * hiding the experience, level and reset controls and the second talent. It then writes the
 * illustration, specialty, name, acquisition, personality, talent and description. OnNotify reads
 * the looked-up rows, so it depends on OnInitialize having run first.
 */
using UnityEngine;
using System;

public class ChefController_CharacterDataDetailInfo
	: Cook2.MVC.IController<CCharacterInfo, Cook2.Town.ChefView_InfoWindow>
{
	ChefAbilityData abilityData;
	ChefPersonalityData personalityData;
	ChefTalentData talentData;

	protected override void OnInitialize()
	{
		base.OnInitialize();

		// 카드 데이터를 가져옵니다.
		abilityData = Single.Table.GetChefAbilityData(model.abilityID);
		if (abilityData.Equals(null))
		{
			if (SelectServerSetting.m_ShowLog) UnityEngine.Debug.LogException(new Exception("Collection Chef DetailInfo - Not Found Chef AbilityData"));
			return;
		}

		// 카드 성격 데이터를 가져옵니다.
		personalityData = Single.Table.GetChefPersonalityData(abilityData.personalityID);
		// Personality and talent IDs come from the ability row, so the chain stops at the first
		// lookup that fails and leaves the later rows unset.
		if (personalityData.Equals(null))
		{
			if (SelectServerSetting.m_ShowLog) UnityEngine.Debug.LogException(new Exception("Collection Chef DetailInfo - Not Found Chef PersonalityData"));
			return;
		}

		// 카드 특성 데이터를 가져옵니다.
		talentData = Single.Table.GetChefTalentData(abilityData.talentID);
		if (talentData.Equals(null))
		{
			if (SelectServerSetting.m_ShowLog) UnityEngine.Debug.LogException(new Exception("Collection Chef DetailInfo - Not Found Chef talentData"));
			return;
		}
	}

	protected override void OnNotify()
	{
		base.OnNotify();

		// 화면을 초기화 한다.
		view.resetButton.SetVisible(false);
		view.experienceBar.SetVisible(false);
		view.talent1.SetActive(false);
		view.acquireTitleLabel.SetVisible(true);
		view.acquireDescriptionLabel.SetVisible(true);
		view.explanation.SetActive(true);
		view.levelImage.SetVisible(false);
		view.maxLevelImage.SetVisible(false);

		// The layout reset above runs even when the model is missing. Below, RetentionIndex above
		// -1 is passed to SetChef as true: 0 gives true, -1 gives false.
		if (model == null)
		{
			if (SelectServerSetting.m_ShowLog) UnityEngine.Debug.LogException(new Exception("Collection Chef DetailInfo - Not Found Chef Model"));
			return;
		}

		// 카드 일러스트를 설정합니다.
		view.SetChef(model.ResourcePath, model.RetentionIndex > -1);

		// 카드 보유 특기를 설정합니다.
		view.SetSpecialtyIcon(abilityData.specialty);

		// 카드 이름을 설정합니다.
		view.SetName(StringUtility.InsertNewLine(Single.Table.GetString(model.NameIndex), 10));

		// 카드 획득처를 설정합니다.
		view.SetAcquire((uint)model.GainIndex);

		// 카드 보유 특기를 설정합니다.
		view.SetSpecialty(abilityData.specialty);

		// 카드 성격을 설정합니다.
		view.SetPersonality(personalityData.nameStringID, personalityData.descriptionStringID, personalityData.resourceName);

		// 카드 특성을 설정합니다.
		view.SetTalent1(talentData.nameStringID, talentData.descriptionStringID, talentData.resourceName);

		// 카드 설명을 설정합니다.
		view.SetExplanation(model.DescriptionIndex);
	}
}
