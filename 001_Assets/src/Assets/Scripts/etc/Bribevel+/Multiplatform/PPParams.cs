/*
 * Gathers optional request parameters and turns the ones that are set into a string-to-string map
 * whose keys are wire names, mostly snake_case and a few camelCase. Callers fill in only the
 * properties one request needs and then call ToDictionary, which skips anything left null or
 * empty. Booleans are written differently depending on the key: Y/N, 1/0, or True/False. Enums are
 * written through ToString and numbers as decimal text. The class does no validation and keeps no
 * state beyond the properties, so choosing a consistent set of fields is up to the caller.
 */
using System.Collections.Generic;

namespace SelleDor.Unity {
    /// <summary>
    /// Nullable value types and reference strings both use null to mean "not sent"; a property left
    /// at its default never produces a key.
    /// </summary>
    internal sealed class PPParams {
        /// <summary>
        /// Nullable so that zero can still be sent: appId = 0 yields "app_id" = "0", while null
        /// leaves the key out.
        /// </summary>
        public int? appId { get; set; }
        public string appKey { get; set; }
        public string appSecret { get; set; }
        public string appVersion { get; set; }
        public string udid { get; set; }
        public string accessToken { get; set; }
        public string checkToken { get; set; }
        public string email { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string osVersion { get; set; }
        /// <summary>
        /// Nullable.ToString on a set enum gives the enum's ToString text, usually the member name,
        /// so these four codes and provider and platformCd are sent by name rather than by number.
        /// </summary>
        public Constants.DeviceCd? deviceCd { get; set; }
        public Constants.LocalCd? localCd { get; set; }
        public Constants.SnsCd? snsCd { get; set; }
        public Constants.Locale? locale { get; set; }
        /// <summary>
        /// A bool? has three states here: null omits the key, and false is still sent, as "N" for
        /// jailbreak_yn.
        /// </summary>
        public bool? jailbreak { get; set; }
        public string extraInfo { get; set; }
        public string deviceToken { get; set; }
        public string inappId { get; set; }
        public bool? checkFirst { get; set; }
        public string receipt { get; set; }
        public string productId { get; set; }
        public string payId { get; set; }
        public string externUserSrl { get; set; }
        public string externNickname { get; set; }
        public string externProfileImgUrl { get; set; }
        public string externAccessToken { get; set; }
        public string externAccessTokenSecret { get; set; }
        public string memberId { get; set; }
        /// <summary>
        /// memberIds and member_ids are separate properties written under separate keys,
        /// "memberIds" and "member_ids"; setting both sends both.
        /// </summary>
        public string memberIds { get; set; }
        public string member_ids { get; set; }
        /// <summary>
        /// Unlike the Y/N flags, allow is written with bool.ToString, giving "True" or "False".
        /// </summary>
        public bool? allow { get; set; }
        public string message { get; set; }
        public string nickname { get; set; }
        public string profileImgUrl { get; set; }
        public string phoneNumber { get; set; }
        public string code { get; set; }
        public bool? use { get; set; }
        /// <summary>
        /// Written as "1" or "0", the only flag in ToDictionary with numeric encoding.
        /// </summary>
        public bool? appFriendOnly { get; set; }
        public bool? ppFriendOnly { get; set; }
        public long? score { get; set; }
        public string itemTitle { get; set; }
        public int? start { get; set; }
        public int? size { get; set; }
        public bool? newFriend { get; set; }
        public Constants.ServiceProvider? provider { get; set; }
        public string providerClientId { get; set; }
        public string providerUserSrl { get; set; }
        public string providerAccessToken { get; set; }
        public string providerRefreshToken { get; set; }
        public string ci { get; set; }
        public string ciIssueDate { get; set; }
        public bool? ad { get; set; }
        public bool? adNight { get; set; }
        public string memberCi { get; set; }
        public long? chosenMemberId { get; set; }
        public bool? mobSvc { get; set; }
        public bool? privacy { get; set; }
        public string offline { get; set; }
        public bool? isForce { get; set; }
        public string gender { get; set; }
        public long? districtSrl { get; set; }
        public long? countrySrl { get; set; }
        public int? depth { get; set; }
        public bool? agreeMarketing { get; set; }
        public bool? agreeMobileService { get; set; }
        public bool? agreeBribevel { get; set; }
        /// <summary>
        /// Serialized under the key "agree_privacy_yn"; the key text, not the property name, is
        /// what reaches the map.
        /// </summary>
        public bool? agreePrivary { get; set; }
        public string token { get; set; }
        public string packageList { get; set; }
        public string imei { get; set; }
        public string option1 { get; set; }
        public string option2 { get; set; }
        public string option3 { get; set; }
        public string option4 { get; set; }
        public string option5 { get; set; }
        public string captcha { get; set; }
        public string feeling { get; set; }
        public string accountSrl { get; set; }
        public bool? merge { get; set; }
        public string version { get; set; }
        public Constants.PlatformCd? platformCd { get; set; }
        public bool? adTermsAgree { get; set; }
        public bool? adNightAgree { get; set; }
        public string storeId { get; set; }
        public string tid { get; set; }
        public string userPayload { get; set; }
        public string signedData { get; set; }
        public string data { get; set; }
        public string gameAuth { get; set; }
        public string referrer { get; set; }
        public string deviceId { get; set; }
        /// <summary>
        /// The flags from isReview to deleteContact (except rewardId and snsUserSrl) use
        /// bool.ToString, so they arrive as "True"/"False", not Y/N.
        /// </summary>
        public bool? isReview { get; set; }
        public bool? rewardOnly { get; set; }
        public string rewardId { get; set; }
        public string snsUserSrl { get; set; }
        public bool? block { get; set; }
        public bool? useYn { get; set; }
        public bool? deletePp { get; set; }
        public bool? deleteContact { get; set; }

        /// <summary>
        /// Builds a new dictionary on every call, so later property changes do not affect a map
        /// already returned. Example: appId = 7, jailbreak = false, email = "" and everything else
        /// unset gives exactly {"app_id":"7","jailbreak_yn":"N"}; email is dropped because it is
        /// empty.
        /// </summary>
        public IDictionary<string, string> ToDictionary() {
            // Each key literal appears once in this method, so Dictionary.Add, which throws on a
            // repeated key, cannot fail here.
            var dic = new Dictionary<string, string>();
            // Nullable int ToString gives the decimal digits of the value; the null check is
            // needed because a null appId would otherwise give an empty string under the key.
            if (appId != null) dic.Add("app_id", appId.ToString());
            // String properties are filtered with IsNullOrEmpty, so an empty string cannot be
            // sent, but whitespace such as " " passes and is sent as is.
            if (!string.IsNullOrEmpty(appKey)) dic.Add("app_key", appKey);
            if (!string.IsNullOrEmpty(appSecret)) dic.Add("app_secret", appSecret);
            if (!string.IsNullOrEmpty(appVersion)) dic.Add("app_ver", appVersion);
            if (!string.IsNullOrEmpty(udid)) dic.Add("udid", udid);
            if (!string.IsNullOrEmpty(accessToken)) dic.Add("access_token", accessToken);
            if (!string.IsNullOrEmpty(checkToken)) dic.Add("check_token", checkToken);
            if (!string.IsNullOrEmpty(email)) dic.Add("email", email);
            if (!string.IsNullOrEmpty(username)) dic.Add("username", username);
            // The property is named password but the key is "passwd".
            if (!string.IsNullOrEmpty(password)) dic.Add("passwd", password);
            if (!string.IsNullOrEmpty(osVersion)) dic.Add("os_ver", osVersion);
            // Enum codes are added only when set; their text depends on the enum definitions, and
            // an undefined numeric value would appear as its number.
            if (deviceCd != null) dic.Add("device_cd", deviceCd.ToString());
            if (localCd != null) dic.Add("local_cd", localCd.ToString());
            if (snsCd != null) dic.Add("sns_cd", snsCd.ToString());
            if (locale != null) dic.Add("locale", locale.ToString());
            // The Y/N pattern used here is repeated for most flags below: true becomes "Y", false
            // "N", null nothing.
            if (jailbreak != null) dic.Add("jailbreak_yn", jailbreak.Value ? "Y" : "N");
            if (!string.IsNullOrEmpty(extraInfo)) dic.Add("extra_info", extraInfo);
            if (!string.IsNullOrEmpty(deviceToken)) dic.Add("device_token", deviceToken);
            if (!string.IsNullOrEmpty(inappId)) dic.Add("inapp_id", inappId);
            if (checkFirst != null) dic.Add("check_first_yn", checkFirst.Value ? "Y" : "N");
            if (!string.IsNullOrEmpty(receipt)) dic.Add("receipt", receipt);
            if (!string.IsNullOrEmpty(productId)) dic.Add("product_id", productId);
            if (!string.IsNullOrEmpty(payId)) dic.Add("pay_id", payId);
            if (!string.IsNullOrEmpty(externUserSrl)) dic.Add("extern_user_srl", externUserSrl);
            if (!string.IsNullOrEmpty(externNickname)) dic.Add("extern_nickname", externNickname);
            if (!string.IsNullOrEmpty(externProfileImgUrl)) dic.Add("extern_profile_img_url", externProfileImgUrl);
            if (!string.IsNullOrEmpty(externAccessToken)) dic.Add("extern_access_token", externAccessToken);
            if (!string.IsNullOrEmpty(externAccessTokenSecret)) dic.Add("extern_access_token_secret", externAccessTokenSecret);
            if (!string.IsNullOrEmpty(memberId)) dic.Add("member_id", memberId);
            if (!string.IsNullOrEmpty(memberIds)) dic.Add("memberIds", memberIds);
            if (!string.IsNullOrEmpty(member_ids)) dic.Add("member_ids", member_ids);
            // bool.ToString always produces "True" or "False" with capital first letters,
            // regardless of culture.
            if (allow != null) dic.Add("allow", allow.ToString());
            if (!string.IsNullOrEmpty(message)) dic.Add("message", message);
            if (!string.IsNullOrEmpty(nickname)) dic.Add("nickname", nickname);
            if (!string.IsNullOrEmpty(profileImgUrl)) dic.Add("profile_img_url", profileImgUrl);
            if (!string.IsNullOrEmpty(phoneNumber)) dic.Add("phone_number", phoneNumber);
            if (!string.IsNullOrEmpty(code)) dic.Add("code", code);
            if (use != null) dic.Add("use", use.ToString());
            // Two friend filters use different encodings: this one sends "1"/"0" and
            // pp_friend_only sends "Y"/"N".
            if (appFriendOnly != null) dic.Add("app_friend_only", appFriendOnly.Value ? "1" : "0");
            if (ppFriendOnly != null) dic.Add("pp_friend_only", ppFriendOnly.Value ? "Y" : "N");
            // score is a long, so values beyond the int range are sent in full as decimal text.
            if (score != null) dic.Add("score", score.ToString());
            if (!string.IsNullOrEmpty(itemTitle)) dic.Add("item_title", itemTitle);
            // start and size are sent independently; nothing here checks that they are
            // non-negative or that they go together.
            if (start != null) dic.Add("start", start.ToString());
            if (size != null) dic.Add("size", size.ToString());
            if (newFriend != null) dic.Add("new_friend", newFriend.Value ? "Y" : "N");
            // The provider enum is sent through ToString, like the other codes; its four companion
            // strings below are each optional.
            if (provider != null) dic.Add("provider", provider.ToString());
            if (!string.IsNullOrEmpty(providerClientId)) dic.Add("provider_client_id", providerClientId);
            if (!string.IsNullOrEmpty(providerUserSrl)) dic.Add("provider_user_srl", providerUserSrl);
            if (!string.IsNullOrEmpty(providerAccessToken)) dic.Add("provider_access_token", providerAccessToken);
            if (!string.IsNullOrEmpty(providerRefreshToken)) dic.Add("provider_refresh_token", providerRefreshToken);
            if (!string.IsNullOrEmpty(ci)) dic.Add("ci", ci);
            if (!string.IsNullOrEmpty(ciIssueDate)) dic.Add("ci_issue_date", ciIssueDate);
            if (ad != null) dic.Add("ad_yn", ad.Value ? "Y" : "N");
            if (adNight != null) dic.Add("ad_night_yn", adNight.Value ? "Y" : "N");
            if (!string.IsNullOrEmpty(memberCi)) dic.Add("member_ci", memberCi);
            // chosenMemberId is numeric, while memberId above is a string; the two go to different
            // keys.
            if (chosenMemberId != null) dic.Add("chosen_member_id", chosenMemberId.ToString());
            if (mobSvc != null) dic.Add("mob_svc_yn", mobSvc.Value ? "Y" : "N");
            if (privacy != null) dic.Add("privacy_yn", privacy.Value ? "Y" : "N");
            if (!string.IsNullOrEmpty(offline)) dic.Add("offline", offline);
            if (isForce != null) dic.Add("is_force", isForce.Value ? "Y" : "N");
            if (!string.IsNullOrEmpty(gender)) dic.Add("gender", gender);
            // districtSrl, countrySrl and depth are optional numbers; zero is sent, null is left
            // out.
            if (districtSrl != null) dic.Add("district_srl", districtSrl.ToString());
            if (countrySrl != null) dic.Add("country_srl", countrySrl.ToString());
            if (depth != null) dic.Add("depth", depth.ToString());
            // The agreement flags all follow the Y/N rule, so an explicit false tells the receiver
            // "N" rather than leaving the field out.
            if (agreeMarketing != null) dic.Add("agree_marketing_yn", agreeMarketing.Value ? "Y" : "N");
            if (agreeMobileService != null) dic.Add("agree_mobile_service_yn", agreeMobileService.Value ? "Y" : "N");
            if (agreeBribevel != null) dic.Add("agree_bribevel_yn", agreeBribevel.Value ? "Y" : "N");
            if (agreePrivary != null) dic.Add("agree_privacy_yn", agreePrivary.Value ? "Y" : "N");
            if (!string.IsNullOrEmpty(token)) dic.Add("token", token);
            if (!string.IsNullOrEmpty(packageList)) dic.Add("package_list", packageList);
            if (!string.IsNullOrEmpty(imei)) dic.Add("imei", imei);
            // option1 to option5 are independent; setting option3 alone sends only "option3".
            if (!string.IsNullOrEmpty(option1)) dic.Add("option1", option1);
            if (!string.IsNullOrEmpty(option2)) dic.Add("option2", option2);
            if (!string.IsNullOrEmpty(option3)) dic.Add("option3", option3);
            if (!string.IsNullOrEmpty(option4)) dic.Add("option4", option4);
            if (!string.IsNullOrEmpty(option5)) dic.Add("option5", option5);
            if (!string.IsNullOrEmpty(captcha)) dic.Add("captcha", captcha);
            if (!string.IsNullOrEmpty(feeling)) dic.Add("feeling", feeling);
            if (!string.IsNullOrEmpty(accountSrl)) dic.Add("account_srl", accountSrl);
            if (merge != null) dic.Add("merge_yn", merge.Value ? "Y" : "N");
            if (!string.IsNullOrEmpty(version)) dic.Add("version", version);
            // platformCd is an enum and is written by name via ToString, while version above is
            // free text.
            if (platformCd != null) dic.Add("platform_cd", platformCd.ToString());
            if (adTermsAgree != null) dic.Add("ad_terms_agree_yn", adTermsAgree.Value ? "Y" : "N");
            if (adNightAgree != null) dic.Add("ad_night_agree_yn", adNightAgree.Value ? "Y" : "N");
            // storeId through gameAuth keep camelCase keys, unlike most keys in this method.
            if (!string.IsNullOrEmpty(storeId)) dic.Add("storeId", storeId);
            if (!string.IsNullOrEmpty(tid)) dic.Add("tid", tid);
            if (!string.IsNullOrEmpty(userPayload)) dic.Add("userPayload", userPayload);
            if (!string.IsNullOrEmpty(signedData)) dic.Add("signedData", signedData);
            if (!string.IsNullOrEmpty(data)) dic.Add("data", data);
            if (!string.IsNullOrEmpty(gameAuth)) dic.Add("gameAuth", gameAuth);
            if (!string.IsNullOrEmpty(referrer)) dic.Add("referrer", referrer);
            if (!string.IsNullOrEmpty(deviceId)) dic.Add("device_id", deviceId);
            // From here, flags use Value.ToString, giving "True"/"False"; the Value access is
            // guarded by the preceding null check.
            if (isReview != null) dic.Add("is_review", isReview.Value.ToString());
            if (rewardOnly != null) dic.Add("reward_only", rewardOnly.Value.ToString());
            if (!string.IsNullOrEmpty(rewardId)) dic.Add("reward_id", rewardId);
            if (!string.IsNullOrEmpty(snsUserSrl)) dic.Add("sns_user_srl", snsUserSrl);
            if (block != null) dic.Add("block", block.Value.ToString());
            if (useYn != null) dic.Add("use_yn", useYn.Value.ToString());
            if (deletePp != null) dic.Add("delete_pp", deletePp.Value.ToString());
            if (deleteContact != null) dic.Add("delete_contact", deleteContact.Value.ToString());
            // The caller gets a mutable Dictionary typed as IDictionary and may add or remove keys
            // before sending.
            return dic;
        }
    }

}
