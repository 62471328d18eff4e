using System.Collections.Generic;
using UnityEngine;

namespace Cook2
{
    //==============================================
    // comment : 서버 요청 한 건 (WebManager.Get) : 재시도에 필요한 정보를 가진다
    //==============================================
    public class WWWData
    {
        public WWW www;
        public string url;
        public string method;                           // 프로토콜 이름 (PROTODEF)
        public DispatcherObject receiver;               // 응답을 받을 객체
        public EventListener successMethod;             // 응답 처리 ("common web send")
        public Coroutine getCo;                         // 응답을 기다리는 GetCo (시간 초과 때 멈춘다)
        public bool failed;
        public int retryCount;
        public Dictionary<string, string> header;
        public byte[] requestPacket;
    }
}
