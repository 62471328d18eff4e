/// <summary>
/// 랭킹 보상/챌린지 연출 패널이 닫힌 뒤 부르는 콜백
/// </summary>
public delegate void RewardEffectCallBack();
