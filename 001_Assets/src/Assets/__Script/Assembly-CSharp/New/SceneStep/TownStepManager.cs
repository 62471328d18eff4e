/*
 * Runs the town scene as a set of steps such as the world map, shop and farm. Each step is an
 * ISceneStep loaded from a prefab the first time it is asked for, then cached and ticked every
 * frame. GoTo does a transition in this order: close the current step, record the previous one,
 * notify change listeners, drop listeners queued for removal, then open the new step. Listeners
 * removed through RemoveEventToChangeStep are only queued, and leave the list after the next
 * notification pass. The class also toggles the world-map backdrop objects and checks whether a
 * ranking event covers a plantation specialty.
 */
using System;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;
using UnityEngine;

public class TownStepManager : CKSingleton<TownStepManager>
{
	[HideInInspector]
	public eTownStep m_eCurrentStep;

	[HideInInspector]
	public eTownStep m_eBeforeStep;

	[HideInInspector]
	public bool m_goRestaurant;

	public GameObject Bg;

	public GameObject CloudBg;

	public GameObject Cloud;

	public GameObject Main;

	/// <summary>
	/// Cache of loaded steps, filled by GetStep. An entry is added even when the prefab lookup
	/// returns null, so later calls return that cached null without trying to load again.
	/// </summary>
	private Dictionary<eTownStep, Cook2.Town.ISceneStep> m_dicSteps = new Dictionary<eTownStep, Cook2.Town.ISceneStep>();

	private List<Action<eTownStep, eTownStep>> m_pEventChangeStep = new List<Action<eTownStep, eTownStep>>();

	/// <summary>
	/// Listeners waiting to be removed. They stay in m_pEventChangeStep and keep receiving calls
	/// until GoTo has finished notifying.
	/// </summary>
	private List<Action<eTownStep, eTownStep>> m_pRemoveEventChageStep = new List<Action<eTownStep, eTownStep>>();

	public override void OnInitialize()
	{
		m_goRestaurant = false;
		Single.GameInfo.SetIgnoreTownInputEvent(false);
	}

	public override void OnFinalize()
	{
		m_goRestaurant = false;
		Single.FishingToolTimer.DoDestroy();
	}

	/// <summary>
	/// Opens the world map only when no step was chosen before Start runs.
	/// </summary>
	private void Start()
	{
		// 마을 씬에 들어오면 월드맵부터
		if (m_eCurrentStep == eTownStep.None)
		{
			GoTo(eTownStep.WorldMap);
		}
	}

	private void Update()
	{
		update(Time.deltaTime);
	}

	/// <summary>
	/// Returns null for None. Otherwise, on first request it loads the prefab named by
	/// GetPrefabName, parents it under this manager and calls Initialize once.
	/// </summary>
	public Cook2.Town.ISceneStep GetStep(eTownStep eStep)
	{
		if (eStep == eTownStep.None)
		{
			return null;
		}
		if (!m_dicSteps.ContainsKey(eStep))
		{
			Cook2.Town.ISceneStep objectComponent = Single.Resource.GetObjectComponent<Cook2.Town.ISceneStep>(GetPrefabName(eStep));
			if ((UnityEngine.Object)null != (UnityEngine.Object)objectComponent)
			{
				objectComponent.transform.SetParent(base.transform);
				objectComponent.Initialize();
			}
			m_dicSteps.Add(eStep, objectComponent);
		}
		return m_dicSteps[eStep];
	}

	public Cook2.Town.ISceneStep GetCurrent()
	{
		return GetStep(m_eCurrentStep);
	}

	/// <summary>
	/// Returns null when there is no current step, and also when the current step is not a T,
	/// because of the as cast.
	/// </summary>
	public T GetCurrent<T>() where T : Cook2.Town.ISceneStep
	{
		Cook2.Town.ISceneStep current = GetCurrent();
		if ((UnityEngine.Object)null == (UnityEngine.Object)current)
		{
			return (T)null;
		}
		return current as T;
	}

	public void AddEventToChangeStep(Action<eTownStep, eTownStep> pAction)
	{
		m_pEventChangeStep.Add(pAction);
	}

	/// <summary>
	/// The action is queued only if it is registered and not already queued. GoTo removes it after
	/// its callbacks have run.
	/// </summary>
	public void RemoveEventToChangeStep(Action<eTownStep, eTownStep> pAction)
	{
		if (m_pEventChangeStep.Contains(pAction) && !m_pRemoveEventChageStep.Contains(pAction))
		{
			m_pRemoveEventChageStep.Add(pAction);
		}
	}

	/// <summary>
	/// Does nothing if the target is already current. If the target step cannot be loaded, it logs
	/// when logging is on and leaves all state unchanged.
	/// </summary>
	public void GoTo(eTownStep eChangeStep, CShopMenuTabType menuTab = CShopMenuTabType.Item)
	{
		if (((Enum)m_eCurrentStep).Equals((object)eChangeStep))
		{
			return;
		}
		Cook2.Town.ISceneStep step = GetStep(eChangeStep);
		if ((UnityEngine.Object)null == (UnityEngine.Object)step)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogErrorFormat("[StepManager] ChangeStep({0}) not found!", eChangeStep);
			}
			return;
		}
		Cook2.Town.ISceneStep step2 = GetStep(m_eCurrentStep);
		// When moving from WorldMap to StoreHouse, the world map step is not closed.
		if ((UnityEngine.Object)null != (UnityEngine.Object)step2 && (m_eCurrentStep != eTownStep.WorldMap || eChangeStep != eTownStep.StoreHouse))
		{
			step2.Close();
		}
		// State changes before listeners run, so listeners and GetCurrent already see the new
		// step. For example, moving from WorldMap to Shop calls each listener with (WorldMap,
		// Shop).
		m_eBeforeStep = m_eCurrentStep;
		m_eCurrentStep = eChangeStep;
		for (int i = 0; i < m_pEventChangeStep.Count; i++)
		{
			m_pEventChangeStep[i](m_eBeforeStep, m_eCurrentStep);
		}
		// Pending removals are applied only here, after every listener has run. This lets a
		// listener remove itself from inside its own callback.
		while (0 < m_pRemoveEventChageStep.Count)
		{
			Action<eTownStep, eTownStep> item = m_pRemoveEventChageStep[0];
			m_pRemoveEventChageStep.Remove(item);
			m_pEventChangeStep.Remove(item);
		}
		// The shop tab is set before Open, so the shop opens on the requested tab.
		if (eChangeStep == eTownStep.Shop)
		{
			(step as Cook2.Town.TownStep_Shop).menuTab = menuTab;
		}
		// The float icon, keyed by the step's name, is shown for every step except Loading,
		// Academy, PiyopiShop and StoreHouse.
		if (m_eCurrentStep != eTownStep.Loading && m_eCurrentStep != eTownStep.Academy && m_eCurrentStep != eTownStep.PiyopiShop && m_eCurrentStep != eTownStep.StoreHouse)
		{
			Single.Orca.ShowFloatIcon(m_eCurrentStep.ToString());
		}
		step.Open();
	}

	public bool IsCurrentStep(eTownStep eStep)
	{
		return m_eCurrentStep == eStep;
	}

	/// <summary>
	/// Ticks every cached step each frame, including steps that are not currently open.
	/// </summary>
	public void update(float deltaTime)
	{
		using (Dictionary<eTownStep, Cook2.Town.ISceneStep>.Enumerator enumerator = m_dicSteps.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<eTownStep, Cook2.Town.ISceneStep> current = enumerator.Current;
				current.Value.update(deltaTime);
			}
		}
	}

	/// <summary>
	/// Toggles the four backdrop objects to the given value. The world map step itself gets
	/// SetVisible(false) whatever the argument is.
	/// </summary>
	public void SetVisibleWorldMap(bool visible)
	{
		if (Bg != null)
		{
			Bg.SetActive(visible);
		}
		if (CloudBg != null)
		{
			CloudBg.SetActive(visible);
		}
		if (Cloud != null)
		{
			Cloud.SetActive(visible);
		}
		if (Main != null)
		{
			Main.SetActive(visible);
		}
		Cook2.Town.ISceneStep step = GetStep(eTownStep.WorldMap);
		if (!(step == null))
		{
			step.SetVisible(false);
		}
	}

	/// <summary>
	/// Any step without a case, None included, maps to an empty name.
	/// </summary>
	private string GetPrefabName(eTownStep eStep)
	{
		eTownStep eTownStep = eStep;
		switch (eTownStep)
		{
		case eTownStep.Academy:
			return "TownStep_Academy";
		case eTownStep.Farm:
			return "TownStep_Farm";
		case eTownStep.Fishing:
			return "TownStep_Fishing";
		case eTownStep.Forest:
			return "TownStep_Forest";
		case eTownStep.Loading:
			return "TownStep_Loading";
		case eTownStep.Mine:
			return "TownStep_Mine";
		case eTownStep.PiyopiShop:
			return "TownStep_PiyopiShop";
		case eTownStep.Ranch:
			return "TownStep_Ranch";
		case eTownStep.Restaurant:
			return "TownStep_Restaurant";
		case eTownStep.Shop:
			return "TownStep_Shop";
		case eTownStep.StoreHouse:
			return "TownStep_StoreHouse";
		case eTownStep.WorldMap:
			return "TownStep_WorldMap";
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// Returns true if any ranking entry is active now, with both ends of the window inclusive. The
	/// entry must also match the specialty or be All, and have plantation type 0 or 2. For example,
	/// an entry with start ≤ now ≤ end, Specialty All and PlantationType 2 gives true for any
	/// specialty.
	/// </summary>
	public bool IsEventIncluded(PlantSpecialtyType specialtyType)
	{
		if (Single.User.m_pRankingData != null && Single.User.m_pRankingData.Count > 0)
		{
			for (int i = 0; i < Single.User.m_pRankingData.Count; i++)
			{
				RankingData rankingData = Single.User.m_pRankingData[i];
				DateTime now = ServerTime.Now;
				if (now.Ticks >= rankingData.StartDateTicks && ServerTime.Now.Ticks <= rankingData.EndDateTicks && (rankingData.Specialty == PlantSpecialtyType.All || rankingData.Specialty == specialtyType) && (rankingData.PlantationType == 0 || (int)rankingData.PlantationType == 2))
				{
					return true;
				}
			}
		}
		return false;
	}
}
