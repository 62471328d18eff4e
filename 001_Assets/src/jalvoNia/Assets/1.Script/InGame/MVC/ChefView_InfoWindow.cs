using System;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using Cook2.Framework.UI;

namespace Cook2.Town
{
	/// <summary>
	/// 셰프 상세 창 : 일러스트(Spine), 이름, 레벨과 경험치, 특기, 성격, 특성 1/2, 획득처/설명, 레벨 초기화 버튼.
	/// 보유 셰프는 ChefController_UserDataDetailInfo(ChefModel), 도감은 ChefController_CharacterDataDetailInfo(CCharacterInfo) 가 채운다.
	/// </summary>
	public class ChefView_InfoWindow : IWindowView
	{
		private const string SPECIALTY_ICON_PREFIX = "icon_specialty0_";

		public SkeletonGraphic chefSpine;
		public Text nameLabel;

		public Image levelImage;
		public Image maxLevelImage;
		public Text levelLabel;
		public Slider experienceBar;
		public Text experienceLabel;

		public Image specialtyIcon;
		public Image specialtyImage;

		public Image personalityIcon;
		public Text personalityNameLabel;
		public Text personalityDescriptionLabel;

		public GameObject talent0;
		public Image talent0Icon;
		public Text talent0NameLabel;
		public Text talent0DescriptionLabel;

		public GameObject talent1;
		public Image talent1Icon;
		public Text talent1NameLabel;
		public Text talent1DescriptionLabel;

		public Text acquireTitleLabel;
		public Text acquireDescriptionLabel;

		public GameObject explanation;
		public Text explanationLabel;

		public CKButton resetButton;
		public Text resetPriceLabel;

		private uint m_ChefResetPrice = 0;

		// 레벨 초기화 비용 (코인) : SetResetButton 에서 정한다
		public uint ChefResetPrice
		{
			get { return m_ChefResetPrice; }
		}

		public void SetChef(string resourcePath, bool isOwned)
		{
			if (chefSpine == null)
				return;

			chefSpine.skeletonDataAsset = Single.Resource.GetSkeleton(resourcePath);
			chefSpine.Initialize(true);
			// 아직 얻지 못한 셰프는 그림자로
			chefSpine.color = isOwned ? Color.white : Color.black;
		}

		public void SetName(string name)
		{
			if (nameLabel != null)
				nameLabel.text = name;
		}

		public void SetLevel(int level)
		{
			bool isMax = Single.Table.GetChefLevelData(level + 1) == null;

			if (levelImage != null) levelImage.SetVisible(!isMax);
			if (maxLevelImage != null) maxLevelImage.SetVisible(isMax);
			if (levelLabel != null) levelLabel.text = level.ToString();
		}

		public void SetExperienceBar(ChefModel model)
		{
			if (experienceBar == null)
				return;

			float next = model.GetNextLevelExp();
			float current = model.GetCurrentExp();
			experienceBar.value = (next > 0f) ? Mathf.Clamp01(current / next) : 1f;

			if (experienceLabel != null)
				experienceLabel.text = (next > 0f) ? string.Format("{0}/{1}", (int)current, (int)next) : string.Empty;
		}

		// 레벨 1 셰프는 초기화할 것이 없다
		public void SetResetButton(int level)
		{
			m_ChefResetPrice = new XMLLevelResetCostInfoDB().GetChefLevelResetCost();

			if (resetPriceLabel != null)
				resetPriceLabel.text = m_ChefResetPrice.ToString();

			if (resetButton != null)
				resetButton.interactable = level > 1;
		}

		public void SetSpecialtyIcon(PlantationTag specialty)
		{
			if (specialtyIcon != null)
				specialtyIcon.sprite = Single.Resource.GetSprite(SPECIALTY_ICON_PREFIX + specialty.ToString().ToLower());
		}

		public void SetSpecialty(PlantationTag specialty)
		{
			if (specialtyImage != null)
			{
				specialtyImage.sprite = Single.Resource.GetSprite(SPECIALTY_ICON_PREFIX + specialty.ToString().ToLower());
				specialtyImage.SetVisible(specialty != PlantationTag.Empty);
			}
		}

		public void SetPersonality(uint nameStringID, uint descriptionStringID, string resourceName)
		{
			setAbility(personalityIcon, personalityNameLabel, personalityDescriptionLabel, nameStringID, descriptionStringID, resourceName);
		}

		public void SetTalent1(uint nameStringID, uint descriptionStringID, string resourceName)
		{
			setAbility(talent0Icon, talent0NameLabel, talent0DescriptionLabel, nameStringID, descriptionStringID, resourceName);
		}

		public void SetTalent2(uint nameStringID, uint descriptionStringID, string resourceName)
		{
			setAbility(talent1Icon, talent1NameLabel, talent1DescriptionLabel, nameStringID, descriptionStringID, resourceName);
		}

		public void SetAcquire(uint gainStringID)
		{
			if (acquireDescriptionLabel != null)
				acquireDescriptionLabel.text = Single.Table.GetString(gainStringID);
		}

		public void SetExplanation(uint descriptionStringID)
		{
			if (explanationLabel != null)
				explanationLabel.text = Single.Table.GetString(descriptionStringID);
		}

		private void setAbility(Image icon, Text nameLabel, Text descriptionLabel, uint nameStringID, uint descriptionStringID, string resourceName)
		{
			if (icon != null) icon.sprite = Single.Resource.GetSprite(resourceName);
			if (nameLabel != null) nameLabel.text = Single.Table.GetString(nameStringID);
			if (descriptionLabel != null) descriptionLabel.text = Single.Table.GetString(descriptionStringID).Replace("^", "\n");
		}
	}
}
