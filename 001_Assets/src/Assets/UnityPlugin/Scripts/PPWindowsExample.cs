/*
 * Example component whose public methods each log their own name and then the warning "Only
 * Windows works", without calling the controller. A fixed list of three URLs backs getUrl, which
 * returns one of them at random.
 */
using System;
using UnityEngine;

namespace SelleDor.Unity.Example
{
    public class PPWindowsExample : PPExampleBase
    {
        /// <summary>
        /// Verbatim string, so the backslashes before the slashes stay in the URL text as written.
        /// </summary>
        string[] urls = {
            @"http://billing.example\/pay\/rds?act=pay&site_id=SITE&site_srl=1000&svc_code=SVC&location=LOC0001&site_tid=1000%3A1&user_ip=203.0.113.10&seed=0&fingerprint=FINGERPRINT_PLACEHOLDER",
            "http://portal.example",
            "http://platform.example"
        };
        void Start ()
        {

        }

        void OnDestory ()
        {

        }

        string getUrl ()
        {
            // The int overload of Random.Range excludes its upper bound, so the index is 0, 1 or 2
            // for these three entries and never goes out of range.
            return urls [UnityEngine.Random.Range (0, urls.Length)];
        }


        /// <summary>
        /// Logs the method name, then the warning; the access token is not read.
        /// </summary>
        public void LoginByBribevelWeb( string accessToken ){
            PPUtils.Log("PP::LoginByBribevelWeb");
            PPUtils.LogWarning("Only Windows works");
        }

        public void UpdateProfileImage(){
            PPUtils.Log("PP::UpdateProfileImage");
            PPUtils.LogWarning("Only Windows works");
        }

        public void InitWebBrowser(){
            PPUtils.Log("PP::InitWebBrowser");
            PPUtils.LogWarning("Only Windows works");
        }

        public void NavigateModal1(){
            PPUtils.Log("PP::NavigateModal1");
            PPUtils.LogWarning("Only Windows works");
        }

        /// <summary>
        /// Same two log calls as NavigateModal1; the url argument defaults to null when omitted.
        /// </summary>
        public void NavigateModal2(string url = null){
            PPUtils.Log("PP::NavigateModal2");
            PPUtils.LogWarning("Only Windows works");
        }

        public void Navigate1(){
            PPUtils.Log("PP::Navigate1");
            PPUtils.LogWarning("Only Windows works");
        }

        /// <summary>
        /// Mirrors Navigate1's logging, with an optional url that defaults to null.
        /// </summary>
        public void Navigate2(string url = null){
            PPUtils.Log("PP::Navigate2");
            PPUtils.LogWarning("Only Windows works");
        }

        public void MessageBox(){
            PPUtils.Log("PP::MessageBox");
            PPUtils.LogWarning("Only Windows works");
        }


    }


}
