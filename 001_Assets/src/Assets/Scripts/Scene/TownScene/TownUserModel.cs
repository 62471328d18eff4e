/*
 * Singleton whose Main property builds the UserModel through UserModel.Load on first read, then
 * returns that cached instance.
 */
using UnityEngine;
using GameProtocol;
using Cook2.Town;

public class TownUserModel : CKSingleton<TownUserModel>
{
    private UserModel m_main;
    public UserModel Main { get { if (m_main == null) m_main = UserModel.Load(); return m_main; } }

    public override void OnInitialize()
    {
        SetDontDestroy();
    }

    public override void OnFinalize()
    {
    }
}
