// Stands in for the SelleDor SDK's callback pair (PPEventHandler): what a PPPlugController call answers, on success or on failure, with the native side's message.
using System;

namespace SelleDor.Unity
{
	public class PPEventHandler
	{
		readonly Action<string> m_Success;
		readonly Action<string> m_Fail;

		public PPEventHandler(Action<string> success, Action<string> fail)
		{
			m_Success = success;
			m_Fail = fail;
		}

		public void Success(string msg)
		{
			if (m_Success != null)
				m_Success(msg);
		}

		public void Fail(string msg)
		{
			if (m_Fail != null)
				m_Fail(msg);
		}
	}
}
