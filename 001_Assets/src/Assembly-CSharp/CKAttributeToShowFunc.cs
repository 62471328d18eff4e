using System;

//==============================================
// comment : 인스펙터/디버그 메뉴에 보여줄 함수 표시 (동작 없음)
//==============================================
[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
public class CKAttributeToShowFunc : Attribute
{
}
