/*
 * Builds the game's request objects and converts messages to and from the format exchanged with
 * the server. Outgoing data takes one of two paths. SendData turns a request into JSON with
 * JsonUtility and encrypts that text. SendDataProtoBuf serializes the request with the shared
 * ProtocolModel into length-prefixed protobuf bytes, XOR-encrypts them and Base64-encodes the
 * result. Both wrap the payload in a REQ_ENCRYPT_DATA envelope and hand it as UTF-8 JSON to
 * Single.Web.Get. ParsingResponsePacket runs the protobuf path backwards: JSON envelope, Base64,
 * XOR decryption, then protobuf decoding. The many Create methods each fill one request type with
 * the caller's user id, auth token, protocol sequence and call-specific fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using GameProtocol;
using ProtoBuf;


namespace Cook2Network
{
	/// <summary>
	/// 각 네트워크에 필요한 객체를 만들어주는 전용 클래스.
	/// 사용법 : PacketFactory.함수(함수에 넣을 인수, 함수의 인수);
	/// </summary>
	public static class PacketFactory
	{
		#region Define

		/// <summary>
		/// Shared by every protobuf read and write in this class, so SerializeProtobuf and
		/// DeserializeProtobuf always use the same type model. That lets a message written by one
		/// be read back by the other. It is a public static field, so replacing it changes the
		/// model for all later traffic, both sent and received.
		/// </summary>
		public static GameProtocolModel ProtocolModel = new GameProtocolModel();

		#endregion Define

		#region Json Patch

		/// <summary>
		/// Undoes the send side of SendDataProtoBuf in reverse order: Base64 text to bytes, XOR
		/// decryption, then a read of one length-prefixed message of type T.
		/// Convert.FromBase64String throws FormatException on text that is not valid Base64, and
		/// nothing here catches it, so that exception reaches the caller of ParsingResponsePacket.
		/// </summary>
		public static T DeserializeProtobuf<T>(string base64data)
		{
			byte[] source = System.Convert.FromBase64String(base64data);
			// Decryption must run before the protobuf read, because the length prefix and the
			// message body are both inside the encrypted bytes produced by the send side.
			byte[] decrypt = XOREncrypt.Decrypt(source);
			// The stream wraps only the decrypted buffer and is disposed when the using block
			// ends, including when the read throws.
			using (var stream = new MemoryStream(decrypt))
			{
				// PrefixStyle.Fixed32 expects the first four bytes to hold the message length,
				// matching what SerializeProtobuf writes. Null means no existing instance is
				// merged into. The field number 0 is the same value the write side passes.
				var result = ProtocolModel.DeserializeWithLengthPrefix(stream, null, typeof(T), ProtoBuf.PrefixStyle.Fixed32, 0);
				// The model returns object, so the cast restores T. If the decoded object is not a
				// T, the cast throws InvalidCastException here rather than returning a wrong type.
				return (T)result;
			}
		}
		/// <summary>
		/// Writes protoobject as one length-prefixed message and returns the whole buffer.
		/// GetType() supplies the runtime type, not T, so an instance passed through a base-typed
		/// variable is written as its actual type. A null argument makes GetType() throw
		/// NullReferenceException before anything is written.
		/// </summary>
		public static byte[] SerializeProtobuf<T>(T protoobject)
		{
			using (MemoryStream instream = new MemoryStream())
			{
				ProtocolModel.SerializeWithLengthPrefix(instream, protoobject, protoobject.GetType(), ProtoBuf.PrefixStyle.Fixed32, 0);
				// ToArray returns only the bytes written, not the stream's spare capacity. For
				// example, a message body of 10 bytes gives a 14-byte array, with the 4-byte
				// Fixed32 prefix followed by the body.
				byte[] sendData = instream.ToArray();

				return sendData;
			}
		}

		/// <summary>
		/// Byte overload used by the protobuf path. It XOR-encrypts the serialized bytes, then
		/// Base64-encodes them because the envelope's Data field is a string inside JSON text.
		/// Base64 yields 4 characters for every 3 bytes, rounded up, so a 14-byte encrypted buffer
		/// becomes 20 characters.
		/// </summary>
		public static REQ_ENCRYPT_DATA EncryptRequestData(byte[] requestPacket)
		{
			byte[] encryptedPacket = XOREncrypt.Encrypt(requestPacket);

			REQ_ENCRYPT_DATA encryptPacket = new REQ_ENCRYPT_DATA();
			encryptPacket.Data = System.Convert.ToBase64String(encryptedPacket);

			return encryptPacket;
		}
		/// <summary>
		/// Builds the envelope JSON by hand. The doubled braces are string.Format's escape for
		/// literal braces, so data AbC1 produces {"Data":"AbC1"}. The value is inserted with no
		/// JSON escaping. That holds for Base64 text, whose alphabet contains no quote or
		/// backslash, but not for arbitrary strings.
		/// </summary>
		public static string ToJsonByEncryptStruct(string data)
		{
			return string.Format("{{\"Data\":\"{0}\"}}", data);
		}
		/// <summary>
		/// Generic overload used by SendData and CreateGetExpertListEncrypt. It serializes the
		/// request with UnityEngine.JsonUtility, encrypts the text with the string overload of
		/// XOREncrypt.Encrypt, and stores that result directly in Data. Unlike the byte overload,
		/// no Base64 step happens here.
		/// </summary>
		public static REQ_ENCRYPT_DATA EncryptRequestData<T>(T requestPacket)
		{
			// The JSON reflects whatever JsonUtility serializes for the request's runtime type, so
			// fields it does not handle never reach the server on this path.
			string serializedPacket = UnityEngine.JsonUtility.ToJson(requestPacket);
			string encryptedPacket = XOREncrypt.Encrypt(serializedPacket);

			REQ_ENCRYPT_DATA encryptPacket = new REQ_ENCRYPT_DATA();
			encryptPacket.Data = encryptedPacket;

			return encryptPacket;
		}
		/// <summary>
		/// Undoes the JSON path of EncryptRequestData&lt;T&gt;: it decrypts the text with the
		/// string overload of XOREncrypt.Decrypt, then parses the result as JSON into T.
		/// </summary>
		private static T DecryptRequestData<T>(string request)
		{
			// One try block covers both the decryption and the JSON parse, so a failure in either
			// ends in the same catch.
			try
			{
				string decrypt = XOREncrypt.Decrypt(request);
				var pack = UnityEngine.JsonUtility.FromJson<T>(decrypt);
				return pack;
			}
			catch (System.Exception e)
			{
				// The if has no braces and governs only the Debug.Log call below it. A second
				// statement added beneath it would run whether or not logging is enabled.
				if (SelectServerSetting.m_ShowLog )
				UnityEngine.Debug.Log(e.Message + "InnerException =  " + e.InnerException + " StackTrace = " + e.StackTrace + " Source = " + e.Source);

				// Callers receive default(T) (null for reference types, a zeroed value for
				// structs) instead of an exception, so they must check the result themselves.
				return default(T);
			}
		}

		// Response data가 String type 이므로 바로 풀어쓴다.
		public static T ConvertToPacket<T>(string responsePacket)
		{
			// Null or empty text is reported to Single.NetworkError with code 1010022, and no
			// parse is attempted. The method still returns default(T), so callers get both the
			// error report and an empty result.
			if (string.IsNullOrEmpty(responsePacket))
			{
				Single.NetworkError.CheckNetworkError(1010022, string.Empty, null, null);
				return default(T);
			}
						
			// JsonUtility.FromJson throws on malformed JSON. The catch below reports that to
			// Single.NetworkError with code 11 and the exception message, then returns default(T).
			try
			{
				T response = UnityEngine.JsonUtility.FromJson<T>(responsePacket);
				return response;
			}
			catch (System.Exception e)
			{
				// Only the log line depends on m_ShowLog. The CheckNetworkError call after it runs
				// on every parse failure.
				if (SelectServerSetting.m_ShowLog )
				UnityEngine.Debug.Log("ConvertToPacket Error = " + e.Message);
				Single.NetworkError.CheckNetworkError(11, e.Message, null, null);
				return default(T);
			}
		}
		/// <summary>
		/// JSON send path: request to JSON text, encrypt, wrap in an envelope, serialize the
		/// envelope to JSON, encode as UTF-8, and hand the bytes to Single.Web.Get.
		/// </summary>
		public static Cook2.WWWData SendData(DispatcherObject dispatchObject, PROTODEF protocol, object requestPacket, EventListener result)
		{
			// requestPacket is typed object, so EncryptRequestData<object> hands JsonUtility the
			// runtime instance and the JSON follows that instance's actual type.
			REQ_ENCRYPT_DATA send = EncryptRequestData<object>(requestPacket);

			// Here the envelope is written by JsonUtility, which escapes the Data string as JSON
			// requires. ToJsonByEncryptStruct, used on the protobuf path, inserts the value
			// without escaping.
			string json = UnityEngine.JsonUtility.ToJson(send);
			// The UTF-8 bytes of the envelope JSON are the whole body that Single.Web.Get
			// receives.
			byte[] buffer = System.Text.Encoding.UTF8.GetBytes(json);

			// protocol.ToString() supplies the request name to Single.Web.Get, together with the
			// dispatcher and the listener for the result. The WWWData that Web.Get returns is
			// passed back unchanged.
			return Single.Web.Get(buffer, protocol.ToString(), dispatchObject, result);
		}

		/// <summary>
		/// Protobuf send path. The steps must run in this order: serialize, encrypt and
		/// Base64-encode, wrap in JSON, then encode as UTF-8. ParsingResponsePacket undoes the same
		/// layers in reverse on the way back.
		/// </summary>
		public static Cook2.WWWData SendDataProtoBuf<T>(DispatcherObject dispatchObject, PROTODEF protocol, T requestPacket,
	  EventListener result)
		{
			// SerializeProtobuf uses the runtime type of requestPacket, so T only needs to be the
			// declared type at the call site.
			byte[] buffer = SerializeProtobuf(requestPacket);
			REQ_ENCRYPT_DATA send = EncryptRequestData(buffer);
			// The Base64 string from the byte overload of EncryptRequestData is placed into
			// hand-built JSON. No escaping is needed, because Base64 text contains no quote or
			// backslash.
			string json = ToJsonByEncryptStruct(send.Data);
			byte[] sendbuf = System.Text.Encoding.UTF8.GetBytes(json);

			return Single.Web.Get(sendbuf, protocol.ToString(), dispatchObject, result);
		}


		/// <summary>
		/// Response side of the protobuf path. It parses the JSON envelope, then decodes its Base64
		/// Data as an encrypted, length-prefixed protobuf message of type T.
		/// </summary>
		public static T ParsingResponsePacket<T>(string responsePacket)
		{
			// ConvertToPacket already reports empty text and malformed JSON to
			// Single.NetworkError, so no second report is made here.
			RES_ENCRYPT_DATA encrypt = ConvertToPacket<RES_ENCRYPT_DATA>(responsePacket);
			// A response whose Data is null has nothing to decode, so default(T) is returned
			// without any Base64 or protobuf work.
			if (encrypt.Data == null)
				return default(T);
			// Base64 errors and protobuf read errors raised inside DeserializeProtobuf are not
			// caught here and reach the caller.
			T baseresponse = DeserializeProtobuf<T>(encrypt.Data);
			return baseresponse;
		}

		#endregion			

		#region Network Packet 대응되는 함수
		/// <summary>
		/// The login request is the one Create method here without AuthToken, UserId or
		/// ProtocolSeq. It carries PhoneId, the OS code, the build stamp and an optional extra id
		/// that defaults to an empty string.
		/// </summary>
		public static REQ_LOGIN CreateID( string _uniqueid,  int _os, string noahID = "")
		{
			REQ_LOGIN request = new REQ_LOGIN();
			request.PhoneId = _uniqueid;
			request.OS = _os;
			// The build stamp is read from Single.Table each time a login request is built, not
			// cached in this class.
			request.BuildStamp = Single.Table.GetBuildStamp();
			request.NoahId = noahID;

			return request;
		}

		/// <summary>
		/// This builder and the next three take _id before _auth, while most later builders take
		/// _auth first. A swapped string and int will not compile, but swapping _id with
		/// _protocolseq, both int, compiles silently.
		/// </summary>
		public static Req_TermsOfServiceConfirm CreateTermsOfServiceConfirm(int _id, string _auth, int _protocolseq, bool _bOk)
		{
			Req_TermsOfServiceConfirm request = new Req_TermsOfServiceConfirm();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolseq;
			request.IsAgree = _bOk;

			return request;
		}

		/// <summary>
		/// The last two arguments go into the request's second pair of id and token fields. They
		/// are separate from UserId and AuthToken, which still receive _id and _auth.
		/// </summary>
		public static Req_SaveBribevelInfo CreateSaveBribevelInfo(int _id, string _auth, int _protocolseq, string user_id, string token)
		{
			Req_SaveBribevelInfo request = new Req_SaveBribevelInfo();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolseq;
			request.BribevelId = user_id;
			request.BribevelToken = token;

			return request;
		}

		/// <summary>
		/// Despite the method name, the request type built here is REQ_LOADPLAYER_DATA, holding
		/// only the three common fields.
		/// </summary>
		public static REQ_LOADPLAYER_DATA CreateAuthToken(int _id, string _auth, int _protocolseq)
		{
			REQ_LOADPLAYER_DATA request = new REQ_LOADPLAYER_DATA();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static REQ_GETINVENTORYLIST CreateInventoryList(int _id, string _auth, int _protocolseq)
		{
			REQ_GETINVENTORYLIST request = new REQ_GETINVENTORYLIST();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// Location here is a short with a default of 1. CreateAllKeepCobject and the map builders
		/// take a CobjectLocation enum instead.
		/// </summary>
		public static REQ_GETDISPOSELIST CreateDisposeList(int _id, string _auth, int _protocolseq, short location = 1)
		{
			REQ_GETDISPOSELIST request = new REQ_GETDISPOSELIST();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolseq;
			request.Location = location;

			return request;
		}

		/// <summary>
		/// _socialid selects whose placed objects are requested, while UserId still identifies the
		/// caller.
		/// </summary>
		public static Req_GetSocialUserDisposeList CreateFriendDisposeList(int _id, string _auth, int _protocolseq, int _socialid, short location = 1)
		{
			Req_GetSocialUserDisposeList request = new Req_GetSocialUserDisposeList();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolseq;
			request.SocialUserId = _socialid;
			request.Location = location;

			return request;
		}

		/// <summary>
		/// Parameter order is (_auth, _id, _count, _type, _objectid, _price, _protocolseq). Count,
		/// GoodsType and Price are adjacent ints, so a call with them reordered compiles and sends
		/// the wrong values. _type goes into GoodsType.
		/// </summary>
		public static REQ_BUYCOBJECT CreateBuyCobject(string _auth, int _id, int _count, int _type, uint _objectid, int _price, int _protocolseq)
		{
			REQ_BUYCOBJECT request = new REQ_BUYCOBJECT();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.Count = _count;
			request.GoodsType = _type;
			request.CobjectId = _objectid;
			request.Price = _price;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// Two ulong ids sit at opposite ends of the parameter list: _newUniqueid goes to
		/// NewCobjectUniqueId and _existUniqueId goes to ExistingCobjectUniqueId. Direction and the
		/// x and y positions are shorts.
		/// </summary>
		public static REQ_DISPOSECOBJECT CreateDisposeCobject(string _auth, ulong _newUniqueid, short _direct, short _x, short _y, int _id, ulong _existUniqueId, int _protocolseq)
		{
			REQ_DISPOSECOBJECT request = new REQ_DISPOSECOBJECT();
			request.AuthToken = _auth;
			request.NewCobjectUniqueId = _newUniqueid;
			request.CobjectDirection = _direct;
			request.PosX = _x;
			request.PosY = _y;
			request.UserId = _id;
			request.ExistingCobjectUniqueId = _existUniqueId;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static REQ_KEEPCOBJECT CreateKeepCobject(string _auth, ulong _uniqueid, int _id, int _protocolseq)
		{
			REQ_KEEPCOBJECT request = new REQ_KEEPCOBJECT();
			request.AuthToken = _auth;
			request.CobjectUniqueId = _uniqueid;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// The CobjectLocation value is stored as its int value. Callers that omit it get
		/// CobjectLocation.Floor1.
		/// </summary>
		public static REQ_ALLKEEPCOBJECT CreateAllKeepCobject(string _auth, int _id, int _protocolseq, CobjectLocation location = CobjectLocation.Floor1)
		{
			REQ_ALLKEEPCOBJECT request = new REQ_ALLKEEPCOBJECT();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.Location = (int)location;

			return request;
		}

		public static REQ_SELLCOBJECT CreateSellICobject(string _auth, int _type, List<ulong> _uniqueid, int _price, int _id, int _protocolseq)
		{
			REQ_SELLCOBJECT request = new REQ_SELLCOBJECT();
			request.AuthToken = _auth;
			request.CobjectUniqueIdList.AddRange(_uniqueid);
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// Direction, x and y come before the unique id here, the same short triple used by
		/// CreateDisposeCobject.
		/// </summary>
		public static REQ_MOVECOBJECT CreateMoveCobject(string _auth, short _direct, short _x, short _y, ulong _uniqueid, int _id, int _protocolseq)
		{
			REQ_MOVECOBJECT request = new REQ_MOVECOBJECT();
			request.AuthToken = _auth;
			request.CobjectDirection = _direct;
			request.PosX = _x;
			request.PosY = _y;
			request.CobjectUniqueId = _uniqueid;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_GetRecipeList CreateGetRecipeList(string _auth, int _id, int _protocolseq)
		{
			Req_GetRecipeList request = new Req_GetRecipeList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// Slot selects which bookmark list is requested.
		/// </summary>
		public static Req_GetBookmarkRecipeList CreateBookmarkRecipeList(string _auth, int _id, int _slot, int _protocolseq)
		{
			Req_GetBookmarkRecipeList request = new Req_GetBookmarkRecipeList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.Slot = _slot;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// Each id in _bookmarkrecipelist is appended to CurrentRecipeList in the order given.
		/// </summary>
		public static Req_AddBookmarkRecipe CreateAddBookmarkRecipe(string _auth, List<ulong> _bookmarkrecipelist, int _slot, int _id, int _protocolseq)
		{
			Req_AddBookmarkRecipe request = new Req_AddBookmarkRecipe();
			request.AuthToken = _auth;
			request.CurrentRecipeList.AddRange(_bookmarkrecipelist);
			request.UserId = _id;
			request.Slot = _slot;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// The object id comes before the recipe id in the parameters. Both are ulong, so passing
		/// them the other way round compiles.
		/// </summary>
		public static Req_DoCooking CreateDoCooking(string _auth, ulong _objectUniqueId, ulong _recipeUniqueId, int _id, int _protocolseq)
		{
			Req_DoCooking request = new Req_DoCooking();
			request.AuthToken = _auth;
			request.RecipeUniqueId = _recipeUniqueId;
			request.UserId = _id;
			request.CobjectUniqueID = _objectUniqueId;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// The flag is stored under the request field IsValidDistributeOnFood.
		/// </summary>
		public static Req_DisposeFood CreateDisposeFood(string _auth, ulong _objectUniqueId, ulong _foodUniqueId, bool _isValidDistributionOnFood, int _id, int _protocolseq)
		{
			Req_DisposeFood request = new Req_DisposeFood();
			request.AuthToken = _auth;
			request.FoodUniqueId = _foodUniqueId;
			request.UserId = _id;
			request.CobjectUniqueID = _objectUniqueId;
			request.IsValidDistributeOnFood = _isValidDistributionOnFood;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// isRefresh defaults to false, so callers that omit it send IsRefresh false.
		/// </summary>
		public static Req_GetFoodList CreateGetFoodList(string _auth, int _id, int _protocolseq, bool isRefresh = false)
		{
			Req_GetFoodList request = new Req_GetFoodList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.IsRefresh = isRefresh;

			return request;
		}

		public static Req_FinishEat CreateFinishEat(string _auth, int _id, ulong _foodUniqueId, int _protocolseq)
		{
			Req_FinishEat request = new Req_FinishEat();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.FoodUniqueId = _foodUniqueId;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// _ruby is placed into the request's Ruby field as given. This builder does no range check
		/// on it.
		/// </summary>
		public static Req_HeatUpFood CreateHeatUpFood(string _auth, int _id, ulong _foodUniqueId, int _ruby, int _protocolseq)
		{
			Req_HeatUpFood request = new Req_HeatUpFood();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.FoodUniqueId = _foodUniqueId;
			request.Ruby = _ruby;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_ThrowFood CreateThrowFood(string _auth, int _id, ulong _foodUniqueId, int _protocolseq)
		{
			Req_ThrowFood request = new Req_ThrowFood();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.FoodUniqueId = _foodUniqueId;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// Same field layout as CreateHeatUpFood, built on the Req_ImmediatelyCompleteCooking type
		/// instead.
		/// </summary>
		public static Req_ImmediatelyCompleteCooking CreateImmediateCooking(string _auth, int _id, ulong _foodUniqueId, int _ruby, int _protocolseq)
		{
			Req_ImmediatelyCompleteCooking request = new Req_ImmediatelyCompleteCooking();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.FoodUniqueId = _foodUniqueId;
			request.Ruby = _ruby;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_DecreaseReputationPoint CreateDecreaseReputationPoint(string _auth, int _id, int _protocolseq)
		{
			Req_DecreaseReputationPoint request = new Req_DecreaseReputationPoint();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_CharacterInfoList CreateCharacterInfoList(string _auth, int _id, int _protocolseq)
		{
			Req_CharacterInfoList request = new Req_CharacterInfoList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// CreateSaveMap, CreateLoadMap and CreateBuyMapSlot all store the location enum as an int
		/// and default it to Floor1.
		/// </summary>
		public static Req_SaveMap CreateSaveMap(string _auth, int _id, int _slot, int _protocolseq, CobjectLocation location = CobjectLocation.Floor1)
		{
			Req_SaveMap request = new Req_SaveMap();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.Slot = _slot;
			request.ProtocolSeq = _protocolseq;
			request.Location = (int)location;

			return request;
		}

		public static Req_LoadMap CreateLoadMap(string _auth, int _id, int _slot, int _protocolseq, CobjectLocation location = CobjectLocation.Floor1)
		{
			Req_LoadMap request = new Req_LoadMap();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.Slot = _slot;
			request.ProtocolSeq = _protocolseq;
			request.Location = (int)location;

			return request;
		}

		/// <summary>
		/// The order after _id is _slot, _price, _goodstype, then _protocolseq, all ints, so every
		/// argument position must be matched exactly.
		/// </summary>
		public static Req_BuyMapSlot CreateBuyMapSlot(string _auth, int _id, int _slot, int _price, int _goodstype, int _protocolseq, CobjectLocation location = CobjectLocation.Floor1)
		{
			Req_BuyMapSlot request = new Req_BuyMapSlot();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.Slot = _slot;
			request.Price = _price;
			request.GoodsType = _goodstype;
			request.ProtocolSeq = _protocolseq;
			request.Location = (int)location;

			return request;
		}

		/// <summary>
		/// Two recipe identifiers travel together: _recipeUID is a ulong that goes to
		/// RecipeUniqueId, and _recipeID is a uint that goes to RecipeId.
		/// </summary>
		public static Req_DistributeFood CreateDistributeFood(string _auth, int _id, int _protocolseq, ulong _fooduniqueid, ulong _recipeUID, uint _recipeID)
		{
			Req_DistributeFood request = new Req_DistributeFood();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.FoodUniqueId = _fooduniqueid;
			request.ProtocolSeq = _protocolseq;
			request.RecipeUniqueId = _recipeUID;
			request.RecipeId = _recipeID;

			return request;
		}

		public static Req_GetMapScreenShot CreateGetMapScreenShot(string _auth, int _id, int _protocolseq, CobjectLocation location = CobjectLocation.Floor1)
		{
			Req_GetMapScreenShot request = new Req_GetMapScreenShot();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.Location = (int)location;

			return request;
		}

		/// <summary>
		/// _mapsize goes to MapSize alongside the price and goods type, with the location stored as
		/// an int.
		/// </summary>
		public static Req_ExpandMap CreateExpandMap(string _auth, int _id, int _goodtype, int _mapsize, int _price, int _protocolseq, CobjectLocation location = CobjectLocation.Floor1)
		{
			Req_ExpandMap request = new Req_ExpandMap();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.GoodsType = _goodtype;
			request.MapSize = _mapsize;
			request.Price = _price;
			request.ProtocolSeq = _protocolseq;
			request.Location = (int)location;

			return request;
		}

		public static Req_GetChallengeList CreateGetChallengeList(string _auth, int _id, int _protocolseq)
		{
			Req_GetChallengeList request = new Req_GetChallengeList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_GetHelpFriendChallengeList CreateGetHelpFriendChallengeList(string _auth, int _id, int _protocolseq)
		{
			Req_GetHelpFriendChallengeList request = new Req_GetHelpFriendChallengeList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_GetCompleteChallengeList CreateGetCompleteChallengeList(string _auth, int _id, int _protocolseq)
		{
			Req_GetCompleteChallengeList request = new Req_GetCompleteChallengeList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// The owner id arrives as uint and is cast to int. In C#'s default unchecked context,
		/// values above int.MaxValue wrap to negative: for example, 2147483648 becomes -2147483648.
		/// </summary>
		public static Req_GetDetailChallenge CreateGetDetailChallenge(string _auth, int _id, int _protocolseq, ulong _challengeuniqueId, uint _owneruserid)
		{
			Req_GetDetailChallenge request = new Req_GetDetailChallenge();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.ChallengeUniqueId = _challengeuniqueId;
			request.OwnerUserId = (int)_owneruserid;

			return request;
		}

		/// <summary>
		/// The challenge id is stored as ChallengeSettingUniqueId here, while other challenge
		/// builders use ChallengeUniqueId. _hunterid stays a uint.
		/// </summary>
		public static Req_StartChallenge CreateStartChallenge(string _auth, int _id, int _protocolseq, int _goodstype, uint _hunterid, int _price, int _challengetype, ulong _challengeuniqueid)
		{
			Req_StartChallenge request = new Req_StartChallenge();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.GoodsType = _goodstype;
			request.HunterId = _hunterid;
			request.Price = _price;
			request.ChallengeType = _challengetype;
			request.ChallengeSettingUniqueId = _challengeuniqueid;

			return request;
		}

		/// <summary>
		/// The owner id gets the same uint-to-int cast as CreateGetDetailChallenge. fromRegistBoard
		/// is copied into FromRegistBoard.
		/// </summary>
		public static Req_TreatHunter CreateTreatHunter(string _auth, int _id, int _protocolseq, ulong _challengeUniqueid, ulong _recipeuniqueid, uint _ownerUserId, bool fromRegistBoard)
		{
			Req_TreatHunter request = new Req_TreatHunter();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.ChallengeUniqueId = _challengeUniqueid;
			request.RecipeUniqueId = _recipeuniqueid;
			request.OwnerUserId = (int)_ownerUserId;
			request.FromRegistBoard = fromRegistBoard;

			return request;
		}

		public static Req_HelpFriendChallenge CreateHelpFriendChallenge(string _auth, int _id, int _protocolseq, ulong _challengeUniqueid)
		{
			Req_HelpFriendChallenge request = new Req_HelpFriendChallenge();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.ChallengeUniqueId = _challengeUniqueid;

			return request;
		}

		/// <summary>
		/// The owner id is cast from uint to int, as in the other challenge builders.
		/// </summary>
		public static Req_RewardChallenge CreateRewardChallenge(string _auth, int _id, int _protocolseq, ulong _challengeUniqueid, uint _owneruserid)
		{
			Req_RewardChallenge request = new Req_RewardChallenge();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.ChallengeUniqueId = _challengeUniqueid;
			request.OwnerUserId = (int)_owneruserid;

			return request;
		}

		public static Req_BuyShopItem CreateBuyShopItem(string _auth, int _id, int _protocolseq, int _amount, int _goodstype, uint _itemid, int _price, uint _shopid, int _shopunittype)
		{
			Req_BuyShopItem request = new Req_BuyShopItem();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.ShopId = _shopid;

			return request;
		}

		public static Req_GetPremiumRemainedTime CreateGetPremiumRemainedTime(string _auth, int _id, int _protocolseq)
		{
			Req_GetPremiumRemainedTime request = new Req_GetPremiumRemainedTime();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_GetMailStatus CreateGetMailStatus(string _auth, int _id, int _protocolseq)
		{
			Req_GetMailStatus request = new Req_GetMailStatus();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_GetMailboxList CreateGetMailboxList(string _auth, int _id, int _protocolseq)
		{
			Req_GetMailboxList request = new Req_GetMailboxList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_SetMailOpen CreateSetMailOpen(string _auth, int _id, int _protocolseq, ulong _mailboxuniqueid)
		{
			Req_SetMailOpen request = new Req_SetMailOpen();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.MailUniqueId = _mailboxuniqueid;

			return request;
		}

		public static Req_SetMailDelete CreateSetMailDelete(string _auth, int _id, int _protocolseq, ulong _mailboxuniqueid)
		{
			Req_SetMailDelete request = new Req_SetMailDelete();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.MailUniqueId = _mailboxuniqueid;

			return request;
		}

		/// <summary>
		/// Every id in uniqueIdList is appended to SelectedUniqueIdList. The method name refers to
		/// read mail, but the ids sent are whatever the caller supplies.
		/// </summary>
		public static Req_SetMailDeleteAll CreateDeleteAllReadMail(string _auth, int _id, int _protocolseq, List<ulong> uniqueIdList)
		{
			Req_SetMailDeleteAll request = new Req_SetMailDeleteAll();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.SelectedUniqueIdList.AddRange(uniqueIdList);

			return request;
		}

		/// <summary>
		/// SelectedCount and LastMailUniqueId are sent together, with the count next to the unique
		/// id of the last mail.
		/// </summary>
		public static Req_SetMailOpenAll CreateSetMailOpenAll(string _auth, int _id, int _protocolseq, int _count, ulong _lastMailboxUniqueId)
		{
			Req_SetMailOpenAll request = new Req_SetMailOpenAll();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.SelectedCount = _count;
			request.LastMailUniqueId = _lastMailboxUniqueId;

			return request;
		}

		public static Req_SetRecipeMailOpen CreateSetRecipeMailOpen(string _auth, int _id, int _protocolseq, ulong _recipeboxuniqueid)
		{
			Req_SetRecipeMailOpen request = new Req_SetRecipeMailOpen();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.MailUniqueId = _recipeboxuniqueid;

			return request;
		}

		/// <summary>
		/// The recipe box id is stored in LastMailUniqueId, the same field name used by
		/// CreateSetMailOpenAll.
		/// </summary>
		public static Req_SetRecipeMailOpenAll CreateSetRecipeMailOpenAll(string _auth, int _id, int _protocolseq, int _selectedCount, ulong _recipeboxuniqueid)
		{
			Req_SetRecipeMailOpenAll request = new Req_SetRecipeMailOpenAll();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.SelectedCount = _selectedCount;
			request.LastMailUniqueId = _recipeboxuniqueid;

			return request;
		}

		public static Req_SetFoodMailOpen CreateSetFoodMailOpen(string _auth, int _id, int _protocolseq, ulong _fooduniqueid)
		{
			Req_SetFoodMailOpen request = new Req_SetFoodMailOpen();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.FoodUniqueId = _fooduniqueid;

			return request;
		}

		public static Req_GetSocialList CreateGetSocialList(string _auth, int _userid, int _protocolseq, int _socialtype)
		{
			Req_GetSocialList request = new Req_GetSocialList();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.SocialType = _socialtype;

			return request;
		}

		/// <summary>
		/// _friendcode defaults to an empty string and _graduate to false. The graduate flag is
		/// stored in the field named lsGraduation.
		/// </summary>
		public static Req_UpdateSocialState CreateUpdateSocialState(string _auth, int _userid, int _protocolseq, List<NSocialStateData> _socialstatedata, int _socialstate, string _friendcode = "", bool _graduate = false)
		{
			Req_UpdateSocialState request = new Req_UpdateSocialState();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.SocialStateDataList.AddRange(_socialstatedata);
			request.SocialState = _socialstate;
			request.FriendCode = _friendcode;
			request.lsGraduation = _graduate;

			return request;
		}

		/// <summary>
		/// Location here is a plain int, not the CobjectLocation enum used by the map builders.
		/// </summary>
		public static Req_StrokeChef CreateStrokeChef(string _auth, int _userid, int _protocolseq, int _socialuserid, int _count, int _location)
		{
			Req_StrokeChef request = new Req_StrokeChef();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.SocialUserId = _socialuserid;
			request.Count = _count;
			request.Location = _location;

			return request;
		}

		public static Req_LikeSocial CreateLikeSocial(string _auth, int _userid, int _protocolseq, int _socialuserid)
		{
			Req_LikeSocial request = new Req_LikeSocial();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.SocialUserId = _socialuserid;

			return request;
		}

		public static Req_VisitSocial CreateVisitSocial(string _auth, int _userid, int _protocolseq, int _socialuserid, bool _fromMyRoom)
		{
			Req_VisitSocial request = new Req_VisitSocial();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.SocialUserId = _socialuserid;
			request.IsFromMyRoom = _fromMyRoom;

			return request;
		}

		/// <summary>
		/// Both the target social type and the current one are sent, together with the id of the
		/// social user currently being visited.
		/// </summary>
		public static Req_VisitSequenceSocial CreateVisitSequenceSocial(string _auth, int _userid, int _protocolseq, int _currentsocialuserid, int _socialtype, int _currentsocialtype)
		{
			Req_VisitSequenceSocial request = new Req_VisitSequenceSocial();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.CurrentSocialUserId = _currentsocialuserid;
			request.SocialType = _socialtype;
			request.CurrentSocialType = _currentsocialtype;

			return request;
		}

		public static Req_BuySocialSlot CreateBuySocialSlot(string _auth, int _userid, int _protocolseq, int _goodstype, int _price, int _socialtype)
		{
			Req_BuySocialSlot request = new Req_BuySocialSlot();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.GoodsType = _goodstype;
			request.Price = _price;
			request.SocialType = _socialtype;

			return request;
		}

		public static Req_GetRandomUserList CreateGetRandomUserList(string _auth, int _userid, int _protocolseq, int _socialtype)
		{
			Req_GetRandomUserList request = new Req_GetRandomUserList();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.SocialType = _socialtype;

			return request;
		}

		public static Req_GetGacha2List CreateGetGacha2List(string _auth, int _userid, int _protocolseq)
		{
			Req_GetGacha2List request = new Req_GetGacha2List();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// The ticket id goes to the field named TickeId. The Gacha2OneAbleType enum is sent as its
		/// int value.
		/// </summary>
		public static Req_SetGacha2OneOpen CreateSetGacha2OneOpen(string _auth, int _userid, int _protocolseq, uint _gachaid, uint _tiketid, NTotalGoods _totalgoods, Gacha2OneAbleType _abletype)
		{
			Req_SetGacha2OneOpen request = new Req_SetGacha2OneOpen();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.GachaId = _gachaid;
			request.TickeId = _tiketid;
			request.Goods = _totalgoods;
			request.OneAbleType = (int)_abletype;

			return request;
		}

		/// <summary>
		/// Like the one-pull request but without a ticket id, and with the Gacha2TenAbleType enum
		/// stored as its int value.
		/// </summary>
		public static Req_SetGacha2TenOpen CreateSetGacha2TenOpen(string _auth, int _userid, int _protocolseq, uint _gachaid, NTotalGoods _totalgoods, Gacha2TenAbleType _abletype)
		{
			Req_SetGacha2TenOpen request = new Req_SetGacha2TenOpen();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;
			request.GachaId = _gachaid;
			request.Goods = _totalgoods;
			request.TenAbleType = (int)_abletype;

			return request;
		}

		public static Req_AllRewardChallenge CreateAllRewardChallenge(string _auth, int _userid, int _protocolseq)
		{
			Req_AllRewardChallenge request = new Req_AllRewardChallenge();
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolseq;
			request.UserId = _userid;

			return request;
		}

		public static Req_GetExpertExpList CreateGetExpertList(string _auth, int _userID, int _protocolSeq)
		{
			Req_GetExpertExpList request = new Req_GetExpertExpList();
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolSeq;
			request.UserId = _userID;

			return request;
		}

		public static Req_GetRecipeCookPointList CreateGetRecipeCookPointList(string _auth, int _userID, int _protocolSeq)
		{
			Req_GetRecipeCookPointList request = new Req_GetRecipeCookPointList();
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolSeq;
			request.UserId = _userID;

			return request;
		}

		/// <summary>
		/// Builds the expert list request and runs it through the JSON encryption path in one call,
		/// returning an envelope ready to be serialized.
		/// </summary>
		public static REQ_ENCRYPT_DATA CreateGetExpertListEncrypt(string _auth, int _userID, int _protocolSeq)
		{
			return EncryptRequestData<Req_GetExpertExpList>(CreateGetExpertList(_auth, _userID, _protocolSeq));
		}

		/// <summary>
		/// The caller's food ids are appended to FoodUniqueIdList in order.
		/// </summary>
		public static Req_GetValidDistributeOnFoodList CreateGetValidDistributionOnFoodList(string _auth, int _userID, int _protocolSeq, List<ulong> _validFoodUniqueIDList)
		{
			Req_GetValidDistributeOnFoodList request = new Req_GetValidDistributeOnFoodList();
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolSeq;
			request.UserId = _userID;
			request.FoodUniqueIdList.AddRange(_validFoodUniqueIDList);

			return request;
		}

		/// <summary>
		/// Bundles placements, food ids and an optional list of valid food ids into one request.
		/// </summary>
		public static REQ_MULTIDISPOSECOBJECT CreateMultiDisposeCObject(string _auth, int _userID, int _protocolSeq, List<NCobjectLocation> _cobjectList, List<ulong> _foodUniqueIDList, List<ulong> _validFoodUIDList, int _validChairCount, CobjectLocation location = CobjectLocation.Floor1)
		{
			REQ_MULTIDISPOSECOBJECT request = new REQ_MULTIDISPOSECOBJECT();
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolSeq;
			request.UserId = _userID;
			// _cobjectList and _foodUniqueIDList are appended without a null check. Only the third
			// list is checked below.
			request.CobjectList.AddRange(_cobjectList);
			request.FoodUniqueIdList.AddRange(_foodUniqueIDList);
			// A null or empty list of valid food ids leaves FoodUniqueIdTrueList untouched instead
			// of appending nothing.
			if (_validFoodUIDList != null && 0 < _validFoodUIDList.Count)
			{
				request.FoodUniqueIdTrueList.AddRange(_validFoodUIDList);
			}
			request.ValidChairCount = _validChairCount;
			// Location is narrowed to short here, unlike the int cast used by the other location
			// builders.
			request.Location = (short)location;

			return request;
		}

		/// <summary>
		/// The served food entries are appended, and _invalidGuestCount is stored as InvalidCount.
		/// </summary>
		public static Req_ServingFood CreateServingFood(string _auth, int _userID, int _protocolSeq, List<NServingFood> _servedFoodInfoList, int _invalidGuestCount)
		{
			Req_ServingFood request = new Req_ServingFood();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.ServingFoodList.AddRange(_servedFoodInfoList);
			request.InvalidCount = _invalidGuestCount;

			return request;
		}

		public static Req_GetItemCountList CreateGetItemCountList(string _auth, int _userID, int _protocolSeq)
		{
			Req_GetItemCountList request = new Req_GetItemCountList();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		public static Req_GetTeacherReward CreateTeacherReward(string _auth, int _userID, int _protocolSeq, int _socialid)
		{
			Req_GetTeacherReward request = new Req_GetTeacherReward();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.SocialUserId = _socialid;

			return request;
		}

		/// <summary>
		/// Slot and social type together pick the reward slot.
		/// </summary>
		public static Req_GetSocialSlotReward CreateGetSocialSlotReward(string _auth, int _userID, int _protocolSeq, int _slot, int _socialtype)
		{
			Req_GetSocialSlotReward request = new Req_GetSocialSlotReward();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.Slot = _slot;
			request.SocialType = _socialtype;

			return request;
		}

		public static Req_GetChargeTime CreateGetChargeTime(string _auth, int _userID, int _protocolSeq)
		{
			Req_GetChargeTime request = new Req_GetChargeTime();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		public static Req_UpdatePlayerName CreateUpdatePlayerName(string _auth, int _userID, int _protocolSeq, string _name)
		{
			Req_UpdatePlayerName request = new Req_UpdatePlayerName();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.Name = _name;

			return request;
		}

		public static Req_GetPlayerName CreateGetPlayerName(string _auth, int _userID, int _protocolSeq)
		{
			Req_GetPlayerName request = new Req_GetPlayerName();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		public static Req_AcquireGachaPoint CreateAcquireGachaPoint(string _auth, int _userID, int _protocolSeq)
		{
			Req_AcquireGachaPoint request = new Req_AcquireGachaPoint();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		public static Req_ChargeCookPointByDrink CreateChargeCookPointByDrink(string _auth, int _userID, int _protocolSeq)
		{
			Req_ChargeCookPointByDrink request = new Req_ChargeCookPointByDrink();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		/// <summary>
		/// The order after _protocolSeq is _isticket, _price, _type and _location. _type is stored
		/// as GoodsType.
		/// </summary>
		public static Req_ChargeVitalByMealTicket CreateChargeVitalByMealTicket(string _auth, int _userID, int _protocolSeq, bool _isticket, int _price, int _type, int _location)
		{
			Req_ChargeVitalByMealTicket request = new Req_ChargeVitalByMealTicket();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.IsTicket = _isticket;
			request.Price = _price;
			request.GoodsType = _type;
			request.Location = _location;

			return request;
		}

		public static Req_ChargeCookPointAndVitalByBathTicket CreateChargeCookAndVital(string _auth, int _userID, int _protocolSeq)
		{
			Req_ChargeCookPointAndVitalByBathTicket request = new Req_ChargeCookPointAndVitalByBathTicket();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		public static Req_EattingFoodStick CreateEattingFoodStick(string _auth, int _userID, int _protocolSeq)
		{
			Req_EattingFoodStick request = new Req_EattingFoodStick();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		public static Req_StrokeStick CreateStrokeStick(string _auth, int _userID, int _protocolSeq)
		{
			Req_StrokeStick request = new Req_StrokeStick();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		/// <summary>
		/// The setting id goes to ChallengeSettingUniqueId, which selects the list of clear-count
		/// rewards.
		/// </summary>
		public static Req_GetChallengeClearCountRewardList CreateChallengeClearCountRewardList(string _auth, int _userID, int _protocolSeq, ulong _settingid)
		{
			Req_GetChallengeClearCountRewardList request = new Req_GetChallengeClearCountRewardList();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.ChallengeSettingUniqueId = _settingid;

			return request;
		}

		/// <summary>
		/// _isall sets IsAll and is sent together with both the setting id and a single challenge
		/// id.
		/// </summary>
		public static Req_GetRewardChallengeClearCount CreateChallengeClearCount(string _auth, int _userID, int _protocolSeq, ulong _settingid, ulong _uniqueid, bool _isall)
		{
			Req_GetRewardChallengeClearCount request = new Req_GetRewardChallengeClearCount();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.ChallengeSettingUniqueId = _settingid;
			request.ChallengeUniqueId = _uniqueid;
			request.IsAll = _isall;

			return request;
		}

		public static Req_RunChefFeverTime CreateRunChefFeverTime(string _auth, int _userID, int _protocolSeq)
		{
			Req_RunChefFeverTime request = new Req_RunChefFeverTime();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		/// <summary>
		/// Quest kind selects the list. Every NSetQuestData in _questdata is appended to QuestData.
		/// </summary>
		public static Req_GetQuestList CreateGetQuestList(string _auth, int _userID, int _protocolSeq, int _questkind, List<NSetQuestData> _questdata)
		{
			Req_GetQuestList request = new Req_GetQuestList();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.QuestKind = _questkind;
			request.QuestData.AddRange(_questdata);

			return request;
		}

		/// <summary>
		/// Price, goods type and quest id are sent together with the common fields.
		/// </summary>
		public static Req_ImmediatelyCompleteQuest CreateImmediatelyCompleteQuest(string _auth, int _userID, int _protocolSeq, int _price, int _goodstype, uint _questid)
		{
			Req_ImmediatelyCompleteQuest request = new Req_ImmediatelyCompleteQuest();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.Price = _price;
			request.GoodsType = _goodstype;
			request.QuestId = _questid;

			return request;
		}

		public static Req_GetRewardQuest CreateGetRewardQuest(string _auth, int _userID, int _protocolSeq, uint _questid)
		{
			Req_GetRewardQuest request = new Req_GetRewardQuest();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.QuestId = _questid;

			return request;
		}

		public static Req_GetQuestCompleteList CreateGetQuestCompleteList(string _auth, int _userID, int _protocolSeq, int _questkind)
		{
			Req_GetQuestCompleteList request = new Req_GetQuestCompleteList();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.QuestKind = _questkind;

			return request;
		}

		public static Req_GetRankingList CreateGetRankingList(string _auth, int _userID, int _protocolSeq)
		{
			Req_GetRankingList request = new Req_GetRankingList();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		public static Req_GetRankingDetail CreateGetRankingDetail(string _auth, int _userID, int _protocolSeq, ulong _rankinguniqueId)
		{
			Req_GetRankingDetail request = new Req_GetRankingDetail();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.RankingUniqueId = _rankinguniqueId;

			return request;
		}

		/// <summary>
		/// The waiter unique id and skill id default to 0, so callers without a waiter still send
		/// both fields as zero.
		/// </summary>
		public static Req_DeliveryEvent CreateDeliveryEvent(string _auth, int _userID, int _protocolSeq, ulong _fooduniqueId, ulong _waiterUniqueID = 0UL, int _waiterSkillID = 0)
		{
			Req_DeliveryEvent request = new Req_DeliveryEvent();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.FoodUniqueId = _fooduniqueId;
			request.WaiterUniqueId = _waiterUniqueID;
			request.WaiterSkillId = _waiterSkillID;

			return request;
		}

		/// <summary>
		/// Carries the point reward flag, the count id and the point value next to the ranking id.
		/// </summary>
		public static Req_GetRankingReward CreateGetRankingReward(string _auth, int _userID, int _protocolSeq, ulong _randkinguniqueId, bool _is_point_reward, uint _reward_point_count_id, int _reward_point)
		{
			Req_GetRankingReward request = new Req_GetRankingReward();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.RankingUniqueId = _randkinguniqueId;
			request.IsPointReward = _is_point_reward;
			request.RewardPointCountId = _reward_point_count_id;
			request.RewardPoint = _reward_point;

			return request;
		}

		/// <summary>
		/// The event request pairs a ranking unique id with the recipe unique id.
		/// </summary>
		public static Req_TreateChallengeEvent CreateTreateChallengeEvent(string _auth, int _userID, int _protocolSeq, ulong _randkinguniqueId, ulong _recipeuniqueId)
		{
			Req_TreateChallengeEvent request = new Req_TreateChallengeEvent();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.RankingUniqueId = _randkinguniqueId;
			request.RecipeUniqueId = _recipeuniqueId;

			return request;
		}

		/// <summary>
		/// _type comes before _protocolseq here, and both are ints, so swapping them compiles
		/// silently.
		/// </summary>
		public static Req_GetCollection CreateCollectionInfo(string _auth, int _id, int _type, int _protocolseq)
		{
			Req_GetCollection request = new Req_GetCollection();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.CollectionType = _type;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// Collection type and slot together identify the reward.
		/// </summary>
		public static Req_GetCollectionSlotRward CreateCollectionRewardInfo(string _auth, int _id, int _protocolseq, int _collectionType, int _slot)
		{
			Req_GetCollectionSlotRward request = new Req_GetCollectionSlotRward();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.CollectionType = _collectionType;
			request.Slot = _slot;

			return request;
		}

		/// <summary>
		/// Builds the same Req_GetRecipeList with the same fields as CreateGetRecipeList.
		/// </summary>
		public static Req_GetRecipeList CreateRecipeStorageInfo(string _auth, int _id, int _protocolseq)
		{
			Req_GetRecipeList request = new Req_GetRecipeList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// GoodsType is fixed at 2 in this builder. Only the price comes from the caller, unlike
		/// the purchase builders that take a goods type parameter.
		/// </summary>
		public static Req_ExpandRecipeStoreSlot CreateIncreaseRecipeStorageInfo(string _auth, int _id, int _protocolseq, int _price)
		{
			Req_ExpandRecipeStoreSlot request = new Req_ExpandRecipeStoreSlot();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.GoodsType = 2;
			request.Price = _price;

			return request;
		}

		/// <summary>
		/// Every NRecipeLocationInfo in _list is appended to RecipeLocationInfoList in order.
		/// </summary>
		public static Req_UpdateRecipeLocation CreateUpdateRecipeStorageLocation(string _auth, int _id, int _protocolseq, List<NRecipeLocationInfo> _list)
		{
			Req_UpdateRecipeLocation request = new Req_UpdateRecipeLocation();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.RecipeLocationInfoList.AddRange(_list);

			return request;
		}

		/// <summary>
		/// Every NRecipeProtection in _list is appended to RecipeProtectionList.
		/// </summary>
		public static Req_SetProtectionRecipe CreateRecipeProtection(string _auth, int _id, int _protocolseq, List<NRecipeProtection> _list)
		{
			Req_SetProtectionRecipe request = new Req_SetProtectionRecipe();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.RecipeProtectionList.AddRange(_list);

			return request;
		}

		public static Req_GetLoginBonusList CreateAttendanceReward(string _auth, int _id, int _protocolseq)
		{
			Req_GetLoginBonusList request = new Req_GetLoginBonusList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_GetWaiterIntroList CreateGetWaiterIntroList(string _auth, int _id, int _protocolseq)
		{
			Req_GetWaiterIntroList request = new Req_GetWaiterIntroList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// The goods type and price for the reset are supplied by the caller.
		/// </summary>
		public static Req_ResetWaiterIntroList CreateResetWaiterIntroList(string _auth, int _id, int _protocolseq, int _goodsType, int _price)
		{
			Req_ResetWaiterIntroList request = new Req_ResetWaiterIntroList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.GoodsType = _goodsType;
			request.Price = _price;

			return request;
		}

		/// <summary>
		/// The character id is a uint and is kept as a uint in CharacterId.
		/// </summary>
		public static Req_BuyWaiter CreateBuyWaiter(string _auth, int _id, int _protocolseq, uint _characterId, int _goodsType, int _price)
		{
			Req_BuyWaiter request = new Req_BuyWaiter();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.CharacterId = _characterId;
			request.GoodsType = _goodsType;
			request.Price = _price;

			return request;
		}

		public static Req_GetChefList CreateGetChefList(string _auth, int _id, int _protocolseq)
		{
			Req_GetChefList request = new Req_GetChefList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_WaiterList CreateWaiterList(string _auth, int _id, int _protocolseq)
		{
			Req_WaiterList request = new Req_WaiterList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// The character unique id is stored as DisposeCharacterUniqueId, and the location is a
		/// plain int.
		/// </summary>
		public static Req_DisposeRestaurantChef CreateDisposeRestaurantChef(string _auth, int _id, int _protocolseq, ulong _character_unique_id, int _location)
		{
			Req_DisposeRestaurantChef request = new Req_DisposeRestaurantChef();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.DisposeCharacterUniqueId = _character_unique_id;
			request.Location = _location;

			return request;
		}

		/// <summary>
		/// GoodsType is fixed at 2. The uint price is cast to int, so values above int.MaxValue
		/// wrap negative in the default unchecked context.
		/// </summary>
		public static Req_ResetChef CreateResetChef(string _auth, int _id, int _protocolseq, ulong _character_unique_id, uint price)
		{
			Req_ResetChef request = new Req_ResetChef();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.CharacterUniqueId = _character_unique_id;
			request.GoodsType = 2;
			request.Price = (int)price;

			return request;
		}

		/// <summary>
		/// The CharacterLocation enum is stored as its int value in Location.
		/// </summary>
		public static Req_DisposeWaiter CreateDisposeRestaurantWaiter(string _auth, int _id, int _protocolseq, ulong _character_unique_id, CharacterLocation _location)
		{
			Req_DisposeWaiter request = new Req_DisposeWaiter();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.CharacterUniqueId = _character_unique_id;
			request.Location = (int)_location;

			return request;
		}

		public static Req_KeepWaiter CreateKeepRestaurantWaiter(string _auth, int _id, int _protocolseq, ulong _character_unique_id)
		{
			Req_KeepWaiter request = new Req_KeepWaiter();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.CharacterUniqueId = _character_unique_id;

			return request;
		}

		public static Req_UpdateWaiterName CreateUpdateWaiterName(string _auth, int _id, int _protocolseq, ulong _character_unique_id, string _name)
		{
			Req_UpdateWaiterName request = new Req_UpdateWaiterName();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.CharacterUniqueId = _character_unique_id;
			request.Name = _name;

			return request;
		}

		/// <summary>
		/// Goods type and price for feeding the waiter are supplied by the caller.
		/// </summary>
		public static Req_GiveFoodWaiter CreateGiveFoodWaiter(string _auth, int _id, int _protocolseq, ulong _character_unique_id, int _goods_type, int _price)
		{
			Req_GiveFoodWaiter request = new Req_GiveFoodWaiter();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.CharacterUniqueId = _character_unique_id;
			request.GoodsType = _goods_type;
			request.Price = _price;

			return request;
		}

		public static Req_ResetWaiterFoodCount CreateResetWaiterFoodCount(string _auth, int _id, int _protocolseq, int _goods_type, int _price)
		{
			Req_ResetWaiterFoodCount request = new Req_ResetWaiterFoodCount();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.GoodsType = _goods_type;
			request.Price = _price;

			return request;
		}

		/// <summary>
		/// Sends the waiter's unique id with the goods type and price supplied by the caller.
		/// </summary>
		public static Req_SaleWaiter CreateSellWaiter(string _auth, int _id, int _protocolseq, ulong _character_unique_id, int _goods_type, int _price)
		{
			Req_SaleWaiter request = new Req_SaleWaiter();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.CharacterUniqueId = _character_unique_id;
			request.GoodsType = _goods_type;
			request.Price = _price;

			return request;
		}

		public static Req_ExpandWaiterSlot CreateExpandWaiterSlot(string _auth, int _id, int _protocolseq, int _goods_type, int _price)
		{
			Req_ExpandWaiterSlot request = new Req_ExpandWaiterSlot();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.GoodsType = _goods_type;
			request.Price = _price;

			return request;
		}

		public static Req_UpdateGameOption CreateUpdateGameOption(string _auth, int _id, int _protocolseq, int _option)
		{
			Req_UpdateGameOption request = new Req_UpdateGameOption();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.GameOption = _option;

			return request;
		}

		public static Req_ChangePassword CreateChangePassword(string _auth, int _id, int _protocolseq, string _password)
		{
			Req_ChangePassword request = new Req_ChangePassword();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.Password = _password;

			return request;
		}

		/// <summary>
		/// Security code and password are copied as given into the request alongside the logged-in
		/// user's auth fields.
		/// </summary>
		public static Req_TransferPhone CreateMoveData(string _auth, int _id, int _protocolseq, string _securitycode, string _password)
		{
			Req_TransferPhone request = new Req_TransferPhone();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.SecurityCode = _securitycode;
			request.Password = _password;

			return request;
		}

		public static Req_AcquireChef CreateGetChef(string _auth, int _id, int _protocolseq)
		{
			Req_AcquireChef request = new Req_AcquireChef();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// The recipe id is a uint, and the social user id is an int naming the other player.
		/// </summary>
		public static Req_EattingFoodBySocial CreateEattingFoodBySocial(string _auth, int _id, int _protocolseq, uint _recipeid, int _socialuserid)
		{
			Req_EattingFoodBySocial request = new Req_EattingFoodBySocial();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.RecipeId = _recipeid;
			request.SocialUserId = _socialuserid;

			return request;
		}

		public static Req_FilterPlayerName CreateFilterPlayerName(string _auth, int _id, int _protocolseq, string strName)
		{
			Req_FilterPlayerName request = new Req_FilterPlayerName();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.Name = strName;

			return request;
		}

		public static Req_GetAllCobjectOptionEffectList CreateGetAllCobjectOptionEffectList(string _auth, int _id, int _protocolseq)
		{
			Req_GetAllCobjectOptionEffectList request = new Req_GetAllCobjectOptionEffectList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// Chapter stores the caller's current chapter number as given.
		/// </summary>
		public static Req_SaveTutorial CreateTutorialSavePacket(string _auth, int _userID, int _protocolSeq, int _currentChapter)
		{
			Req_SaveTutorial request = new Req_SaveTutorial();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.Chapter = _currentChapter;

			return request;
		}

		public static Req_Tutorial1 CreateTutorialPlayerName(string _auth, int _userID, int _protocolSeq, string _name)
		{
			Req_Tutorial1 request = new Req_Tutorial1();
			request.AuthToken = _auth;
			request.UserId = _userID;
			request.ProtocolSeq = _protocolSeq;
			request.Name = _name;

			return request;
		}

		/// <summary>
		/// This and the following numbered tutorial requests carry only the three common fields.
		/// The request type itself is what tells the steps apart.
		/// </summary>
		public static Req_Tutorial2 CreateTutorialGachaOpen(string _auth, int _userid, int _protocolseq)
		{
			Req_Tutorial2 request = new Req_Tutorial2();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_Tutorial3 CreateTutorialDoCooking(string _auth, int _userid, int _protocolseq)
		{
			Req_Tutorial3 request = new Req_Tutorial3();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_Tutorial4 CreateTutorialDisposeFood(string _auth, int _userid, int _protocolseq)
		{
			Req_Tutorial4 request = new Req_Tutorial4();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_Tutorial5 CreateTutorialExtentionRestaurant(string _auth, int _userid, int _protocolseq)
		{
			Req_Tutorial5 request = new Req_Tutorial5();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_Tutorial6 CreateTutorialLayoutDispose(string _auth, int _userid, int _protocolseq)
		{
			Req_Tutorial6 request = new Req_Tutorial6();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_Tutorial7 CreateTutorialChallenge1(string _auth, int _userid, int _protocolseq)
		{
			Req_Tutorial7 request = new Req_Tutorial7();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_Tutorial8 CreateTutorialRestaurantSynthesis(string _auth, int _userid, int _protocolseq)
		{
			Req_Tutorial8 request = new Req_Tutorial8();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_Tutorial9 CreateTutorialChallenge2(string _auth, int _userid, int _protocolseq)
		{
			Req_Tutorial9 request = new Req_Tutorial9();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		public static Req_Tutorial11_1 CreateTutorialEntryTown(string _auth, int _userid, int _protocolseq)
		{
			Req_Tutorial11_1 request = new Req_Tutorial11_1();
			request.AuthToken = _auth;
			request.UserId = _userid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// The purchase payload, token, product id and shop id are copied as given.
		/// </summary>
		public static Req_CheckReceipt CreateCheckReceipt(string _auth, int _id, int _protocolseq, string _developerpayload, string _purchasetoken, string _productid, uint shopID)
		{
			Req_CheckReceipt request = new Req_CheckReceipt();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.DeveloperPayload = _developerpayload;
			request.PurchaseToken = _purchasetoken;
			request.ProductId = _productid;
			request.ShopId = shopID;

			return request;
		}

		public static Req_GetRubyInfo CreateGetRubyInfo(string _auth, int _id, int _protocolseq)
		{
			Req_GetRubyInfo request = new Req_GetRubyInfo();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;

			return request;
		}

		/// <summary>
		/// Like CreateID, this request has no AuthToken, UserId or ProtocolSeq. The strFriendCode
		/// argument is stored in SecurityCode.
		/// </summary>
		public static Req_NoLoginTransferPhone CreateMoveDataOnTitle(string strPhoneID, string strFriendCode, string strPassword)
		{
			Req_NoLoginTransferPhone request = new Req_NoLoginTransferPhone();
			request.PhoneId = strPhoneID;
			request.SecurityCode = strFriendCode;
			request.Password = strPassword;

			return request;
		}

		public static Req_GetLimitList CreateGetLimitContentList(string _auth, int _id, int _protocolSeq)
		{
			Req_GetLimitList request = new Req_GetLimitList();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		/// <summary>
		/// The comment text comes before _protocolSeq in the parameter list, unlike most builders,
		/// where the sequence comes third.
		/// </summary>
		public static Req_WriteUserComment CreateUserComment(string _auth, int _id, string _userComment, int _protocolSeq)
		{
			Req_WriteUserComment request = new Req_WriteUserComment();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolSeq;
			request.Contents = _userComment;

			return request;
		}

		public static Req_GetTwitterInfo CreateGetTwitterInfo(string _auth, int _id, int _protocolSeq, string _twitterRequestToken)
		{
			Req_GetTwitterInfo request = new Req_GetTwitterInfo();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolSeq;
			request.OauthToken = _twitterRequestToken;

			return request;
		}

		/// <summary>
		/// _type goes to QuestType, and it comes before _protocolSeq, both ints.
		/// </summary>
		public static Req_SNSQuest CreateSNSQuest(string _auth, int _id, int _type, int _protocolSeq)
		{
			Req_SNSQuest request = new Req_SNSQuest();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolSeq;
			request.QuestType = _type;

			return request;
		}

		public static Req_GetFeverPoint CreateGetFeverPoint(string _auth, int _id, int _protocolSeq)
		{
			Req_GetFeverPoint request = new Req_GetFeverPoint();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		public static Req_Notice CreateNotice(string _auth, int _id, int _protocolSeq)
		{
			Req_Notice request = new Req_Notice();
			request.UserId = _id;
			request.AuthToken = _auth;
			request.ProtocolSeq = _protocolSeq;

			return request;
		}

		public static Req_VisitSocialByFriendCode CreateVisitSocialByFriendCode(string _auth, int _id, int _protocolseq, string _friendCode)
		{
			Req_VisitSocialByFriendCode request = new Req_VisitSocialByFriendCode();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.FriendCode = _friendCode;

			return request;
		}

		/// <summary>
		/// SleepSeconds is sent as the int the caller passes.
		/// </summary>
		public static Req_CalculationFoodInSleepMode CreateCalculationFoodInSleepMode(string _auth, int _id, int _protocolseq, int _sleepseconds)
		{
			Req_CalculationFoodInSleepMode request = new Req_CalculationFoodInSleepMode();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.ProtocolSeq = _protocolseq;
			request.SleepSeconds = _sleepseconds;

			return request;
		}

		/// <summary>
		/// Parameter order is (_auth, _id, _recipeid, _socialid, _protocolseq). _socialid and
		/// _protocolseq are adjacent ints, so swapping them compiles silently.
		/// </summary>
		public static Req_PeroriQuest CreatePeroriQuest(string _auth, int _id, uint _recipeid, int _socialid, int _protocolseq)
		{
			Req_PeroriQuest request = new Req_PeroriQuest();
			request.AuthToken = _auth;
			request.UserId = _id;
			request.RecipeId = _recipeid;
			request.SocialUserId = _socialid;
			request.ProtocolSeq = _protocolseq;

			return request;
		}
		#endregion Network Packet 대응되는 함수
	}
}
