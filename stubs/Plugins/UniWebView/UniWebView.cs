// Stands in for the UniWebView plug-in: a web view with nothing drawn. Load fetches the page with WWW and reports
// the result through OnLoadComplete; Show/Hide keep the visibility and call back at once.
using System;
using System.Collections;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
	public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);

	public event LoadCompleteDelegate OnLoadComplete;
	public event ReceivedMessageDelegate OnReceivedMessage;

	public string url;
	public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets(0, 0, 0, 0);
	public bool toolBarShow;
	public bool backButtonEnable = true;

	public bool showSpinnerWhenLoading = true;
	bool m_visible;

	public bool IsVisible { get { return m_visible; } }

	public void SetShowSpinnerWhenLoading(bool show)
	{
		showSpinnerWhenLoading = show;
	}

	public void Load()
	{
		StartCoroutine(LoadRoutine(url));
	}

	IEnumerator LoadRoutine(string pageUrl)
	{
		if (string.IsNullOrEmpty(pageUrl))
		{
			RaiseLoadComplete(false, "no url");
			yield break;
		}
		var www = new WWW(pageUrl);
		yield return www;
		RaiseLoadComplete(string.IsNullOrEmpty(www.error), www.error);
	}

	void RaiseLoadComplete(bool success, string errorMessage)
	{
		var handler = OnLoadComplete;
		if (handler != null) handler(this, success, errorMessage);
	}

	public bool Show(bool fade = false, UniWebViewTransitionEdge direction = UniWebViewTransitionEdge.None, float duration = 0.4f, Action finishAction = null)
	{
		m_visible = true;
		if (finishAction != null) finishAction();
		return true;
	}

	public bool Hide(bool fade = false, UniWebViewTransitionEdge direction = UniWebViewTransitionEdge.None, float duration = 0.4f, Action finishAction = null)
	{
		m_visible = false;
		if (finishAction != null) finishAction();
		return true;
	}
}

// Stands in for UniWebView's edge a view slides in from.
public enum UniWebViewTransitionEdge
{
	None = 0,
	Top,
	Left,
	Bottom,
	Right,
}

// Stands in for UniWebView's screen orientation.
public enum UniWebViewOrientation
{
	Portrait,
	LandScape,
}

// Stands in for UniWebView's margins of the view.
public class UniWebViewEdgeInsets
{
	public int top;
	public int left;
	public int bottom;
	public int right;

	public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
	{
		top = aTop;
		left = aLeft;
		bottom = aBottom;
		right = aRight;
	}
}

// Stands in for UniWebView's message sent by a page through a "uniwebview://path?key=value" link.
public struct UniWebViewMessage
{
	public string rawMessage { get; private set; }
	public string scheme { get; private set; }
	public string path { get; private set; }

	public UniWebViewMessage(string raw) : this()
	{
		rawMessage = raw;
		string rest = raw ?? "";
		int sep = rest.IndexOf("://", StringComparison.Ordinal);
		scheme = sep < 0 ? "" : rest.Substring(0, sep);
		rest = sep < 0 ? rest : rest.Substring(sep + 3);
		int q = rest.IndexOf('?');
		path = Uri.UnescapeDataString(q < 0 ? rest : rest.Substring(0, q));
	}
}

// Stands in for UniWebViewHelper: the screen size the view is laid out on.
public static class UniWebViewHelper
{
	public static int screenWidth { get { return Screen.width; } }
	public static int screenHeight { get { return Screen.height; } }
}
