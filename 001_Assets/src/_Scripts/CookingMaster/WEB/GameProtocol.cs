/*
 * Provides the helpers the web layer uses to talk to the server: a repeating-key XOR codec with
 * byte-array and Base64-string forms, small payload holders for requests, responses and collection
 * entries, and numeric bounds that split protocol ids into one block per feature. The string
 * Encrypt turns text into UTF-8 bytes, XORs them and Base64-encodes the result, and the string
 * Decrypt runs those steps in reverse. No state is kept between calls, and only the constant key
 * is shared.
 */
using UnityEngine;
using System.Text;
using System;
using GameProtocol;

namespace Cook2Network
{
    public class XOREncrypt
    {
        /// <summary>
        /// Byte i of any input is XORed with key[i % key.Length], so the key repeats along the
        /// data; the char is widened to int for the XOR and the cast back to byte keeps the low 8
        /// bits.
        /// </summary>
        public const string key = "XOR_KEY_PLACEHOLDER";

        /// <summary>
        /// XOR is its own inverse, so this method and the byte-array Decrypt compute the same
        /// thing, and applying either one twice returns the original bytes; an empty array gives an
        /// empty array.
        /// </summary>
        public static byte[] Encrypt(byte[] decrypted)
        {
            byte[] encrypted = new byte[decrypted.Length];
            for (int i = 0; i < decrypted.Length; i++)
            {
                encrypted[i] = (byte)(decrypted[i] ^ key[i % key.Length]);
            }

            return encrypted;
        }

        public static string Encrypt(string text)
        {
            byte[] decrypted = System.Text.Encoding.UTF8.GetBytes(text);
            byte[] encrypted = new byte[decrypted.Length];
            for (int i = 0; i < decrypted.Length; i++)
            {
                encrypted[i] = (byte)(decrypted[i] ^ key[i % key.Length]);
            }

            // The XORed bytes are in general not valid UTF-8, so Base64 is what lets them travel
            // as a string and come back byte for byte.
            string result = Convert.ToBase64String(encrypted);
            return result;
        }

        public static string Decrypt(string text)
        {
            // Undoes the string Encrypt step by step: Base64-decode, XOR at the same key
            // positions, then read the bytes as UTF-8. Input that is not valid Base64 makes
            // Convert.FromBase64String throw a FormatException.
            byte[] decrypted = Convert.FromBase64String(text);
            byte[] encrypted = new byte[decrypted.Length];
            for (int i = 0; i < decrypted.Length; i++)
            {
                encrypted[i] = (byte)(decrypted[i] ^ key[i % key.Length]);
            }

            string result = System.Text.Encoding.UTF8.GetString(encrypted);
            return result;
        }

        public static byte[] Decrypt(byte[] encrypted)
        {
            byte[] decrypted = new byte[encrypted.Length];
            for(int i = 0; i < encrypted.Length; i++)
            {
                decrypted[i] = (byte)(encrypted[i] ^ key[i % key.Length]);
            }

            return decrypted;
        }

    }

    /// <summary>
    /// Plain holder for one collection entry; the constructor only copies its three arguments into
    /// the public fields.
    /// </summary>
    public class SendCollectionData
    {
        public CollectionType CollectionType;
        public uint Id;
        public int CookPoint;

        public SendCollectionData(CollectionType collectionType, uint id, int cookPoint)
        {
            CollectionType = collectionType;
            Id = id;
            CookPoint = cookPoint;
        }
    }

    public struct REQ_ENCRYPT_DATA
    {
        public string Data;

        public REQ_ENCRYPT_DATA(string _data)
        {
            Data = _data;
        }
    }

    /// <summary>
    /// Response wrapper: Result carries the server result code, ProtocolId names the protocol, and
    /// Data carries the string payload.
    /// </summary>
    public struct RES_ENCRYPT_DATA
    {
        public int Result;

        public int ProtocolId;
        public string Data;

        public RES_ENCRYPT_DATA(int _result, string _data, int _protocolId)
        {
            Result = _result;
            Data = _data;
            ProtocolId = _protocolId;
        }
    }

    /// <summary>
    /// Each Start/End pair marks a block of protocol id values exactly 1000 wide, for example
    /// StartCooking 14000 to EndCooking 15000. Whether End itself belongs to a block depends on the
    /// code that compares ids against these bounds.
    /// </summary>
    public class EnumRange
    {
        public const int StartPlayer = 10000;
        public const int EndPLayer = 11000;
        public const int StartChallenge = 12000;
        public const int EndChallenge = 13000;
        public const int StartCooking = 14000;
        public const int EndCooking = 15000;
        public const int StartLayout = 16000;
        public const int EndLayout = 17000;
        public const int StartSocial = 18000;
        public const int EndSocial = 19000;
        public const int StartRecipe = 20000;
        public const int EndRecipe = 21000;
        public const int StartItem = 22000;
        public const int EndItem = 23000;
        public const int StartGacha = 24000;
        public const int EndGacha = 25000;
        public const int StartMap = 26000;
        public const int EndMap = 27000;
        public const int StartChef = 28000;
        public const int EndChef = 29000;
        public const int StartWaiter = 30000;
        public const int EndWaiter = 31000;
        public const int StartCollection = 32000;
        public const int EndCollection = 33000;
        public const int StartMail = 34000;
        public const int EndMail = 35000;
        public const int StartQuest = 36000;
        public const int EndQuest = 37000;
        public const int StartPlantation = 38000;
        public const int EndPlantation = 39000;
        public const int StartRanking = 40000;
        public const int EndRanking = 41000;
        public const int StartAcademy = 42000;
        public const int EndAcademy = 43000;
        public const int StartTutorial = 44000;
        public const int EndTutorial = 45000;
        public const int StartBribevelReward = 45000;
        public const int EndBribevelReward = 46000;
        public const int StartSerial = 47000;
        public const int EndSerial = 48000;
        public const int StartTimeLine = 49000;
        public const int EndTimeLine = 50000;
    }
}
