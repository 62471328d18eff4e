/*
 * Keeps a circular loading indicator animating across scene loads. Start spreads the images evenly
 * around a circle, makes the object survive scene changes, and starts processLoadingIndicator.
 * That method redraws a fading tail and reschedules itself every 0.1 s, stepping the head index
 * backwards each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroLoadingPanel : MonoBehaviour {
	private const int COUNT_INDICATOR						= 5;
	private const float TIME_FRAME_FOR_INDICATOR			= 0.1f;
	private const float DISTANCE_INDICATOR					= 170f;
	private int m_currentIndex								= 0;
	
	public Image[] List_ImageIndicators;
	public Animator Animator_Loading;
	
	void Start () {
		DontDestroyOnLoad(this);
		// Spacing is even. For example, with 8 images each one sits 45° after the previous one, at
		// a radius of DISTANCE_INDICATOR from the centre.
		float angleDeg = 360.0f / List_ImageIndicators.Length;
		Vector3 vecPos;
		
		for (int i = 0; i < List_ImageIndicators.Length;i++)
		{
			vecPos = List_ImageIndicators[i].transform.localPosition;
			vecPos.x = Mathf.Cos(MathUtility.Deg2Rad(angleDeg * i)) * DISTANCE_INDICATOR;
			vecPos.y = Mathf.Sin(MathUtility.Deg2Rad(angleDeg * i)) * DISTANCE_INDICATOR;
			List_ImageIndicators[i].transform.localPosition = vecPos;

			Color color = List_ImageIndicators[i].color;
			if (i.Equals(0))
				color.a = 0.1f;
			else 
				color.a = 0f;
			List_ImageIndicators[i].color = color;
			List_ImageIndicators[i].gameObject.SetActive(true);
		}

		processLoadingIndicator();
	}

	private void processLoadingIndicator()
	{
		if (null != List_ImageIndicators && 0 < List_ImageIndicators.Length)
		{
			// There are six passes (i = 0..5), giving alphas 1, 0.8, 0.6, 0.4, 0.2 and 0. After
			// the head, the tail only continues over images that are still visible, so it stops at
			// the first fully transparent one.
			for (int i = 0; i <= COUNT_INDICATOR; i++)
			{
				int currentIndex = m_currentIndex + i;
				if (List_ImageIndicators.Length <= currentIndex)
					currentIndex -= List_ImageIndicators.Length;

				Color color = List_ImageIndicators[currentIndex].color;	
						
				if (i.Equals(0) || (false == color.a.Equals(0f)))
				{
					color.a = (COUNT_INDICATOR - i) / (float)COUNT_INDICATOR;
					List_ImageIndicators[currentIndex].color = color;
				}
				else
					break;
			}
			
			// Moving the head down one index, and wrapping from 0 to the last image, is what makes
			// the tail rotate.
			m_currentIndex -= 1;
		
			if (m_currentIndex < 0)
				m_currentIndex += List_ImageIndicators.Length;
			
			// 반복호출
			Invoke("processLoadingIndicator", TIME_FRAME_FOR_INDICATOR);
		}
	}
	
	void Update () {
		
	}
}
