/*
 * Town-side holder of the user's four currency balances, with level, name and experience read
 * through from Single.User. Load builds an instance and copies the balances in via ReLoad; the
 * private constructor leaves Load as the only way to obtain one. SetMoney is the write path: it
 * updates both Single.User and the matching MONEY property, then notifies observers. HasMoney and
 * GetMoney therefore answer from the last value set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cook2.MVC;
using GameProtocol;

namespace Cook2.Town
{
    public class UserModel : IModel
    {
        UserModel()
        {
        }

        public MONEY coin { get; private set; }

        public MONEY ruby { get; private set; }

        public MONEY pekoriMedal { get; private set; }

        public MONEY piyoStamp { get; private set; }

        public static UserModel Load()
        {
            UserModel main = new UserModel();
            main.ReLoad();
            return main;
        }

        /// <summary>
        /// Each SetMoney call notifies, so a reload notifies observers five times: once per
        /// currency and once at the end.
        /// </summary>
        public void ReLoad()
        {
            List<PlantationData> plantationList = Single.Table.GetPlantationList();

            SetMoney(new MONEY(CGoodsType.Coin, Single.User.Coin));
            SetMoney(new MONEY(CGoodsType.Ruby, Single.User.Ruby));
            SetMoney(new MONEY(CGoodsType.PekoriMedal, Single.User.PecoriMedal));
            SetMoney(new MONEY(CGoodsType.PiyoStamp, Single.User.PiyoStamp));

            Notify();
        }

        private void OnSuccess_Login(RES_LOGIN result)
        {
        }

        /// <summary>
        /// Applies a player-data response: first the four balances, then the material storage
        /// capacity from the same response.
        /// </summary>
        private void OnSuccess_LoadPlayerData(RES_LOADPLAYER_DATA result)
        {
            SetMoney(new MONEY(CGoodsType.Coin, result.Coin));
            SetMoney(new MONEY(CGoodsType.Ruby, result.Ruby));
            SetMoney(new MONEY(CGoodsType.PekoriMedal, result.PekoriMedal));
            SetMoney(new MONEY(CGoodsType.PiyoStamp, result.PiyoStamp));

            Single.User.m_pStorage.SetCapacity(result.MaxMaterialInventory);

            Notify();
        }

        public bool HasLevel(int level)
    {
        return Single.User.Level >= level;
    }

        public bool HasCoin(int coin)
        {
            return this.coin.GetValue() >= coin;
        }

        public bool HasRuby(int ruby)
        {
            return this.ruby.GetValue() >= ruby;
        }

        public bool HasMoney(MONEY money)
        {
            return HasMoney(money.GetTag(), money.GetValue());
        }

        /// <summary>
        /// Compares the stored balance with the price; coin 500 against a price of 300 gives true,
        /// and against 600 gives false. Any tag not listed returns true.
        /// </summary>
        public bool HasMoney(CGoodsType moneyTag, int moneyValue)
        {
            switch (moneyTag)
            {
                case CGoodsType.Coin: return coin.GetValue() >= moneyValue;
                case CGoodsType.Ruby: return ruby.GetValue() >= moneyValue;

                case CGoodsType.PekoriMedal: return pekoriMedal.GetValue() >= moneyValue;
                case CGoodsType.PiyoStamp: return piyoStamp.GetValue() >= moneyValue;
            }

              return true;
        }

        public string GetUniqueID()
        {
            return Single.User.UniqueID;
        }

        public uint GetID()
        {
            return (uint)Single.User.ID;
        }

        public string GetName()
        {
            return Single.User.NickName;
        }

        public int GetLevel()
        {
            return Single.User.Level;
        }

        public int GetExp()
        {
            return Single.User.RestaurantExp;
        }

        public float GetCoin()
        {
            return coin.GetValue();
        }

        public int GetRuby()
        {
            return ruby.GetValue();
        }

        /// <summary>
        /// A tag not listed changes nothing, but observers are still notified.
        /// </summary>
        public void SetMoney(MONEY money)
        {
            switch (money.GetTag())
            {
                case CGoodsType.Coin: Single.User.Coin = money.GetValue(); coin = money; break;
                case CGoodsType.Ruby: Single.User.Ruby = money.GetValue(); ruby = money; break;

                case CGoodsType.PekoriMedal: Single.User.PecoriMedal = money.GetValue(); pekoriMedal = money; break;
                case CGoodsType.PiyoStamp: Single.User.PiyoStamp = money.GetValue(); piyoStamp = money; break;
            }

            Notify();
        }

        public MONEY GetMoney(CGoodsType type)
        {
            // Coin is returned for every type not listed, including Coin itself.
            switch (type)
            {
                case CGoodsType.Ruby: return ruby;

                case CGoodsType.PekoriMedal: return pekoriMedal;
                case CGoodsType.PiyoStamp: return piyoStamp;
            }

            return coin;
        }
    }
}
