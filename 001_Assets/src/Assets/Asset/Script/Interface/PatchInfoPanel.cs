/*
 * Pages through character explanation entries from XMLCharacterExplainInfoDB, showing each entry's
 * name, description and matching sprite. The table is built and loaded on the first bring-in, and
 * later openings reuse it. After bring-in the index starts at 0. Each shown entry schedules
 * changeNextID through Invoke after 10 seconds, which advances the index and schedules again, so
 * pages turn on their own. The arrow buttons cancel that pending call, step the index by one and
 * show the result, which restarts the 10-second wait; dismissal also cancels it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PatchInfoPanel : BasePanel
{
	private const float TIME_AUTO_PAGING = 10f;

	public Button Button_Right;
	public Button Button_Left;
	public Image Image_Character;
	public Text Text_Name;
	public Text Text_Description;

	public CharacterExplainImageInfo[] ImageInfoList;

	private int m_currentIndex;
	private XMLCharacterExplainInfoDB m_table;

	protected override void onStartBringIn()
	{
		if (Text_Name != null)
		{
			Text_Name.text = string.Empty;
		}
		if (Text_Description != null)
		{
			Text_Description.text = string.Empty;
		}
		if (Image_Character != null)
		{
			Image_Character.gameObject.SetActive(false);
		}
		if (Button_Right != null)
		{
			Button_Right.enabled = false;
		}
		if (Button_Left != null)
		{
			Button_Left.enabled = false;
		}

		if(null == m_table)
		{
			m_table = new XMLCharacterExplainInfoDB();

			List<Func<bool?>> list = new List<Func<bool?>>();
			list.Add(()=>{ return m_table.LoadStatic(); });
			list.Add(()=>{ return m_table.LoadBytes(m_table.m_strByteFileName); });

			// The base bring-in runs once for each loader that returns true; if both loaders
			// return null or false, it does not run at all.
			for(int i=0; i<list.Count; ++i)
			{
				bool? ret = list[i]();
				if(ret != null && (bool)ret == true)
				{
					base.onStartBringIn();
				}
			}
		}
		else
		{
			base.onStartBringIn();
		}
	}

	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();
		m_currentIndex = 0;
		appliedCurrentData();

		if (Button_Right != null)
		{
			// Clearing first keeps repeated openings from stacking extra handlers on the same
			// button.
			Button_Right.onClick.RemoveAllListeners();
			Button_Right.onClick.AddListener(delegate
				{
					base.CancelInvoke("changeNextID");
					m_currentIndex++;
					appliedCurrentData();
				});
			Button_Right.enabled = true;
		}
		if (Button_Left != null)
		{
			Button_Left.onClick.RemoveAllListeners();
			Button_Left.onClick.AddListener(delegate
				{
					base.CancelInvoke("changeNextID");
					m_currentIndex--;
					appliedCurrentData();
				});
			Button_Left.enabled = true;
		}
	}

	protected override void onStartDismiss()
	{
		base.onStartDismiss();
		if (Button_Right != null)
		{
			Button_Right.enabled = false;
		}
		if (Button_Left != null)
		{
			Button_Left.enabled = false;
		}
		base.CancelInvoke("changeNextID");
	}

	private void changeNextID()
	{
		m_currentIndex++;
		appliedCurrentData();
	}

	private void appliedCurrentData()
	{
		uint num = 0u;
		int num2 = this.m_table.GetLength();
		if (0 < num2)
		{
			// Wraps by one table length, which covers the single steps taken here: with 5 entries,
			// index -1 becomes 4 and index 5 becomes 0.
			if (m_currentIndex < 0)
			{
				this.m_currentIndex += num2;
			}
			if (num2 <= this.m_currentIndex)
			{
				this.m_currentIndex -= num2;
			}
			if (0 <= this.m_currentIndex && this.m_currentIndex < num2)
			{
				num = this.m_table.GetExplainIDByIndex(this.m_currentIndex);
			}
		}
		// An ID of 0 means no entry was found; nothing on screen is updated and no auto-paging is
		// scheduled.
		if (0u < num)
		{
			var info =this.m_table.GetInfo(num);
			if (Text_Name != null)
			{
				Text_Name.text = info.Name;
			}
			if (Text_Description != null)
			{
				// A '^' in the stored text marks a line break.
				Text_Description.text = info.Description.Replace("^", "\n");
			}
			if (Image_Character != null && 0 < ImageInfoList.Length)
			{
				// Falls back to the first sprite when no ResourceName matches.
				int num3 = 0;
				for (int i = 0; i < ImageInfoList.Length; i++)
				{
					if (ImageInfoList[i].ResourceName.Equals(info.ResourceName))
					{
						num3 = i;
						break;
					}
				}
				Image_Character.sprite = ImageInfoList[num3].Resource;
				Image_Character.gameObject.SetActive(true);
			}
			base.Invoke("changeNextID", TIME_AUTO_PAGING);
		}
	}
}

[Serializable]
public class CharacterExplainImageInfo
{
	public string ResourceName;
	public Sprite Resource;
}
