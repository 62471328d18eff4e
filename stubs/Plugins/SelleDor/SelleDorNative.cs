// Stands in for the SelleDor SDK's Java side (com.selledor.unity3d.PPFacade) behind the Unity stand-in's AndroidJavaObject.Responder:
// off unless a run installs it; then sign-in answers as the device's account would (guest sign-in makes an account, a saved token
// signs in again), billing answers unpaid (purchase is not started) unless a test's own call pays one product, push alarms are kept.
// Answers come back on a later frame through UnitySendMessage("SelleDor", "OnEvent", "callbackId|method|json"), as the Java side sends them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SelleDor.Native
{
	public static class SelleDorNative
	{
		public const string FACADE_CLASS = "com.selledor.unity3d.PPFacade";
		const string RECEIVER = "SelleDor";

		/// <summary>The device's account: a member id and its access token once signed in (0 / null before).</summary>
		public static long MemberId { get; private set; }
		public static string AccessToken { get; private set; }
		/// <summary>Alarms registered and not cancelled: id -> (interval ms, message JSON).</summary>
		public static readonly Dictionary<int, KeyValuePair<long, string>> Alarms = new Dictionary<int, KeyValuePair<long, string>>();

		static long s_NextMemberId;
		static bool s_Installed;
		static Func<string, string, object[], object> s_Previous;
		static readonly Queue<string> s_Pending = new Queue<string>();
		static string s_PaidProduct;
		static readonly List<string> s_Unfinished = new List<string>();
		static int s_NextTransaction;

		/// <summary>A test's own call only: the store's next purchase of productId is paid and answered with its receipt.</summary>
		public static void PayNextPurchase(string productId)
		{
			s_PaidProduct = productId;
		}

		/// <summary>A test's own call only: a paid purchase of productId the store holds unfinished; it is handed over
		/// (onRetryPurchase) at the next sign-in, as the SDK does when retrying unfinished purchases on login.</summary>
		public static void HoldUnfinishedPurchase(string productId)
		{
			s_Unfinished.Add(productId);
		}

		/// <summary>Answers PPFacade calls from now on. nextGuestMemberId is the id a guest sign-in creates.</summary>
		public static void Install(long nextGuestMemberId)
		{
			s_NextMemberId = nextGuestMemberId;
			MemberId = 0;
			AccessToken = null;
			Alarms.Clear();
			s_Pending.Clear();
			s_PaidProduct = null;
			s_Unfinished.Clear();
			if (s_Installed) return;
			s_Installed = true;
			s_Previous = AndroidJavaObject.Responder;
			AndroidJavaObject.Responder = Respond;
		}

		public static void Uninstall()
		{
			if (!s_Installed) return;
			s_Installed = false;
			AndroidJavaObject.Responder = s_Previous;
			s_Previous = null;
			s_Pending.Clear();
		}

		static object Respond(string className, string member, object[] args)
		{
			if (className != FACADE_CLASS)
				return s_Previous != null ? s_Previous(className, member, args) : null;

			switch (member)
			{
				case "loginByGuest":
					if (MemberId == 0)
					{
						MemberId = s_NextMemberId++;
						AccessToken = Guid.NewGuid().ToString("N");
					}
					Answer(Arg(args, 0), "onLogin", LoginJson());
					AnswerUnfinished();
					return null;
				case "login":
				case "autologinWithSNS":
					if (MemberId != 0) { Answer(Arg(args, 0), "onLogin", LoginJson()); AnswerUnfinished(); }
					else Answer(Arg(args, 0), "onLoginFail", "{\"code\":\"NOT_LOGGED_IN\"}");
					return null;
				case "loginByAccessToken":
					if (MemberId != 0 && Arg(args, 1) == AccessToken) { Answer(Arg(args, 0), "onLogin", LoginJson()); AnswerUnfinished(); }
					else Answer(Arg(args, 0), "onLoginFail", "{\"code\":\"INVALID_TOKEN\"}");
					return null;
				case "registerAlarm":
					Alarms[(int)args[0]] = new KeyValuePair<long, string>((long)args[1], (string)args[2]);
					return null;
				case "cancelAlarm":
					Alarms.Remove((int)args[0]);
					return null;
				case "purchase":
					if (s_PaidProduct == null || Arg(args, 0) != s_PaidProduct)
						return false;
					s_PaidProduct = null;
					Answer("main", "onPurchase", ReceiptJson(Arg(args, 0)));
					return true;
				default:
					return null;
			}
		}

		static string Arg(object[] args, int index)
		{
			return args != null && index < args.Length ? args[index] as string : null;
		}

		static string LoginJson()
		{
			return "{\"member_id\":" + MemberId + ",\"access_token\":\"" + AccessToken + "\"}";
		}

		// The store's receipt of a paid purchase (the fields the SDK's purchase answer carries).
		static string ReceiptJson(string productId)
		{
			int n = ++s_NextTransaction;
			return "{\"product_id\":\"" + productId + "\",\"purchase_token\":\"token-" + n + "\",\"transaction_id\":\"transaction-" + n
				+ "\",\"pay_id\":\"pay-" + n + "\",\"developer_payload\":\"\"}";
		}

		static void AnswerUnfinished()
		{
			foreach (string productId in s_Unfinished)
				Answer("main", "onRetryPurchase", ReceiptJson(productId));
			s_Unfinished.Clear();
		}

		static void Answer(string callbackId, string method, string json)
		{
			s_Pending.Enqueue((string.IsNullOrEmpty(callbackId) ? "main" : callbackId) + "|" + method + "|" + json);
			if (GameObject.Find("SelleDorNative") == null)
			{
				GameObject go = new GameObject("SelleDorNative");
				go.AddComponent<SelleDorNativeMessenger>();
				UnityEngine.Object.DontDestroyOnLoad(go);
			}
		}

		/// <summary>Hands the queued answers to the SDK's receiver, as Java's UnitySendMessage does on the next frame.</summary>
		internal static void Deliver()
		{
			while (s_Pending.Count > 0)
			{
				GameObject receiver = GameObject.Find(RECEIVER);
				if (receiver == null) return;
				receiver.SendMessage("OnEvent", s_Pending.Dequeue(), SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public class SelleDorNativeMessenger : MonoBehaviour
	{
		void Update()
		{
			SelleDorNative.Deliver();
		}
	}
}
