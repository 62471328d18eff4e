/*
 * Example component that sends one leaderboard request through PPPlugController, built from two
 * preformatted static strings.
 */
using UnityEngine;

namespace SelleDor.Unity.Example
{
    public class PPWSAExample : PPExampleBase
    {
        public static readonly string PP_REQ_RANK_LIST=string.Format("/apps/{0}/leaderboards/{1}/@default/@default/friendsAll"
                                                                        ,"YOUR_APP_ID"
                                                                        ,"51613");
        /// <summary>
        /// Doubled braces escape to literal ones, giving the JSON text { "app_friend_only" : "1" }.
        /// </summary>
        public static readonly string PP_REQ_RANK_LIST_PARAM=string.Format("{{ \"app_friend_only\" : \"1\" }}");


        void Start ()
		{

		}
		
		void OnDestory ()
		{

		}




        public void PockerFriendsAll(){
            PPUtils.Log("PP::PockerFriendsAll");
            // Sends a GET with the path and JSON parameters above; both callbacks only log the
            // reply.
            PPPlugController.Instance.Request(                PP_REQ_RANK_LIST,
                                                              PP_REQ_RANK_LIST_PARAM,
                                                              "GET",
                                                              true,
                                                              string.Empty,
                                                              new PPEventHandler((msg)=>{
																	PPUtils.Log("Request succ:",msg);
				}, (msg)=>{
										PPUtils.Log("Request fail:",msg);
				}));
        }



    }


}
