/*
 * Collects platform SDK settings through chained setters and turns them into a JSON object through
 * ToJSON, the only public way to reach the private Build. Nullable booleans and strings separate
 * unset from set: Build writes a boolean only when a value was given and a string only when it is
 * non-empty, so those keys are absent rather than false or blank. Enum settings other than the
 * platform code are written as integers on every build, even when never set. Each setter returns
 * the same instance, so calls chain and a repeated call overwrites the earlier value.
 */
using System.Collections.Generic;

namespace SelleDor.Unity
{
    /// <summary>
    /// State lives only in private fields that Build reads, so the settings reach the output only
    /// through the string ToJSON returns.
    /// </summary>
    public sealed class PropertyBuilder
    {
        private int appId;
        private string appKey;
        private string appSecret;
        /// <summary>
        /// Null means not set and Build skips it, so calling a setter with false still emits the
        /// key.
        /// </summary>
        private bool? displaySdkVersion;
        private bool? requestTimeout;
        private bool? requireAgeVerification;
        private bool? enableCameraGalleryProfile;
        private bool? allowOldPolicy;
        private bool? shareUdid;
        private bool? useAnalytics;
        /// <summary>
        /// Enum fields have no unset state; left alone, they hold the enum's default value, which
        /// Build still writes.
        /// </summary>
        private Constants.TargetServer targetServer;
        private Constants.LogLevel logLevel;
        private bool? useRetryUnfinishedPurchaseOnLogin;
        /// <summary>
        /// Strings left null and strings set to empty are both left out of the output.
        /// </summary>
        private string extraSessionInfo;
        private string externalPlatformSessionId;
        private Constants.PlatformCode externalPlatformCode;
        private string externalAccessToken;
        private string externalNickname;
        private string externalProfileImgUrl;
        private bool? androidAllowVm;
        private string androidGcmSenderId;
        private Constants.Android.Market androidMarket;
        private string androidTstoreApplicationId;
        private string androidOnestoreApplicationId;
        private string androidOllehApplicationId;
        private string androidOzApplicationId;
        private Constants.Android.ScreenOrientation androidScreenOrientation;
        private Constants.Android.ScreenOrientation androidCsboardOrientation;
        private bool? androidUseImei;
        private Constants.iOS.PurchaseVersion iosPurchaseVersion;
        private Constants.iOS.SupportedScreenOrientation iosScreenOrientation;
        private Constants.iOS.SupportedScreenOrientation iosCsboardOrientation;
        private string wsaAppVersion;

        /// <summary>
        /// Being private, this forces every instance to start from the three required credentials.
        /// </summary>
        private PropertyBuilder()
        {
        }

        /// <summary>
        /// No checks are made here; null or empty values pass straight through and Build writes
        /// them as they are.
        /// </summary>
        public PropertyBuilder(int appId, string appKey, string appSecret)
        {
            this.appId = appId;
            this.appKey = appKey;
            this.appSecret = appSecret;
        }

        /// <summary>
        /// Each setter stores its argument and returns this, so
        /// DisplaySdkVersion(true).DisplaySdkVersion(false) emits false.
        /// </summary>
        public PropertyBuilder DisplaySdkVersion(bool displaySdkVersion)
        {
            this.displaySdkVersion = displaySdkVersion;
            return this;
        }

        public PropertyBuilder RequestTimeout(bool requestTimeout)
        {
            this.requestTimeout = requestTimeout;
            return this;
        }

        public PropertyBuilder RequireAgeVerification(bool requireAgeVerification)
        {
            this.requireAgeVerification = requireAgeVerification;
            return this;
        }

        public PropertyBuilder EnableCameraGalleryProfile(bool enableCameraGalleryProfile)
        {
            this.enableCameraGalleryProfile = enableCameraGalleryProfile;
            return this;
        }

        public PropertyBuilder AllowOldPolicy(bool allowOldPolicy)
        {
            this.allowOldPolicy = allowOldPolicy;
            return this;
        }

        public PropertyBuilder ShareUdid(bool shareUdid)
        {
            this.shareUdid = shareUdid;
            return this;
        }

        public PropertyBuilder UseAnalytics(bool useAnalytics)
        {
            this.useAnalytics = useAnalytics;
            return this;
        }

        /// <summary>
        /// Build casts the stored enum to int under target_server.
        /// </summary>
        public PropertyBuilder TargetServer(Constants.TargetServer targetServer)
        {
            this.targetServer = targetServer;
            return this;
        }

        public PropertyBuilder LogLevel(Constants.LogLevel logLevel)
        {
            this.logLevel = logLevel;
            return this;
        }

        public PropertyBuilder UseRetryUnfinishedPurchaseOnLogin(bool useRetryUnfinishedPurchaseOnLogin)
        {
            this.useRetryUnfinishedPurchaseOnLogin = useRetryUnfinishedPurchaseOnLogin;
            return this;
        }

        public PropertyBuilder ExtraSessionInfo(string extraSessionInfo)
        {
            this.extraSessionInfo = extraSessionInfo;
            return this;
        }

        public PropertyBuilder ExternalPlatformSessionId(string externalPlatformSessionId)
        {
            this.externalPlatformSessionId = externalPlatformSessionId;
            return this;
        }

        /// <summary>
        /// Setting NONE has the same effect as never setting it, since Build omits the key for that
        /// value.
        /// </summary>
        public PropertyBuilder ExternalPlatformCode(Constants.PlatformCode externalPlatformCode)
        {
            this.externalPlatformCode = externalPlatformCode;
            return this;
        }

        public PropertyBuilder ExternalAccessToken(string externalAccessToken)
        {
            this.externalAccessToken = externalAccessToken;
            return this;
        }

        public PropertyBuilder ExternalNickname(string externalNickname)
        {
            this.externalNickname = externalNickname;
            return this;
        }

        public PropertyBuilder ExternalProfileImgUrl(string externalProfileImgUrl)
        {
            this.externalProfileImgUrl = externalProfileImgUrl;
            return this;
        }

        public PropertyBuilder AndroidAllowVm(bool androidAllowVm)
        {
            this.androidAllowVm = androidAllowVm;
            return this;
        }

        public PropertyBuilder AndroidGcmSenderId(string androidGcmSenderId)
        {
            this.androidGcmSenderId = androidGcmSenderId;
            return this;
        }

        public PropertyBuilder AndroidMarket(Constants.Android.Market androidMarket)
        {
            this.androidMarket = androidMarket;
            return this;
        }

        public PropertyBuilder AndroidTstoreApplicationId(string androidTstoreApplicationId)
        {
            this.androidTstoreApplicationId = androidTstoreApplicationId;
            return this;
        }

        public PropertyBuilder AndroidOnestoreApplicationId(string androidOnestoreApplicationId)
        {
            this.androidOnestoreApplicationId = androidOnestoreApplicationId;
            return this;
        }

        public PropertyBuilder AndroidOllehApplicationId(string androidOllehApplicationId)
        {
            this.androidOllehApplicationId = androidOllehApplicationId;
            return this;
        }

        public PropertyBuilder AndroidOzApplicationId(string androidOzApplicationId)
        {
            this.androidOzApplicationId = androidOzApplicationId;
            return this;
        }

        /// <summary>
        /// Both Android orientations share one enum type but are written under separate integer
        /// keys.
        /// </summary>
        public PropertyBuilder AndroidScreenOrientation(Constants.Android.ScreenOrientation orientation)
        {
            androidScreenOrientation = orientation;
            return this;
        }

        public PropertyBuilder AndroidCsboardOrientation(Constants.Android.ScreenOrientation orientation)
        {
            androidCsboardOrientation = orientation;
            return this;
        }

        public PropertyBuilder AndroidUseImei(bool androidUseImei)
        {
            this.androidUseImei = androidUseImei;
            return this;
        }

        public PropertyBuilder iOSPurchaseVersion(Constants.iOS.PurchaseVersion purchaseVersion)
        {
            iosPurchaseVersion = purchaseVersion;
            return this;
        }

        public PropertyBuilder iOSScreenOrientation(Constants.iOS.SupportedScreenOrientation orientation)
        {
            iosScreenOrientation = orientation;
            return this;
        }

        public PropertyBuilder iOSCsboardOrientation(Constants.iOS.SupportedScreenOrientation orientation)
        {
            iosCsboardOrientation = orientation;
            return this;
        }

        public PropertyBuilder WsaAppVersion(string wsaAppVersion)
        {
            this.wsaAppVersion = wsaAppVersion;
            return this;
        }

        /// <summary>
        /// Keys are fixed snake_case literals, each added once, so Dictionary.Add never meets a
        /// duplicate; some keys differ from their field names, such as old_policy, allow_vm and
        /// use_imei.
        /// </summary>
        private IDictionary<string, object> Build()
        {
            var properties = new Dictionary<string, object>();

            // The credentials are added unconditionally, even when null or empty.
            properties.Add("app_id", appId);
            properties.Add("app_key", appKey);
            properties.Add("app_secret", appSecret);

            if (displaySdkVersion.HasValue)
            {
                // HasValue is true here, so boxing the nullable stores its underlying bool, and
                // the dictionary holds a plain bool.
                properties.Add("display_sdk_version", displaySdkVersion);
            }

            if (requestTimeout.HasValue)
            {
                properties.Add("request_timeout", requestTimeout);
            }

            if (requireAgeVerification.HasValue)
            {
                properties.Add("require_age_verification", requireAgeVerification);
            }

            if (enableCameraGalleryProfile.HasValue)
            {
                properties.Add("enable_camera_gallery_profile", enableCameraGalleryProfile);
            }

            if (allowOldPolicy.HasValue)
            {
                properties.Add("old_policy", allowOldPolicy);
            }

            if (shareUdid.HasValue)
            {
                properties.Add("share_udid", shareUdid);
            }

            if (useAnalytics.HasValue)
            {
                properties.Add("use_analytics", useAnalytics);
            }

            // Written whether or not they were set, as the integer value of the enum.
            properties.Add("target_server", (int) targetServer);
            properties.Add("log_level", (int) logLevel);

            if (useRetryUnfinishedPurchaseOnLogin.HasValue)
            {
                properties.Add("use_retry_unfinished_purchase_onlogin", useRetryUnfinishedPurchaseOnLogin);
            }

            // IsNullOrEmpty treats null and an empty string alike, so there is no way to send a
            // blank value for any string setting.
            if (!string.IsNullOrEmpty(extraSessionInfo))
            {
                properties.Add("extra_session_info", extraSessionInfo);
            }

            if (!string.IsNullOrEmpty(externalPlatformSessionId))
            {
                properties.Add("external_platform_session_id", externalPlatformSessionId);
            }

            // Unlike the other enums, the platform code is omitted when it equals NONE.
            if (externalPlatformCode != Constants.PlatformCode.NONE)
            {
                properties.Add("external_platform_code", (int) externalPlatformCode);
            }

            // The external sign-in strings follow the same rule, each key appearing only when its
            // value is non-empty.
            if (!string.IsNullOrEmpty(externalAccessToken))
            {
                properties.Add("external_access_token", externalAccessToken);
            }

            if (!string.IsNullOrEmpty(externalNickname))
            {
                properties.Add("external_nickname", externalNickname);
            }

            if (!string.IsNullOrEmpty(externalProfileImgUrl))
            {
                properties.Add("external_profile_img_url", externalProfileImgUrl);
            }

            if (androidAllowVm.HasValue)
            {
                properties.Add("allow_vm", androidAllowVm);
            }

            if (!string.IsNullOrEmpty(androidGcmSenderId))
            {
                properties.Add("android_gcm_sender_id", androidGcmSenderId);
            }

            // The market is written on every build as an integer, whether or not it was set.
            properties.Add("android_target_market", (int) androidMarket);

            if (!string.IsNullOrEmpty(androidTstoreApplicationId))
            {
                properties.Add("android_tstore_application_id", androidTstoreApplicationId);
            }

            if (!string.IsNullOrEmpty(androidOnestoreApplicationId))
            {
                properties.Add("android_onestore_application_id", androidOnestoreApplicationId);
            }

            if (!string.IsNullOrEmpty(androidOllehApplicationId))
            {
                properties.Add("android_olleh_application_id", androidOllehApplicationId);
            }

            if (!string.IsNullOrEmpty(androidOzApplicationId))
            {
                properties.Add("android_oz_application_id", androidOzApplicationId);
            }

            // Both orientation values are written on every build as integers, set or not.
            properties.Add("android_screen_orientation", (int) androidScreenOrientation);
            properties.Add("android_csboard_orientation", (int) androidCsboardOrientation);

            if (androidUseImei.HasValue)
            {
                properties.Add("use_imei", androidUseImei);
            }

            // For new PropertyBuilder(1, "k", "s").UseAnalytics(false), the result holds app_id,
            // app_key, app_secret, use_analytics, target_server, log_level, android_target_market
            // and both orientation keys, plus external_platform_code only if the default platform
            // code is not NONE.
            return properties;
        }

        /// <summary>
        /// A fresh dictionary is built and handed to JSON.ToJson on each call, so the string
        /// reflects the builder's state at that moment.
        /// </summary>
        public string ToJSON()
        {
            return JSON.ToJson(Build());
        }
    }
}
