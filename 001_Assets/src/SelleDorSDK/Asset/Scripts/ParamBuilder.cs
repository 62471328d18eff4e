/*
 * Collects request parameters for the SDK's web calls through chained setters and turns them into
 * a string dictionary keyed by the server's parameter names. A caller creates the builder with
 * either an access token or the app id, key and secret, then chains the setters it needs, then
 * calls Build. Each setter stores one value in its field and returns the same builder. Build only
 * emits fields that were given a value: it skips strings that are null or empty and nullable
 * fields that were never set. The device code and locale are the exception and appear in every
 * result.
 */
using System.Collections.Generic;

namespace SelleDor.Unity
{
	/// <summary>
	/// Parameter builder.
	/// </summary>
	internal sealed class ParamBuilder
	{
		/// <summary>
		/// Holds the app credentials, filled by the three-argument constructor or by AppId, AppKey
		/// and AppSecret. They are sent as app_id, app_key and app_secret only when non-empty.
		/// </summary>
		private string appId;

		private string appKey;

		private string appSecret;
		
		private string appVersion;
		
		private string udid;
		
		private string accessToken;

		private string email;

		/// <summary>
		/// Sent under the key passwd, not password.
		/// </summary>
		private string password;

		private string osVersion;

		/// <summary>
		/// Enum fields cannot be unset, so if DeviceCd or Locale is never called, Build still sends
		/// the enum's default member name.
		/// </summary>
		private Constants.DeviceCd deviceCd;

		private Constants.Locale locale;

		/// <summary>
		/// Nullable flags and numbers use null to mean not given. This lets Build send an explicit
		/// false or zero while leaving out anything the caller never set.
		/// </summary>
		private bool? jailbreak;
		
		private string extraInfo;

		private string deviceToken;

		private string inappId;

		private bool? checkFirst;

		private string receipt;

		private string productId;

		private string payId;

		private string externAccessToken;

		private string memberId;

		/// <summary>
		/// memberIds and member_ids are separate fields sent under separate keys, memberIds and
		/// member_ids, and both are sent if both are set.
		/// </summary>
		private string memberIds;

		private string member_ids;

		private bool? allow;

		private string message;

		private string nickname;

		private string profileImgUrl;

		private string phoneNumber;

		private string code;

		private bool? use;

		private bool? appFriendOnly;

		private bool? ppFriendOnly;

		private long? score;

		private string itemTitle;

		private int? start;

		private int? size;

		private bool? newFriend;

		/// <summary>
		/// Holds the provider as the enum member name produced by Provider, not the enum value
		/// itself.
		/// </summary>
		private string provider;

		private string providerClientId;

		private string providerUserSrl;

		private string providerAccessToken;

		private string providerRefreshToken;

		private string ci;

		private string ciIssueDate;

		private bool? ad;

		private bool? adNight;

		private string memberCi;

		private long? chosenMemberId;

		private bool? mobSvc;

		private bool? privacy;

		/// <summary>
		/// offline is kept as a free string and sent as given, unlike the Y/N flags around it.
		/// </summary>
		private string offline;

		private bool? isForce;

		private string gender;

		private long? districtSrl;

		private long? countrySrl;

		private int? depth;

		/// <summary>
		/// Starts a builder for calls that carry only a user's access token; every other field
		/// stays unset until its setter is called.
		/// </summary>
		public ParamBuilder(string accessToken)
		{
			this.accessToken = accessToken;
		}

		/// <summary>
		/// Starts a builder from the app credentials. Passing null or empty for any of them keeps
		/// that key out of the result.
		/// </summary>
		public ParamBuilder(string appId, string appKey, string appSecret)
		{
			this.appId = appId;
			this.appKey = appKey;
			this.appSecret = appSecret;
		}

		/// <summary>
		/// Each setter overwrites any earlier value, so calling it twice keeps the last one. It
		/// returns this so that calls can be chained.
		/// </summary>
		public ParamBuilder AppId(string appId)
		{
			this.appId = appId;
			return this;
		}

		public ParamBuilder AppKey(string appKey)
		{
			this.appKey = appKey;
			return this;
		}

		public ParamBuilder AppSecret(string appSecret)
		{
			this.appSecret = appSecret;
			return this;
		}

		public ParamBuilder AppVersion(string appVersion)
		{
			this.appVersion = appVersion;
			return this;
		}

		public ParamBuilder Udid(string udid)
		{
			this.udid = udid;
			return this;
		}

		public ParamBuilder AccessToken(string accessToken)
		{
			this.accessToken = accessToken;
			return this;
		}
		
		public ParamBuilder Email(string email)
		{
			this.email = email;
			return this;
		}
		
		public ParamBuilder Password(string password)
		{
			this.password = password;
			return this;
		}
		
		public ParamBuilder OsVersion(string osVersion)
		{
			this.osVersion = osVersion;
			return this;
		}
		
		public ParamBuilder DeviceCd(Constants.DeviceCd deviceCd)
		{
			this.deviceCd = deviceCd;
			return this;
		}
		
		public ParamBuilder Locale(Constants.Locale locale)
		{
			this.locale = locale;
			return this;
		}
		
		/// <summary>
		/// Stores the flag as a set nullable; Build turns it into jailbreak_yn with Y or N.
		/// </summary>
		public ParamBuilder Jailbreak(bool jailbreak)
		{
			this.jailbreak = jailbreak;
			return this;
		}
		
		public ParamBuilder ExtraInfo(string extraInfo)
		{
			this.extraInfo = extraInfo;
			return this;
		}
		
		public ParamBuilder DeviceToken(string deviceToken)
		{
			this.deviceToken = deviceToken;
			return this;
		}
		
		public ParamBuilder InappId(string inappId)
		{
			this.inappId = inappId;
			return this;
		}
		
		public ParamBuilder CheckFirst(bool checkFirst)
		{
			this.checkFirst = checkFirst;
			return this;
		}
		
		public ParamBuilder Receipt(string receipt)
		{
			this.receipt = receipt;
			return this;
		}
		
		public ParamBuilder ProductId(string productId)
		{
			this.productId = productId;
			return this;
		}
		
		public ParamBuilder PayId(string payId)
		{
			this.payId = payId;
			return this;
		}
		
		public ParamBuilder ExternAccessToken(string externAccessToken)
		{
			this.externAccessToken = externAccessToken;
			return this;
		}
		
		public ParamBuilder MemberId(string memberId)
		{
			this.memberId = memberId;
			return this;
		}
		
		public ParamBuilder MemberIds(string memberIds)
		{
			this.memberIds = memberIds;
			return this;
		}
		
		public ParamBuilder Member_Ids(string member_ids)
		{
			this.member_ids = member_ids;
			return this;
		}
		
		/// <summary>
		/// Build writes this value through ToString, so the server receives True or False rather
		/// than Y or N.
		/// </summary>
		public ParamBuilder Allow(bool allow)
		{
			this.allow = allow;
			return this;
		}
		
		public ParamBuilder Message(string message)
		{
			this.message = message;
			return this;
		}
		
		public ParamBuilder Nickname(string nickname)
		{
			this.nickname = nickname;
			return this;
		}
		
		public ParamBuilder ProfileImgUrl(string profileImgUrl)
		{
			this.profileImgUrl = profileImgUrl;
			return this;
		}
		
		public ParamBuilder PhoneNumber(string phoneNumber)
		{
			this.phoneNumber = phoneNumber;
			return this;
		}
		
		public ParamBuilder Code(string code)
		{
			this.code = code;
			return this;
		}
		
		public ParamBuilder Use(bool use)
		{
			this.use = use;
			return this;
		}
		
		/// <summary>
		/// Unlike the other flags, Build encodes this one as 1 or 0.
		/// </summary>
		public ParamBuilder AppFriendOnly(bool appFriendOnly)
		{
			this.appFriendOnly = appFriendOnly;
			return this;
		}
		
		public ParamBuilder PPFriendOnly(bool ppFriendOnly)
		{
			this.ppFriendOnly = ppFriendOnly;
			return this;
		}
		
		public ParamBuilder Score(long score)
		{
			this.score = score;
			return this;
		}
		
		public ParamBuilder ItemTitle(string itemTitle)
		{
			this.itemTitle = itemTitle;
			return this;
		}
		
		public ParamBuilder Start(int start)
		{
			this.start = start;
			return this;
		}
		
		public ParamBuilder Size(int size)
		{
			this.size = size;
			return this;
		}
		
		public ParamBuilder NewFriend(bool newFriend)
		{
			this.newFriend = newFriend;
			return this;
		}
		
		/// <summary>
		/// ToString on the enum gives its member name, and that name is the string sent.
		/// </summary>
		public ParamBuilder Provider(Constants.ServiceProvider provider)
		{
			this.provider = provider.ToString();
			return this;
		}
		
		public ParamBuilder ProviderClientId(string providerClientId)
		{
			this.providerClientId = providerClientId;
			return this;
		}
		
		public ParamBuilder ProviderUserSrl(string providerUserSrl)
		{
			this.providerUserSrl = providerUserSrl;
			return this;
		}
		
		public ParamBuilder ProviderAccessToken(string providerAccessToken)
		{
			this.providerAccessToken = providerAccessToken;
			return this;
		}
		
		public ParamBuilder ProviderRefershToken(string providerRefreshToken)
		{
			this.providerRefreshToken = providerRefreshToken;
			return this;
		}
		
		public ParamBuilder Ci(string ci)
		{
			this.ci = ci;
			return this;
		}
		
		public ParamBuilder CiIssueDate(string ciIssueDate)
		{
			this.ciIssueDate = ciIssueDate;
			return this;
		}
		
		public ParamBuilder Ad(bool ad)
		{
			this.ad = ad;
			return this;
		}
		
		public ParamBuilder AdNight(bool adNight)
		{
			this.adNight = adNight;
			return this;
		}
		
		public ParamBuilder MemberCi(string memberCi)
		{
			this.memberCi = memberCi;
			return this;
		}
		
		public ParamBuilder ChosenMemberId(long chosenMemberId)
		{
			this.chosenMemberId = chosenMemberId;
			return this;
		}
		
		public ParamBuilder MobSvc(bool mobSvc)
		{
			this.mobSvc = mobSvc;
			return this;
		}
		
		public ParamBuilder Privacy(bool privacy)
		{
			this.privacy = privacy;
			return this;
		}
		
		public ParamBuilder Offline(string offline)
		{
			this.offline = offline;
			return this;
		}

		public ParamBuilder IsForce(bool isForce)
		{
			this.isForce = isForce;
			return this;
		}

		public ParamBuilder Gender(string gender)
		{
			this.gender = gender;
			return this;
		}

		public ParamBuilder DistrictSrl(long districtSrl)
		{
			this.districtSrl = districtSrl;
			return this;
		}

		public ParamBuilder CountrySrl(long countrySrl)
		{
			this.countrySrl = countrySrl;
			return this;
		}

		public ParamBuilder Depth(int depth)
		{
			this.depth = depth;
			return this;
		}

		/// <summary>
		/// Creates a new dictionary on every call and does not clear the builder, so the same
		/// builder can be built again, or changed and rebuilt. Each key is added at most once, so
		/// Add never meets a duplicate. Example: new ParamBuilder("tok").Start(0).Size(20).Build()
		/// gives access_token=tok, device_cd and locale at their default names, start=0 and
		/// size=20. Start(0) is kept because the test is for null, not for zero.
		/// </summary>
		public IDictionary<string, string> Build()
		{
			Dictionary<string, string> param = new Dictionary<string, string>();
			
			if (!string.IsNullOrEmpty(appId))
			{
				param.Add("app_id", appId);
			}
			
			if (!string.IsNullOrEmpty(appKey))
			{
				param.Add("app_key", appKey);
			}
			
			if (!string.IsNullOrEmpty(appSecret))
			{
				param.Add("app_secret", appSecret);
			}
			
			if (!string.IsNullOrEmpty(appVersion))
			{
				param.Add("app_ver", appVersion);
			}
			
			if (!string.IsNullOrEmpty(udid))
			{
				param.Add("udid", udid);
			}
			
			// With the three-argument constructor, access_token is left out unless AccessToken was
			// also called.
			if (!string.IsNullOrEmpty(accessToken))
			{
				param.Add("access_token", accessToken);
			}
			
			if (!string.IsNullOrEmpty(email))
			{
				param.Add("email", email);
			}
			
			if (!string.IsNullOrEmpty(password))
			{
				param.Add("passwd", password);
			}
			
			if (!string.IsNullOrEmpty(osVersion))
			{
				param.Add("os_ver", osVersion);
			}
			
			// These two keys have no guard and are added on every call, even when their setters
			// were never used.
			param.Add("device_cd", deviceCd.ToString());
			param.Add("locale", locale.ToString());
			
			if (jailbreak != null)
			{
				// Y/N is the encoding used by most boolean parameters here.
				param.Add("jailbreak_yn", jailbreak.Value ? "Y" : "N");
			}
			
			if (!string.IsNullOrEmpty(extraInfo))
			{
				param.Add("extra_info", extraInfo);
			}
			
			if (!string.IsNullOrEmpty(deviceToken))
			{
				param.Add("device_token", deviceToken);
			}
			
			if (!string.IsNullOrEmpty(inappId))
			{
				param.Add("inapp_id", inappId);
			}
			
			if (checkFirst != null)
			{
				param.Add("check_first_yn", checkFirst.Value ? "Y" : "N");
			}
			
			if (!string.IsNullOrEmpty(receipt))
			{
				param.Add("receipt", receipt);
			}
			
			if (!string.IsNullOrEmpty(productId))
			{
				param.Add("product_id", productId);
			}
			
			if (!string.IsNullOrEmpty(payId))
			{
				param.Add("pay_id", payId);
			}
			
			if (!string.IsNullOrEmpty(externAccessToken))
			{
				param.Add("extern_access_token", externAccessToken);
			}
			
			if (!string.IsNullOrEmpty(memberId))
			{
				param.Add("member_id", memberId);
			}
			
			if (!string.IsNullOrEmpty(memberIds))
			{
				param.Add("memberIds", memberIds);
			}
			
			if (!string.IsNullOrEmpty(member_ids))
			{
				param.Add("member_ids", member_ids);
			}
			
			if (allow != null)
			{
				// ToString on a nullable bool that has a value gives the text of that value, True
				// or False.
				param.Add("allow", allow.ToString());
			}
			
			if (!string.IsNullOrEmpty(message))
			{
				param.Add("message", message);
			}
			
			if (!string.IsNullOrEmpty(nickname))
			{
				param.Add("nickname", nickname);
			}
			
			if (!string.IsNullOrEmpty(profileImgUrl))
			{
				param.Add("profile_img_url", profileImgUrl);
			}
			
			if (!string.IsNullOrEmpty(phoneNumber))
			{
				param.Add("phone_number", phoneNumber);
			}
			
			if (!string.IsNullOrEmpty(code))
			{
				param.Add("code", code);
			}
			
			if (use != null)
			{
				param.Add("use", use.ToString());
			}
			
			if (appFriendOnly != null)
			{
				param.Add("app_friend_only", appFriendOnly.Value ? "1" : "0");
			}
			
			if (ppFriendOnly != null)
			{
				param.Add("pp_friend_only", ppFriendOnly.Value ? "Y" : "N");
			}
			
			if (score != null)
			{
				// Numeric values are converted with ToString, so Score(1500) is sent as 1500.
				param.Add("score", score.ToString());
			}
			
			if (!string.IsNullOrEmpty(itemTitle))
			{
				param.Add("item_title", itemTitle);
			}
			
			if (start != null)
			{
				param.Add("start", start.ToString());
			}
			
			if (size != null)
			{
				param.Add("size", size.ToString());
			}
			
			if (newFriend != null)
			{
				param.Add("new_friend", newFriend.Value ? "Y" : "N");
			}
			
			// provider is already a string from Provider, so the empty check covers the case where
			// Provider was never called.
			if (!string.IsNullOrEmpty(provider))
			{
				param.Add("provider", provider);
			}
			
			if (!string.IsNullOrEmpty(providerClientId))
			{
				param.Add("provider_client_id", providerClientId);
			}
			
			if (!string.IsNullOrEmpty(providerUserSrl))
			{
				param.Add("provider_user_srl", providerUserSrl);
			}
			
			if (!string.IsNullOrEmpty(providerAccessToken))
			{
				param.Add("provider_access_token", providerAccessToken);
			}
			
			if (!string.IsNullOrEmpty(providerRefreshToken))
			{
				param.Add("provider_refresh_token", providerRefreshToken);
			}
			
			if (!string.IsNullOrEmpty(ci))
			{
				param.Add("ci", ci);
			}
			
			if (!string.IsNullOrEmpty(ciIssueDate))
			{
				param.Add("ci_issue_date", ciIssueDate);
			}
			
			if (ad != null)
			{
				param.Add("ad_yn", ad.Value ? "Y" : "N");
			}
			
			if (adNight != null)
			{
				param.Add("ad_night_yn", adNight.Value ? "Y" : "N");
			}
			
			if (!string.IsNullOrEmpty (memberCi)) {
				param.Add ("member_ci", memberCi);
			}

			if (chosenMemberId != null) {
				param.Add ("chosen_member_id", chosenMemberId.ToString());
			}

			if (mobSvc != null) {
				param.Add ("mob_svc_yn", mobSvc.Value ? "Y" : "N");
			}

			if (privacy != null) {
				param.Add ("privacy_yn", privacy.Value ? "Y" : "N");
			}

			if (!string.IsNullOrEmpty (offline)) {
				param.Add ("offline", offline);
			}

			// is_force uses the same Y/N encoding as the other flags.
			if (isForce != null) {
				param.Add ("is_force", isForce.Value ? "Y" : "N");
			}

			if (!string.IsNullOrEmpty(gender))
			{
				param.Add("gender", gender);
			}

			if (districtSrl != null) {
				param.Add("district_srl", districtSrl.ToString());
			}

			if (countrySrl != null) {
				param.Add("country_srl", countrySrl.ToString());
			}

			// Depth(0) is still sent as 0, since only null is skipped.
			if (depth != null) {
				param.Add("depth", depth.ToString());
			}

			// Returns the dictionary built in this call, so a caller that adds entries to it does
			// not change the builder's fields.
			return param;
		}
	}
}
