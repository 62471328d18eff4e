/*
 * View for an ability gauge: a slider with value and max labels, a premium effect, a premium
 * sub-panel and a recovery window. SetSlider animates the slider with LeanTween.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

public class IndicatorView_Ability : IView
{
	public Slider			m_Slider;
	public Text				m_ValueText;
	public Text				m_MaxValueText;
	public Button			m_AreaButton;
	public SpineUI			m_PremiumEffect;
	public PremiumAbility	m_PremiumAbility;
	public WindowView_Recovery	m_RecoveryWindow;

	public void SetSlider(float value, float maxValue, System.Action onComplete = null)
	{
		float current = m_Slider.value;
		float maximum = m_Slider.maxValue;

		// If the max grows, for example from 50 to 80, the bar first fills to 50 over 0.5 s, then
		// resets to 0 with max 80. The recursive call then tweens to the target, because the
		// maxima now match. A current max of 0 skips the fill step.
		if (maximum < maxValue && maximum != 0.0f)
		{
			// 최대값보다 큰 현재 값이면 현재까지의 현재점수를 표시해주고
			LeanTween.value(m_Slider.gameObject, current, maximum, 0.5f)
					.setOnUpdate((float v) =>
					{
						m_Slider.value = v;
					})
					.setOnComplete(() =>
					{
						// 재귀
						m_Slider.value = 0.0f;
						m_Slider.maxValue = maxValue;
						SetSlider(value, maxValue, onComplete);
					});
		}
		else
		{
			current = m_Slider.value;
			m_Slider.maxValue = maxValue;
			LeanTween.value(m_Slider.gameObject, current, value, 0.7f)
					.setDelay(0.3f)
					.setOnUpdate((float v) =>
					{
						m_Slider.value = v;
					})
					.setOnComplete(() =>
					{
						if (onComplete != null)
						{
							onComplete.Invoke();
						}
						onComplete = null;
					});

			m_ValueText.text = value.ToString();
			m_MaxValueText.text = maxValue.ToString();
		}
	}

	[System.Serializable]
	public class PremiumAbility
	{
		public Image		_background;
		public Text			_value;

		public void SetVisible(bool visible)
		{
			_background.SetVisible(visible);
		}
	}
}
