/*
 * Collects the game's shared settings in one place: compile-time constants for resource paths,
 * animation and sound key names, item and text ids, timings, camera and layout figures, URLs and
 * player-preference keys. It also holds a few static fields that other code reads and writes as
 * global state. Const members are inlined where they are used, so reading them never runs this
 * class's static initialization. Reading any static field runs it no later than that first read,
 * and that initialization loads two materials with Resources.Load. The writable fields (the
 * PECORI_* flags, Recipe_Open_Kind, the GM room ids, sound indices and TownMaxField) are never
 * reset here, so each holds whatever was last written.
 */
namespace Cook2
{
    /// <summary>
    /// 게임에서 사용될 상수들을 정의하는 클래스
    /// </summary>
    public class Constants
    {

        /// <summary>
        /// Every flag in this group starts false. They are plain static fields rather than const,
        /// so any code can set them, and the new value is seen everywhere for the rest of the
        /// process because nothing in this class sets them back.
        /// </summary>
        public static bool PECORI_SHOW_READY = false;               // 매끄럽게? 보여줄 준비가 되었는가.
        public static bool PECORI_RANKING_SHOW_OK = false;            // 랭킹을 보여줘도 괜찮은가??

        /// <summary>
        /// The LOAD_READY and LOAD_ONCE flags are separate fields, here for the daily challenge and
        /// below for the ranking. One can be true while the other is false, so each reader must
        /// test the exact flag it depends on.
        /// </summary>
        public static bool PECORI_DAILY_CHALLENGE_LOAD_READY = false;   // 데일리 챌린지를 로드해도 괜찮은가.
        public static bool PECORI_DAILY_CHALLENGE_LOAD_ONCE = false;    // 데일리 챌린지를 한번 이상 로드했는가.

        public static bool PECORI_RANKING_LOAD_READY = false;
        public static bool PECORI_RANKING_LOAD_ONCE = false;

        public static bool PECORI_RANDOM_HUNTER = false;            // 손님 랜덤으로 뜨는지 체크

        public static bool PECORI_MODE_DO_NOT_TOUCH_MOVE = false;   // 펙티콜 선택하는 도중에 움직이지 않게하기 .

        public static bool PECORI_DAILY_QUEST_LOAD_ONCE = false;    // 데일리 퀘스트를 한번 이상 로드했는가.

        /// <summary>
        /// Another writable shared flag; it starts false and stays as last written.
        /// </summary>
        public static bool bOpenLevelAfterMasterPanel = false;

        /// <summary>
        /// Shared, writable recipe-open mode that starts at CRECIPE_OPEN_KIND.NORMAL. Because it is
        /// static, a change made by one screen is what the next reader sees.
        /// </summary>
        public static CRECIPE_OPEN_KIND Recipe_Open_Kind = CRECIPE_OPEN_KIND.NORMAL;

        /// <summary>
        /// Throws as soon as anything calls new Constants(), so no instance can exist and members
        /// are reached as Constants.NAME. The class is not declared static, and without this
        /// explicit constructor the compiler would supply a public parameterless one.
        /// </summary>
        public Constants()
        {
            throw new UnityEngine.UnityException("Static Class");
        }

        #region 제품 번들 ID
        /// <summary>
        /// Development ids carry a TEST suffix, or TESTJP for the Japanese build. The two release
        /// ids hold the same text, so the two release builds cannot be told apart by bundle id
        /// alone.
        /// </summary>
        public const string PRODUCT_BUNDLEID_DEV = "com.valrevo.cook2TEST";
        public const string PRODUCT_BUNDLEID = "com.valrevo.cook2";
        public const string PRODUCT_BUNDLEID_JAPAN_DEV = "com.valrevo.cook2TESTJP";
        public const string PRODUCT_BUNDLEID_JAPAN = "com.valrevo.cook2";
        #endregion

        #region 제품 이름
        /// <summary>
        /// Names come in four build variants, dev and release for each region, plus a separate
        /// Japanese review name.
        /// </summary>
        public const string PRODUCT_NAME_DEV = "cook2dev";
        public const string PRODUCT_NAME = "cook2billing";
        public const string PRODUCT_NAME_JAPAN_DEV = "cook2devJP";
        public const string PRODUCT_NAME_JAPAN = "cook2billingJP";
        public const string PRODUCT_NAME_JAPAN_REVIEW = "おかわり";
        #endregion

        #region 채팅 프로토콜
        public const string URL_LINE = "line://";
        public const string URL_TWITTER = "twitter://";
        public const string LINE_CONTEXT_MESSAGE = "msg";
        public const string LINE_CONTEXT_TEXT = "/text/?";
        /// <summary>
        /// Percent-encoded carriage return and line feed, used as a line break inside URL-encoded
        /// message text, where a raw newline cannot appear.
        /// </summary>
        public const string LINE_NEW_LINE_CHAR = "%0D%0A";
        #endregion

        #region 경고 팝업이 보내는 이벤트 ("confirm"/"cancel")
        /// <summary>
        /// Defined from BaseEvent, so they always equal its values. A const initializer must itself
        /// be a compile-time constant, so BaseEvent's members are constants too and their text is
        /// fixed into this class when it is built.
        /// </summary>
        public const string EVENT_SELECTED = BaseEvent.SELECTED;
        public const string EVENT_CONFIRM = BaseEvent.CONFIRM;
        public const string EVENT_CANCEL = BaseEvent.CANCEL;
        #endregion

        #region 클릭 부다키기 이펙트
        /// <summary>
        /// Both delays are 0.31, so the restaurant and town scenes use the same click-effect timing
        /// until one of them is changed.
        /// </summary>
        public const float CLICK_DELAY_RESTAURANT = 0.31f;
        public const float CLICK_DELAY_TOWN = 0.31f;
        #endregion

        #region 기타 문자열
        public const int LINE_END_COUNT = 18;
        #endregion

        #region LOBi
        public const uint PECORI = 10010;
        public const uint PECORI_VISIT = 10000;
        /// <summary>
        /// 0.7071 is √2/2 rounded to four places, the sine and cosine of 45 degrees. A length of
        /// 100 along a 45-degree line is about 70.71 on x and on y.
        /// </summary>
        public const float ANGLE_45 = 0.7071f;

        /// <summary>
        /// Unlike the const members, these two materials are loaded by Resources.Load during static
        /// initialization. The path is relative to a Resources folder and has no extension. If
        /// nothing is found, Resources.Load returns null and the cast leaves the field null.
        /// </summary>
        public static UnityEngine.Material GRAY_SHADER_MATERIAL = (UnityEngine.Material)UnityEngine.Resources.Load("Shader/Material/Sprites-GraySkeletonGraphic", typeof(UnityEngine.Material));
        public static UnityEngine.Material DEFAULT_SHADER_MATERIAL = (UnityEngine.Material)UnityEngine.Resources.Load("Shader/Material/Sprites-SkeletonGraphic", typeof(UnityEngine.Material));

        /// <summary>
        /// This is a static field, not const, because C# allows const only for built-in value
        /// types, strings and enums, and Vector3 is a struct. Reading it yields a copy, but
        /// assigning the field itself changes the press scale for every reader. Z stays 1, so only
        /// width and height shrink, by 5 percent.
        /// </summary>
        public static UnityEngine.Vector3 BUTTON_PRESS_SCALE = new UnityEngine.Vector3(0.95f, 0.95f, 1f);
        #endregion

        #region 카메라 드래그 감속 변수
        public const float MINIMUN_MOVE_POS = 15.0f;
        public const float MINIMUN_ZOOM_POS = 5.0f;
        #endregion

        #region 카메라 이벤트 변수
        /// <summary>
        /// The reference landscape resolution is 1280 by 720, a 16:9 ratio.
        /// </summary>
        public const float REFERENCE_RESOLUTION_WIDTH_BY_LANDSCAPE = 1280.0f;
        public const float REFERENCE_RESOLUTION_HEIGHT_BY_LANDSCAPE = 720.0f;
        /// <summary>
        /// Unity's orthographic size is half the visible height, so 360 shows the full 720-unit
        /// reference height at one unit per reference pixel. By the same rule the limits below show
        /// 480 units at 240 (1.5 times closer) and 1800 units at 900 (0.4 times the default scale).
        /// </summary>
        public const float ORIGIN_ORTHO_SIZE_BY_LANDSCAPE = 360.0f;
        public const float MINIMUN_ORTHO_SIZE_BY_LANDSCAPE = 240.0f;
        public const float MAXIMUM_ORTHO_SIZE_BY_LANDSCAPE = 900.0f;
        #endregion

        #region 박스 크기
        /// <summary>
        /// Lower and upper bounds for the box grid size, 5 and 16.
        /// </summary>
        public const int MINIMUM_GRID_SIZE = 5;
        public const int MAXIMUM_GRID_SIZE = 16;
        #endregion

        #region 메일박스
        public const int MAXIMUM_MAIL_COUNT_PER_BOX = 100;
        #endregion

        #region 유닛
        public const float UNIT_ORTHO_BY_LANDSCAPE = 90.0f;
        /// <summary>
        /// Depth offsets are negative. The character extra depth of -0.0005 is half the object step
        /// of -0.001, so one extra step stays short of a whole object step. The RR-walk variant,
        /// -0.005, equals five object steps.
        /// </summary>
        public const float UNIT_OBJECT_DEPTH = -0.001f;
        public const float UNIT_CHARACTER_EXTRA_DEPTH = -0.0005f;
        public const float UNIT_CHARACTER_EXTRA_DEPTH_RR_WALK = -0.005f;
        /// <summary>
        /// At -10 this depth is ten thousand object steps, far beyond the small offsets above.
        /// </summary>
        public const float UNIT_OBJECT_DEPTH_BY_MOVE = -10.0f;
        /// <summary>
        /// Object height 40, wall height 88 and recipe object height 51 are independent values;
        /// changing one does not move the others.
        /// </summary>
        public const float UNIT_OBJECT_HIGHT = 40.0f;
        public const float UNIT_OBJECT_HIGHT2 = 88.0f;              // 벽 높이
        public const float UNIT_RECIPE_OBJECT_HIGHT = 51.0f;        // 요리 오브젝트용
        public const float UNIT_FOOD_HORIZON_POS = 20.0f;           // 손님 위치 가 서로 안겹치도록 높이를 내림
        public const float UNIT_TIME_PER_MOVE_A_GRID = 0.65f;
        public const float UNIT_GRID_MOVE_SIZE = 94.87f;
        #endregion

        #region 배경 전용
        public const float PARALLAX_VALUE_SKY_X = -0.275f;
        public const float PARALLAX_VALUE_SKY_Y = -0.2f;
        public const float EXTRA_CAMERA_ZOOM_VALUE = 90.0f;
        /// <summary>
        /// Tiles are 168 by 56, a 3:1 width-to-height ratio.
        /// </summary>
        public const int EXTRA_TILE_COUNT = 3;
        public const int TILE_WIDTH = 168;
        public const int TILE_HEIGHT = 56;
        #endregion

        #region 상점 아이템 ID
        /// <summary>
        /// These hold the same numbers as GACHA_COIN and GACHA_RUBY further down, but as uint
        /// rather than int, so assigning one to the other needs a cast.
        /// </summary>
        public const uint COIN_SHOP_ID = 1020000;
        public const uint RUBY_SHOP_ID = 1010000;
        #endregion

        #region 메시지 박스 크기
        /// <summary>
        /// Closed and open panel scales, 0 and 1. With the easeOutBack bring-in easing below, a
        /// tween from 0 to 1 briefly overshoots above 1 before it settles.
        /// </summary>
        public const float SCALE_PANEL_CLOSE = 0.0f;
        public const float SCALE_PANEL_OPEN = 1.0f;
        /// <summary>
        /// Both food object variants are 100 by 100. They are separate constants, so either can
        /// change without touching the other.
        /// </summary>
        public const float SCALE_X_FOOD_OBJECT = 100.0f;
        public const float SCALE_Y_FOOD_OBJECT = 100.0f;
        public const float SCALE_X_FOOD_OBJECT2 = 100.0f;
        public const float SCALE_Y_FOOD_OBJECT2 = 100.0f;
        #endregion

        #region 카메라 회귀 비율
        /// <summary>
        /// A ratio rather than a size; for example, 0.7 of the default orthographic size 360 is
        /// 252.
        /// </summary>
        public const float CAMERA_REVERT_SIZE = 0.7f;
        #endregion

        #region 애니메이션 시간
        /// <summary>
        /// Layer revert and zoom smoothing both take 0.25.
        /// </summary>
        public const float TIME_LAYER_REVERT_SMOOTH = 0.25f;
        public const float TIME_ZOOM_SMOOTH = 0.25f;

        /// <summary>
        /// Panels come in over 0.3, or 0.2 in the fast variant, and are dismissed over 0.3.
        /// </summary>
        public const float TIME_PANEL_BRING_IN = 0.3f;
        public const float TIME_PANEL_BRING_IN_FAST = 0.2f;
        public const float TIME_PANEL_DISMISS = 0.3f;

        public const float TIME_TWEEN_OBJECT_SELECTED_MODE = 0.7f;

        /// <summary>
        /// Recharge and refresh intervals in whole seconds: 180 is three minutes, 60 is one minute
        /// and 300 is five minutes.
        /// </summary>
        public const int TIME_PER_SEC_BY_CHARGE_VITAL = 180;
        public const int TIME_PER_SEC_BY_CHARGE_COOK_POINT = 60;
        public const int TIME_PER_SEC_BY_REQUEST_CHARGE_VALUE = 300;
        public const int TIME_PER_SEC_BY_REQUEST_SERVING_DATA = 60;

        /// <summary>
        /// 10,000,000 is the number of .NET DateTime and TimeSpan ticks in a second, each tick
        /// being 100 nanoseconds. It is long because one day of ticks, 86,400 times that, is
        /// 864,000,000,000, far past the int range.
        /// </summary>
        public const long TICK_COUNT_PER_SECOND = 10000000;
        /// <summary>
        /// These hold how many seconds a day, an hour and a minute contain. Splitting 90061 seconds
        /// with them gives 90061 / 86400 = 1 day, then 3661 / 3600 = 1 hour, then 61 / 60 = 1
        /// minute, with 1 second left over.
        /// </summary>
        public const int TIME_DAY_PER_SECOND = 86400;
        public const int TIME_HOUR_PER_SECOND = 3600;
        public const int TIME_MINUTE_PER_SECOND = 60;
        #endregion

        #region 파서 단축형 분리용
        public const int PARSER_SPLIT_MINIMUM_COUNT = 20;
        public const float PARSER_SPLIT_VALUE = 0.2f;
        #endregion

        #region 문자열 관련
        /// <summary>
        /// Joining pieces with these builds paths and names. For example, PATH_OBJECTS + SEPARATOR
        /// + PATH_SKY_OBJECT gives Objects/Sky, and a file name + DOT + FILE_EXTENSION_XML gives
        /// name.xml.
        /// </summary>
        public const string SEPARATOR = "/";
        public const string UNDER_BAR = "_";
        public const string DOT = ".";
        /// <summary>
        /// COMMA and EQUAL are char rather than string, so they can be passed straight to
        /// string.Split(char) or compared with a single character.
        /// </summary>
        public const char COMMA = ',';
        public const char EQUAL = '=';
        /// <summary>
        /// The ### token appears inside STRING_LEVEL_PRESET; replacing it there with 12 gives
        /// Lv.12.
        /// </summary>
        public const string REPLACE = "###";
        #endregion

        #region 오브젝트 경로
        /// <summary>
        /// Object folder names meant to be joined under PATH_OBJECTS; none of them contains a
        /// separator.
        /// </summary>
        public const string PATH_OBJECTS = "Objects";
        public const string PATH_SKY_OBJECT = "Sky";
        public const string PATH_ISLAND_OBJECT = "Island";
        public const string PATH_HASIGO_OBJECT = "Hasigo";
        public const string PATH_MAILBOX_OBJECT = "Mail";
        public const string PATH_DECO_OBJECT = "Deco";
        public const string PATH_FLOOR_OBJECT = "Floor";
        public const string PATH_MATT_OBJECT = "Matt";
        public const string PATH_INTERIOR_OBJECT = "Interior";
        #endregion

        #region 경로
        /// <summary>
        /// Folder names for DB and XML data, without separators.
        /// </summary>
        public const string PATH_DB = "DB";
        public const string PATH_XML = "XML";
        /// <summary>
        /// Starts with a slash, so it can be appended directly to a directory path that does not
        /// end in one.
        /// </summary>
        public const string PATH_RESOURCE_FOR_WINDOW = "/Resources";
        #endregion

        #region UI 이미지 경로
        /// <summary>
        /// These are Resources.Load paths: relative to a Resources folder, with forward slashes and
        /// no file extension. Renaming or moving an asset therefore breaks the matching constant.
        /// </summary>
        public const string PATH_ITEM_COIN = "UI/Icon/Image/item_coin";
        public const string PATH_ICON_TOP3 = "UI/Image/NewImage/icon_top3";
        public const string PATH_ICON_TOP4 = "UI/Image/NewImage/icon_top4";
        public const string PATH_ICON_PREMIUM = "UI/Icon/Item/Icon_premium";
        public const string PATH_ICON_RUBY = "UI/Icon/Icon_Ruby";
        public const string PATH_ICON_COIN = "UI/Icon/Icon_Coin";
        public const string PATH_ICON_GACHA_POINT = "UI/Icon/Item/Icon_gachapoint";
        public const string PATH_ICON_MAGIC_POINT = "UI/Icon/Item/Icon_masicpoint";
        public const string PATH_ICON_PEKORI_MEDAL = "UI/Icon/Item/Icon_pekorimedal";
        public const string PATH_ICON_EXP = "UI/Icon/Item/Icon_exp";
        public const string PATH_ICON_FRIEND = "UI/Icon/Item/Icon_friends";
        public const string PATH_ICON_RECIPE_BOOK = "UI/Icon/Item/Icon_recipe";
        public const string PATH_ICON_GACHA_TICKET = "UI/Icon/Item/Icon_gachaticket";
        public const string PATH_ICON_BLACK_GACHA_TICKET = "UI/Icon/Item/Icon_blackgachaticket";
        public const string PATH_ICON_EVENT_GACHA_TICKET_1 = "UI/Icon/Item/Icon_Eventgachaticket1";
        public const string PATH_ICON_EVENT_GACHA_TICKET_2 = "UI/Icon/Item/Icon_Eventgachaticket2";
        public const string PATH_ICON_MEAL_TICKET = "UI/Icon/Item/Icon_mealticket";
        public const string PATH_ICON_DRINK = "UI/Icon/Item/Icon_cprecovery";
        public const string PATH_ICON_BATH_TICKET = "UI/Icon/Item/Icon_bathticket";
        public const string PATH_ICON_MOGU_STICK = "UI/Icon/Item/Icon_mogustick";
        public const string PATH_ICON_NADE_STICK = "UI/Icon/Item/Icon_nadestick";
        public const string PATH_ICON_BIG_COIN = "UI/Icon/Item/Icon_coin";
        public const string PATH_ICON_GACHA = "UI/Icon/Icon_Gacha";
        public const string PATH_ICON_BIG_RUBY = "UI/Icon/Item/Icon_ruby";
        public const string PATH_ICON_STORAGE = "UI/Icon/Icon_Storage";
        public const string PATH_ICON_PEKORI = "UI/Icon/Icon_pekori";
        public const string PATH_ICON_CLOCHE = "UI/Icon/Icon_Cloche";
        public const string PATH_ICON_YEN = "UI/Icon/Icon_Yen";
        public const string PATH_ICON_OPTION_FLAVOR = "UI/Icon/Icon_Option0";
        public const string PATH_ICON_OPTION_COOLTIME = "UI/Icon/Icon_Option1";
        public const string PATH_ICON_OPTION_REPUTATION = "UI/Icon/Icon_Option3";
        public const string PATH_ICON_OPTION_VITAL = "UI/Icon/Icon_Option4";
        public const string PATH_ICON_OPTION_COOK = "UI/Icon/Icon_Option5";
        public const string PATH_ICON_OPTION_SYNTHESIS = "UI/Icon/Icon_Option6";
        public const string PATH_ICON_RECIPE_CATEGORY_BLUE = "UI/Icon/Icon_Main_Blue";
        public const string PATH_ICON_RECIPE_CATEGORY_GREEN = "UI/Icon/Icon_Main_Green";
        public const string PATH_ICON_RECIPE_CATEGORY_RED = "UI/Icon/Icon_Main_Red";
        public const string PATH_ICON_RECIPE_CATEGORY_ALL = "UI/Icon/Icon_Option2_3_2";
        public const string PATH_ICON_FOOD_CATEGORY_APPETIZER = "UI/Icon/Icon_Food_Appetizer";
        public const string PATH_ICON_FOOD_CATEGORY_BEVERAGE = "UI/Icon/Icon_Food_Beverage";
        public const string PATH_ICON_FOOD_CATEGORY_DESSERT = "UI/Icon/Icon_Food_Dessert";
        public const string PATH_ICON_FOOD_CATEGORY_MAIN1 = "UI/Icon/Icon_Food_Main1";
        public const string PATH_ICON_FOOD_CATEGORY_MAIN2 = "UI/Icon/Icon_Food_Main2";
        public const string PATH_ICON_FOOD_CATEGORY_SOUP = "UI/Icon/Icon_Food_Soup";

        /// <summary>
        /// The theme icons share the Icon_Option2_3_ prefix with PATH_ICON_RECIPE_CATEGORY_ALL,
        /// which takes _2; only the last digit (0, 1, 2 or 3) tells the four apart.
        /// </summary>
        public const string PATH_ICON_THEME_60 = "UI/Icon/Icon_Option2_3_0";
        public const string PATH_ICON_THEME_70 = "UI/Icon/Icon_Option2_3_1";
        public const string PATH_ICON_OPTION_2_3 = "UI/Icon/Icon_Option2_3_3";

        public const string PATH_ICON_SHOP_TAG_TIMELIMITED = "UI/Icon/Icon_Shop_Tag_TimeLimited";
        public const string PATH_ICON_SHOP_TAG_BUYLIMITED = "UI/Icon/Icon_Shop_Tag_BuyLimited";
        public const string PATH_ICON_SHOP_TAG_NEW = "UI/Icon/Icon_Shop_Tag_New";
        public const string PATH_ICON_SHOP_TAG_DISCOUNT = "UI/Icon/Icon_Shop_Tag_Discount";

        public const string PATH_RECIPE_CARD_BACKGROUND = "UI/Image/card";
        public const string PATH_RECIPE_CARD_INNER_BACKGROUND = "UI/Image/cardinner";

        /// <summary>
        /// Challenge markers: basic, level-up and surprise kinds, then one image for each weekday
        /// from Monday to Sunday.
        /// </summary>
        public const string PATH_CHALLENGE_TYPE_BASIC = "UI/Image/basic";
        public const string PATH_CHALLENGE_TYPE_LEVELUP = "UI/Image/levelup";
        public const string PATH_CHALLENGE_TYPE_SUPRISE = "UI/Image/marker_urgent";
        public const string PATH_CHALLENGE_TYPE_MON = "UI/Image/mon";
        public const string PATH_CHALLENGE_TYPE_TUE = "UI/Image/tue";
        public const string PATH_CHALLENGE_TYPE_WED = "UI/Image/wed";
        public const string PATH_CHALLENGE_TYPE_THU = "UI/Image/thu";
        public const string PATH_CHALLENGE_TYPE_FRI = "UI/Image/fri";
        public const string PATH_CHALLENGE_TYPE_SAT = "UI/Image/sat";
        public const string PATH_CHALLENGE_TYPE_SUN = "UI/Image/sun";

        /// <summary>
        /// Success, fail and progress markers share the marker_ prefix with the urgent and help
        /// images.
        /// </summary>
        public const string PATH_CHALLENGE_TYPE_SUCCESS = "UI/Image/marker_success";
        public const string PATH_CHALLENGE_TYPE_FAIL = "UI/Image/marker_fail";
        public const string PATH_CHALLENGE_TYPE_PROGRESS = "UI/Image/marker_progress";

        public const string PATH_CHALLENGE_TYPE_HELP = "UI/Image/marker_help";

        /// <summary>
        /// Frames and their backgrounds come in the matching set 1, 3, 4, 5 and purple;
        /// PATH_IMAGE_MAILBOX_FRAME itself has no number.
        /// </summary>
        public const string PATH_IMAGE_MAILBOX_FRAME = "UI/Image/MailBox_ItemFrame";
        public const string PATH_IMAGE_MAILBOX_FRAME_1 = "UI/Image/MailBox_ItemFrame_1";
        public const string PATH_IMAGE_MAILBOX_FRAME_3 = "UI/Image/MailBox_ItemFrame_3";
        public const string PATH_IMAGE_MAILBOX_FRAME_4 = "UI/Image/MailBox_ItemFrame_4";
        public const string PATH_IMAGE_MAILBOX_FRAME_5 = "UI/Image/MailBox_ItemFrame_5";
        public const string PATH_IMAGE_MAILBOX_FRAME_PUEPLE = "UI/Image/MailBox_ItemFrame_Purple";

        public const string PATH_IMAGE_MAILBOX_FRAME_BACK_1 = "UI/Image/MailBox_ItemFrameBackground_1";
        public const string PATH_IMAGE_MAILBOX_FRAME_BACK_3 = "UI/Image/MailBox_ItemFrameBackground_3";
        public const string PATH_IMAGE_MAILBOX_FRAME_BACK_4 = "UI/Image/MailBox_ItemFrameBackground_4";
        public const string PATH_IMAGE_MAILBOX_FRAME_BACK_5 = "UI/Image/MailBox_ItemFrameBackground_5";
        public const string PATH_IMAGE_MAILBOX_FRAME_BACK_PURPLE = "UI/Image/MailBox_ItemFrameBackground_Purple";

        public const string PATH_IMAGE_MAILBOX_REWARD_TITLE_GIFT_GET = "UI/Image/MailBox_Reward_Title_GiftGet";
        public const string PATH_IMAGE_MAILBOX_REWARD_TITLE_DISPOSE_FOOD = "UI/Image/MailBox_Reward_Title_DisposeFood";

        public const string PATH_IMAGE_GACHA_TEN_REWARD_TITLE_ITEM = "UI/Image/Gacha_Reward_Title_Item";
        public const string PATH_IMAGE_GACHA_TEN_REWARD_TITLE_RECIPE = "UI/Image/Gacha_Reward_Title_Recipe";

        public const string PATH_IMAGE_SHOP_PREMIUM_TITLE_DISABLE = "UI/Image/Shop_Premium_Title_Disable";
        public const string PATH_IMAGE_SHOP_PREMIUM_TITLE_ENABLE = "UI/Image/Shop_Premium_Title_Enable";

        public const string PATH_IMAGE_GACHA_POINT = "UI/Image/item_GachaPoint";
        public const string PATH_IMAGE_EXTRA_PRESENT = "UI/Icon/item/Icon_itembox";
        #endregion

        #region [cook_mark] 조리도구 경로
        /// <summary>
        /// Each utensil path repeats its folder name as the asset name,
        /// Recipe/Utensil/&lt;name&gt;/&lt;name&gt;, so adding a utensil means creating both the
        /// folder and the like-named asset.
        /// </summary>
        public const string PATH_UTENSIL_CHINAPOT = "Recipe/Utensil/Utensil_chinapot/Utensil_chinapot";
        public const string PATH_UTENSIL_CLOCHE = "Recipe/Utensil/Utensil_cloche/Utensil_cloche";
        public const string PATH_UTENSIL_DISH = "Recipe/Utensil/Utensil_dish/Utensil_dish";
        public const string PATH_UTENSIL_FRYER = "Recipe/Utensil/Utensil_fryer/Utensil_fryer";
        public const string PATH_UTENSIL_GIFTBOX = "Recipe/Utensil/Utensil_giftbox/Utensil_giftbox";
        public const string PATH_UTENSIL_GRILL = "Recipe/Utensil/Utensil_grill/Utensil_grill";
        public const string PATH_UTENSIL_KETTLE = "Recipe/Utensil/Utensil_kettle/Utensil_kettle";
        public const string PATH_UTENSIL_MAGICPOT = "Recipe/Utensil/Utensil_magicpot/Utensil_magicpot";
        public const string PATH_UTENSIL_MIXER = "Recipe/Utensil/Utensil_mixer/Utensil_mixer";
        public const string PATH_UTENSIL_OVEN = "Recipe/Utensil/Utensil_oven/Utensil_oven";
        public const string PATH_UTENSIL_PAN = "Recipe/Utensil/Utensil_pan/Utensil_pan";
        public const string PATH_UTENSIL_POT = "Recipe/Utensil/Utensil_pot/Utensil_pot";
        public const string PATH_UTENSIL_STEAMER = "Recipe/Utensil/Utensil_steamer/Utensil_steamer";
        public const string PATH_UTENSIL_COJIKETTLE = "Recipe/Utensil/Utensil_cojikettle/Utensil_cojikettle";
        #endregion

        #region [cook_effect] 이펙트 경로
        /// <summary>
        /// Effect paths follow the same folder-then-asset repetition as the utensils.
        /// </summary>
        public const string PATH_RECIPE_EFFECT_STEAM = "Effect/Cook/Ef_fresh_steam/Ef_fresh_steam";
        public const string PATH_RECIPE_EFFECT_COLD = "Effect/Cook/Ef_fresh_cold/Ef_fresh_cold";
        public const string PATH_RECIPE_EFFECT_WARM = "Effect/Cook/Ef_fresh_warm/Ef_fresh_warm";
        public const string PATH_RECIPE_EFFECT_HEART = "Effect/Cook/Ef_fresh_heart/Ef_fresh_heart";
        public const string PATH_RECIPE_EFFECT_COMPLETE = "Effect/Cook/Ef_complete/Ef_complete";

        public const string PATH_RECIPE_EFFECT_INSTANT_WARM = "Effect/Cook/Ef_warm/Ef_warm";
        public const string PATH_RECIPE_EFFECT_INSTANT_COMPLETE = "Effect/Cook/Ef_instant_completed/Ef_instant_completed";
        /// <summary>
        /// 1.633 is a fixed duration kept beside the complete-effect paths. It is not read from the
        /// effect asset, so it has to be updated by hand if that animation's length changes.
        /// </summary>
        public const float RECIPE_EFFECT_COMPLETE_TIME = 1.633f;

        public const string PATH_CHEF_EFFECT_HERE = "Effect/Chef/Ef_here/Ef_here";
        public const string PATH_CHEF_EFFECT_BAD = "Effect/Chef/Ef_bad/Ef_bad";

        /// <summary>
        /// Each chef effect with a material is listed as a pair: the prefab path and a _Material
        /// path in the same folder.
        /// </summary>
        public const string PATH_CHEF_EFFECT_BATH = "Effect/Chef/Ef_bath/Ef_bath";
        public const string PATH_CHEF_EFFECT_BATH_MAT = "Effect/Chef/Ef_bath/bath_Material";

        public const string PATH_CHEF_EFFECT_CLEAN = "Effect/Chef/Ef_twinkling/Ef_twinkling";
        public const string PATH_CHEF_EFFECT_CLEAN_MAT = "Effect/Chef/Ef_twinkling/twinkling_Material";

        public const string PATH_CHEF_EFFECT_NADE = "Effect/Chef/Ef_nade/Ef_nade";
        public const string PATH_CHEF_EFFECT_NADE_MAT = "Effect/Chef/Ef_nade/nade_Material";

        public const string PATH_CHEF_MARK = "UI/Image/mark_chef";

        public const string PATH_CHEF_MARK_FEVER_READY = "UI/Image/mark_fever_ready";
        public const string PATH_CHEF_MARK_FEVER_READY_MAX = "UI/Image/mark_fever_ready_max";
        public const string PATH_CHEF_FEVER_TIME = "UI/Image/Ef_fevertime/Ef_fevertime";

        public const string PATH_MAILBOX_NEW_ICON = "UI/Image/balloon_0";

        public const string PATH_STOVE_EFFECT_RECIPEBOOK = "Effect/Cook/Ef_recipebook/Ef_recipebook";
        public const string PATH_STOVE_EFFECT_DISTRIBUTION = "Effect/Cook/Ef_distribution/Ef_distribution";
        /// <summary>
        /// The none variant lives in its own distribution_none folder rather than one named after
        /// the asset, unlike the Ef_ paths above.
        /// </summary>
        public const string PATH_STOVE_EFFECT_DISTRIBUTION_NONE = "Effect/Cook/distribution_none/Ef_distribution_none";
        #endregion

        #region 보상 종류
        /// <summary>
        /// Reward kinds are numbered 0 to 5 without gaps, so they can index a six-entry array, with
        /// coin at 0 and ruby at 5.
        /// </summary>
        public const int TITLE_COIN = 0;
        public const int TITLE_EXP = 1;
        public const int TITLE_GACHAPOINT = 2;
        public const int TITLE_ITEM = 3;
        public const int TITLE_RECIPE = 4;
        public const int TITLE_RUBY = 5;
        #endregion

        #region AppConfiguration 경로
        public const string PATH_APP_CONFIGURATION = "AppConfiguration";
        #endregion

        #region 파일 확장자
        /// <summary>
        /// Extensions have no leading dot; DOT supplies it when a file name is built.
        /// </summary>
        public const string FILE_EXTENSION_TEXT = "txt";
        public const string FILE_EXTENSION_PNG = "png";
        public const string FILE_EXTENSION_XML = "xml";
        #endregion

        #region 스프라이트 숫자 관련
        /// <summary>
        /// Digit sprites are named by the digit itself, so the path for digit d is UI/Image/Number/
        /// followed by d. Showing 305, for example, takes the images for 3, 0 and 5, plus the + or
        /// - sprite for a sign.
        /// </summary>
        public const string PATH_MINUS = "UI/Image/Number/-";
        public const string PATH_PLUS = "UI/Image/Number/+";

        public const string PATH_ZERO

 = "UI/Image/Number/0";
        public const string PATH_ONE

 = "UI/Image/Number/1";
        public const string PATH_TWO

 = "UI/Image/Number/2";
        public const string PATH_THREE

 = "UI/Image/Number/3";
        public const string PATH_FOUR

 = "UI/Image/Number/4";
        public const string PATH_FIVE

 = "UI/Image/Number/5";
        public const string PATH_SIX

 = "UI/Image/Number/6";
        public const string PATH_SEVEN

 = "UI/Image/Number/7";
        public const string PATH_EIGHT

 = "UI/Image/Number/8";
        public const string PATH_NINE

 = "UI/Image/Number/9";
        #endregion

        #region Waiter Skill Effect Container;
        /// <summary>
        /// Ends with an underscore, so it is a prefix; a suffix has to be appended to get a
        /// loadable path.
        /// </summary>
        public const string PATH_WAITER_SKILL_EFFECT = "Effect/WaiterSkill/Ef_waiterskill_";
        #endregion

        #region 애니메이션 이름
        /// <summary>
        /// Animation names are a two-letter facing prefix plus an action. The prefix matches
        /// KEY_FRONT or KEY_REAR followed by KEY_LEFT or KEY_RIGHT, so f + l gives fl_idle. These
        /// strings must match the names inside the animation data exactly.
        /// </summary>
        public const string ANI_NAME_PAUSE = "pause";

        public const string ANI_NAME_FL_IDLE = "fl_idle";
        public const string ANI_NAME_FR_IDLE = "fr_idle";
        public const string ANI_NAME_RL_IDLE = "rl_idle";
        public const string ANI_NAME_RR_IDLE = "rr_idle";

        public const string ANI_NAME_FL_NUETRAL = "fl_nuetral";
        public const string ANI_NAME_FR_NUETRAL = "fr_nuetral";
        public const string ANI_NAME_RL_NUETRAL = "rl_nuetral";
        public const string ANI_NAME_RR_NUETRAL = "rr_nuetral";

        public const string ANI_NAME_FL_OPEN_ACTION = "fl_open_action";
        public const string ANI_NAME_FL_CLOSE_ACTION = "fl_close_action";
        public const string ANI_NAME_FL_OPEN = "fl_open";
        public const string ANI_NAME_FL_CLOSE = "fl_close";

        public const string ANI_NAME_FL_ACTION = "fl_action";

        /// <summary>
        /// World-size loops are numbered 1 to 4; ANI_NAME_LOOP is plain fl_loop with no number.
        /// </summary>
        public const string ANI_NAME_WORLD_SIZE_1 = "fl_loop_1";
        public const string ANI_NAME_WORLD_SIZE_2 = "fl_loop_2";
        public const string ANI_NAME_WORLD_SIZE_3 = "fl_loop_3";
        public const string ANI_NAME_WORLD_SIZE_4 = "fl_loop_4";
        public const string ANI_NAME_LOOP = "fl_loop";

        public const string ANI_NAME_FL_WALK = "fl_walk";
        public const string ANI_NAME_FR_WALK = "fr_walk";
        public const string ANI_NAME_RL_WALK = "rl_walk";
        public const string ANI_NAME_RR_WALK = "rr_walk";

        public const string ANI_NAME_FL_COOK = "fl_cook";
        public const string ANI_NAME_FR_COOK = "fr_cook";
        public const string ANI_NAME_RL_COOK = "rl_cook";
        public const string ANI_NAME_RR_COOK = "rr_cook";

        public const string ANI_NAME_FL_SIT = "fl_sit";
        public const string ANI_NAME_FR_SIT = "fr_sit";
        public const string ANI_NAME_RL_SIT = "rl_sit";
        public const string ANI_NAME_RR_SIT = "rr_sit";

        public const string ANI_NAME_FL_EAT = "fl_eat";
        public const string ANI_NAME_FR_EAT = "fr_eat";
        public const string ANI_NAME_RL_EAT = "rl_eat";
        public const string ANI_NAME_RR_EAT = "rr_eat";

        public const string ANI_NAME_FL_CRY = "fl_cry";
        public const string ANI_NAME_FR_CRY = "fr_cry";
        public const string ANI_NAME_RL_CRY = "rl_cry";
        public const string ANI_NAME_RR_CRY = "rr_cry";

        public const string ANI_NAME_FL_JOY = "fl_joy";
        public const string ANI_NAME_FR_JOY = "fr_joy";
        public const string ANI_NAME_RL_JOY = "rl_joy";
        public const string ANI_NAME_RR_JOY = "rr_joy";

        public const string ANI_NAME_FL_JOYSMALL = "fl_joysmall";
        public const string ANI_NAME_FR_JOYSMALL = "fr_joysmall";
        public const string ANI_NAME_RL_JOYSMALL = "rl_joysmall";
        public const string ANI_NAME_RR_JOYSMALL = "rr_joysmall";

        /// <summary>
        /// The only name with an ev_ prefix, and it has no facing variants.
        /// </summary>
        public const string ANI_NAME_EV_JOY = "ev_joy";
        #endregion

        #region 파일 식별자
        /// <summary>
        /// File-name suffixes, each starting with an underscore, appended to a base asset name, as
        /// in base + _deco.
        /// </summary>
        public const string PATH_EXTENSION_CHIAR_BACKPANEL = "_b";
        public const string PATH_EXTENSION_DECO = "_deco";
        public const string PATH_EXTENSION_HASIGO = "_hasigo";
        public const string PATH_EXTENSION_MAIL = "_mail";
        public const string PATH_EXTENSION_SIGN = "_sign";
        public const string PATH_EXTENSION_SAVING = "_saving";
        public const string PATH_EXTENSION_ENVIRONMENT = "_fr";
        #endregion

        #region 방향
        /// <summary>
        /// KEY_REAR and KEY_RIGHT are both 'r', so a single character cannot tell rear from right;
        /// only its position in a two-letter prefix does, as in rr_walk, which is rear then right.
        /// </summary>
        public const char KEY_FRONT = 'f';
        public const char KEY_REAR = 'r';
        public const char KEY_RIGHT = 'r';
        public const char KEY_LEFT = 'l';
        #endregion

        #region 서버 이름
        public const string SERVER_TYPE_PRYM = "PRYM";          // 흥행용
        public const string SERVER_TYPE_HAENYUN = "HAENYUN";    // 해운용
        public const string SERVER_TYPE_DEVELOPER = "DEVELOPER";// 개발자용
        public const string SERVER_TYPE_QA = "QA";              // QA 체크리스트용
        public const string SERVER_TYPE_JAPAN = "JAPAN";        // 일본진출용
        #endregion

        #region 이미지 세이브 용 글자
        public const string SKELETON_DATA = "SkeletonData";
        public const string STRING_LEVEL_PRESET = "Lv.###";
        #endregion

        #region 문자열 포맷
        /// <summary>
        /// In this custom format, the comma between digit placeholders turns on group separators
        /// and the two zeros force at least two digits. So 1234567 becomes 1,234,567 and 5 becomes
        /// 05, with the separator taken from the current culture.
        /// </summary>
        public const string STRING_FORMAT_CURRENCY = "{0:0,0}";
        #endregion

        #region [cook_recipe_sort_sm] 불앞에 붙는 효과 이름
        public const int COST_FOOD_BOILING = 1;
        #endregion

        #region [cook_recipe_inventory_sm] 최대 레벨 상한
        public const int MAX_LEVEL_MULTIPLICATION_UNIT = 10;
        #endregion

        #region [cook_recipe_inventory_sm_panel] 트윈 타입

        /// <summary>
        /// LeanTween's Back easings overshoot: easeOutBack passes the target and settles back, and
        /// easeInBack first moves the opposite way before heading to the end. With panel scales 0
        /// and 1, both opening and closing briefly go above full size.
        /// </summary>
        public const LeanTweenType EASE_TYPE_PANEL_BRING_IN = LeanTweenType.easeOutBack;
        public const LeanTweenType EASE_TYPE_PANEL_DISMISS = LeanTweenType.easeInBack;
        #endregion

        #region [cook_recipe_shop_sm_panel] 트윈 타입
        /// <summary>
        /// Quint easings are fifth-power curves: easeInQuint starts slowly and speeds up when the
        /// mode turns off, while easeOutQuint starts fast and slows at the end when it turns on.
        /// </summary>
        public const LeanTweenType EASE_TYPE_OBJECT_SELECTED_MODE_TURN_OFF = LeanTweenType.easeInQuint;
        public const LeanTweenType EASE_TYPE_OBJECT_SELECTED_MODE_TURN_ON = LeanTweenType.easeOutQuint;
        #endregion

        #region [cook_recipe_shop_sm] 카운트
        /// <summary>
        /// Layout counts: 4 large categories, 6 small categories and 5 items per group.
        /// </summary>
        public const int LAYOUT_LARGE_CATEGORY_COUNT = 4;
        public const int LAYOUT_SMALL_CATEGORY_COUNT = 6;
        public const int LAYOUT_ITEM_INGROUP_COUNT = 5;

        public const float ITEM_CLICK_AND_TIME_FLOW_LIMIT = 0.5f;

        /// <summary>
        /// Lowercase key words; anything matched against them needs the exact lowercase text.
        /// </summary>
        public const string CATEGORY = "category";
        public const string ITEM = "item";
        public const string THEME = "theme";

        public const float ClickEffectGap = 0.06f;
        public const int ADD_EFFECT_COUNT = 7;
        /// <summary>
        /// The item Y gap of 230 is 10 more than the item size of 220.
        /// </summary>
        public const float LAYOUT_ITEM_Y_GAP = 230f;
        public const float LAYOUT_ITEM_DELTA_SIZE = 220f;
        #endregion

        #region [cook_rank_sm_challenge] 문자열
        public const string ZERO = "0";
        #endregion

        #region [cook_recipe_info_sm_panel] 아이템 테마 레시피 식별 번호
        /// <summary>
        /// THEME_DEFAULT (uint) and UNABLE_RESELL_THEME_ID (int) are both 10, so the default theme
        /// id is also the one marked as not resellable.
        /// </summary>
        public const uint THEME_DEFAULT = 10;   // 일반 레시피인 경우
        public const int UNABLE_RESELL_THEME_ID = 10; // 재판매 못하는 레시피 ID
        public const int RECIPE_SORT_KIND_CATEGORY_INDEX = 6; // 레시피 요리종류별 분류타입 INDEX.
        public const int RECIPE_SLOT_BUTTON_ID = 1000;  // 레시피 슬롯 버튼일때는 1000
        #endregion

        #region [cook_rank_sm_challenge] 랭킹 카운트
        /// <summary>
        /// Seven challenge ranking entries and four shown rewards; the dummy-id limit is also 7.
        /// </summary>
        public const int CHALLEGE_RANKING_COUNT = 7;
        public const int CHALLENGE_REWARD_SHOW_COUNT = 4;
        public const int REWARD_RANKING_SHOW_DUMMY_ID_LIMIT = 7;
        public const int HUNTER_LIKE_RECIPE_SHOW_MINIMUM_VALUE = 1;
        public const int CHALLENGE_LIMIT_RECIPE_TIME = 300;
        #endregion

        #region [cook_friend_sm] 친구 카운트
        /// <summary>
        /// The friend leaf level and count limits are both 15, equal to MAX_LEVEL_CHEF, but all
        /// three are independent constants.
        /// </summary>
        public const int FRIEND_LEAF_MAX_LEVEL = 15;
        public const int FRIEND_LEAF_MAX_COUNT = 15;
        public const int FRIEND_TEACH_MAX_COUNT = 5;
        /// <summary>
        /// Dummy ids are ulong, like the other friend ids, and run 5000, 5200, 5500 in increasing
        /// order.
        /// </summary>
        public const ulong FRIEND_TEACHER_DUMMY_ID = 5000;
        public const ulong FRIEND_NEWLEAF_DUMMY_ID = 5200;
        public const ulong FRIEND_DUMMY_ID = 5500;
        public const int FRIEND_LAST_LOGON = 10;

        public const string PATH_NEWLEAF_RECEIVE = "UI/Image/icon_apprentice_receive";
        public const string PATH_NEWLEAF_SEND = "UI/Image/icon_apprentice_send";

        public const string PATH_FRIEND_RECEIVE = "UI/Image/icon_friend_receive";
        public const string PATH_FRIEND_SEND = "UI/Image/icon_friend_send";

        public const string PATH_FRIEND_ONLINE = "UI/Image/marker_online";
        public const string PATH_FRIEND_OFFLINE = "UI/Image/marker_offline";
        public const int FRIEND_EAT_MAX = 2;
        public const int RANDOM_EAT_MAX = 1;
        public const int FRIEND_EAT_GACHA_POINT = 10;
        #endregion

        #region [cook_gacha] 가챠 카운트
        /// <summary>
        /// These three are static fields, not const, so they can be reassigned at runtime. The room
        /// id and its origin both start at 131, and the separate ORIGIN field keeps that starting
        /// value readable after FRIEND_GM_ROOM_ID changes.
        /// </summary>
        public static ulong FRIEND_GM_ROOM_ORIGIN_ID = 131;
        public static ulong FRIEND_GM_ROOM_ID = 131;
        public static ulong FRIEND_GM_RANGE = 1000;

        /// <summary>
        /// Item ids group by millions: 1,000,000 to 1,050,000 for premium, currencies and points,
        /// 2,000,000 for experience, 3,010,000 to 3,040,000 for tickets and 3,110,000 to 3,150,000
        /// for consumables. The ten-draw count is a plain count, not an id.
        /// </summary>
        public const int GACHA_TEN_COUNT = 10;
        public const int GACHA_PREMIUM = 1000000;
        public const int GACHA_RUBY = 1010000;
        public const int GACHA_COIN = 1020000;
        public const int GACHA_POINT = 1030000;
        public const int GACHA_MAGIC_POINT = 1040000;
        public const int GACHA_PECORI_MEDAL = 1050000;
        public const int GACHA_EXP = 2000000;
        public const int GACHA_TICKET = 3010000;
        public const int GACHA_BLACK = 3020000;
        public const int GACHA_EVENT_TICKET1 = 3030000;
        public const int GACHA_EVENT_TICKET2 = 3040000;

        /// <summary>
        /// These five consumable ids are repeated under other names below: MAKANAI_TICKET,
        /// CP_DRINK, BATH_TICKET, FRIEND_FOOD_ALL_EAT_STICK and FRIEND_SHEF_ALL_PALM_STICK. Each
        /// pair must be edited together to stay equal.
        /// </summary>
        public const int GACHA_MEAL_TICKET   = 3110000; // 밥식권
        public const int GACHA_CP_RECOVERY = 3120000; // CP음료 ( 요리포인트회복)
        public const int GACHA_BATH_TICKET   = 3130000; // 목욕권 ( 접시청소, 능력증가)
        public const int GACHA_MOGU_STICK = 3140000;//뭉치 ( 한번에 다먹기 )
        public const int GACHA_NADE_STICK = 3150000;//나데나데 스틱 ( 쓰다듬기로 사랑도 올리고 행복도 올리고 )

        public const int BLACK_EGG = 30001;

        /// <summary>
        /// A folder prefix ending in a slash; an icon name is appended to it.
        /// </summary>
        public const string PATH_GACHA = "UI/Icon/Gacha/";

        public const int FRIEND_FOOD_ALL_EAT_STICK = 3140000;
        public const int FRIEND_SHEF_ALL_PALM_STICK = 3150000;
        public const int MAKANAI_TICKET = 3110000;
        /// <summary>
        /// SHOPITEM_FRIEND, 2010000, sits in the 2,000,000 range next to GACHA_EXP.
        /// </summary>
        public const int SHOPITEM_FRIEND = 2010000;
        public const int CP_DRINK = 3120000;
        public const int BATH_TICKET = 3130000;
        #endregion

        #region 초밥 레벨 구간
        public const int CHOBAP_PRICE = 2000;
        #endregion

        #region [cook_mailbox_sm_panel] 글로벌 텍스트 메세지
        /// <summary>
        /// A text id in the same 10100xx range as the time-unit texts below.
        /// </summary>
        public const uint LV_TEXT_MESSAGE = 1010018;
        #endregion

        #region [chef_data] 셰프 최고레벨 제한
        public const int MAX_LEVEL_CHEF = 15;
        #endregion

        #region 글로벌 텍스트 메세지

        /// <summary>
        /// Day, hour, minute and second texts use the consecutive ids 1010013 to 1010016, so the
        /// unit text for index i, with 0 for day, is 1010013 + i.
        /// </summary>
        public const uint TIME_DAY_TEXT_MESSAGE = 1010013;                    // #일                                  

        public const uint TIME_HOUR_TEXT_MESSAGE = 1010014;                   // #시간

        public const uint TIME_MINUTE_TEXT_MESSAGE = 1010015;                 // #분

        public const uint TIME_SECONT_TEXT_MESSAGE = 1010016;                 // #초

        #endregion

        #region 버튼 애니메이션 강약조절
        public const float BUTTON_ANIMATION_TIME = 0.1f;
        public const float BUTTON_PRESS_TIME = 0.05f;
        public const float BUTTON_LONG_PRESS_TIME = 1.0f;                       // 길게 눌렀다고 판정되는 시간
        #endregion

        #region URL
        /// <summary>
        /// A base address ending in a slash, so a file name can be appended directly.
        /// </summary>
        public const string XmlURL = "http://xml.example/cook2/xml/";

        /// <summary>
        /// Status codes are kept as strings, so they match only the text form of a code, such as
        /// 101, and not a number.
        /// </summary>
        public const string KICK = "101";                       // 강퇴
        public const string BAN = "102";                        // 계정 정지
        public const string LOAD_USER_GAMEDATA_AUTH = "1000";   // 유저 정보 로드 시 블럭 됐는지 체크

        public const string PROTOCOL_ID = "ProtocolId";         // 프로토콜 아이디 식별용 키

        public const string URL_CHATTING = "https://web.lobi.co/game/cook_recipe2";
        public const string URL_BANNER = "http://news.example/cookone/PROD/news/news.html";
        public const string URL_TRADELAW = "https://apps.example/cook/specificrule";          // 특상법
        public const string URL_CREDITLAW = "https://apps.example/cook/settlement";           // 정산고지
        public const string URL_USERULE = "https://apps.example/cook/policy";                // 이용규약
        public const string URL_PRIVATE_POLICY = "https://apps.example/cook/privacy";             // 개인정보 보호정책

        public const string URL_ANDROID_REVIEW = "https://play.google.com/store/apps/details?id=com.valrevo.cook2";
        public const string URL_IOS_REVIEW = "https://itunes.apple.com/jp/app/id1101015255";
        public const string URL_NOTIFICATION = "http://cdn.example/cooktwo/web/real/info/index.html";
        public const string URL_NOTIFICATION_REVIEW = "http://cdn.example/cooktwo/web/real/info/news_index.html";

        public const string URL_SERIAL = "https://apps.example/cook/serialcodes";
        public const string URL_FAQ = "https://apps.example/cook/faq";
        #endregion

        #region COLLECTION 구간
        /// <summary>
        /// Key prefixes ending in an underscore; appending an id gives each chef or recipe its own
        /// PlayerPrefs key.
        /// </summary>
        public const string COLLECTION_CHEF_PLAYER_PREF_KEY = "Collection_Chef_";
        public const string COLLECTION_RECIPE_PLAYER_PREF_KEY = "Collection_Recipe_";
        #endregion

        #region 출석 

        public const int MAX_EVENT_LOGIN_BONUS = 7;

        #endregion

        #region RestaurantScene
        /// <summary>
        /// Default object ids for the mailbox, sign and wall, stored unsigned like the other object
        /// ids here.
        /// </summary>
        public const uint DEFAULT_MAILBOX_ID    = 149002240;
        public const uint DEFAULT_SIGN_ID       = 159002250;
        public const uint DEFAULT_WALL_ID       = 169002340;

        public const float EFFECT_SHOW_TIME = 0.1f;

        #endregion

        #region Sound Key
        /// <summary> [sound] 바닥 배경음 key </summary>
        public const string BGM_FLOOR = "bgm_floor_01";

        /// <summary> [sound] first방문시 뜨는 버튼 key </summary>
        public const string SOUND_BUTTON = "ef_ui_01";

        /// <summary> [sound] 챌린지 씬 배경음 key </summary>
        public const string BGM_CHALLENGE = "bgm_challenge_01";
        /// <summary> [sound] 챌린지 씬 문 열기 key </summary>
        public const string SOUND_CHALLENGE_DOOR_OPEN = "ef_ui_07_1";
        /// <summary> [sound] 챌린지 씬 음식 내놓기 true key </summary>
        public const string SOUND_CHALLENGE_SERVE_FOOD = "ef_ui_07_2";
        /// <summary> [sound] 챌린지 씬 문 닫기 key </summary>
        public const string SOUND_CHALLENGE_SERVING_FINISH = "ef_ui_07_3";

        /// <summary> [sound] 셰프 터치바닥 key </summary>
        public const string SOUND_CHEF_LIKE = "ef_chef_01";
        /// <summary>
        /// A const placed among the sound keys but unrelated to sound. It is the
        /// TutorialChapter.Complete enum member cast to int at compile time, so it follows that
        /// enum's value when rebuilt.
        /// </summary>
        public const int TUTORIAL_COMPLETE = (int)Cook2Network.TutorialChapter.Complete;

        /// <summary> [sound] 셰프 터치 벽 or 천장 key </summary>
        public const string SOUND_CHEF_DISLIKE = "ef_chef_02";

        /// <summary> [sound] 셰프 터치 집기 key </summary>
        public const string SOUND_CHEF_TOUCH = "ef_ui_08";

        /// <summary> [sound] 가챠 달걀 알 깨질 때 key </summary>
        public const string SOUND_GACHA_EGG_BREAK = "ef_ui_12";

        /// <summary> [sound] 가챠 달걀 데우기 key </summary>
        public const string SOUND_GACHA_STOVE = "ef_ui_12_1";

        /// <summary> [sound] 가챠 데우기 중 key </summary>
        public const string SOUND_GACHA_BOGLE_BOGLE = "ef_ui_12_2";

        /// <summary> [sound] 가챠 달걀 던지기 key </summary>
        public const string SOUND_GACHA_EGG_THROW = "ef_ui_12_3";

        /// <summary> [sound] 가챠 달걀 떨어질 때 key </summary>
        public const string SOUND_GACHA_EGG_FALL = "ef_ui_12_4";

        /// <summary> [sound] 가챠 달걀 떨어질 때 key </summary>
        public const string SOUND_GACHA_EGG_FALL_10 = "ef_ui_12_5";

        /// <summary> [sound] 가챠 달걀 성공했을 때 key </summary>
        public const string SOUND_GACHA_SUCCESS = "ef_ui_18_1";

        /// <summary> [sound] 요리 중 만지거나 음식 냄편에 던질 때 key </summary>
        public const string SOUND_COOK_OR_THROW = "ef_ui_09";

        /// <summary> [sound] 요리 완성됐을 때 key </summary>
        public const string SOUND_COOK_COMPLETE = "ef_ui_10";

        /// <summary> [sound] 요리 안에 있는 재료가 불 위에서 흔들릴 떄 key </summary>
        public const string SOUND_COOK_HEAT = "ef_ui_11";

        /// <summary> [sound] 리워드 얻을 때 </summary>
        public const string SOUND_REWARD = "ef_ui_06";

        /// <summary> [sound] 셰프 마스터 단계 승급시 key </summary>
        public const string SOUND_MASTER = "ef_ui_05";

        /// <summary> [sound] 요리사, 웨이터 레벨 업 key </summary>
        public const string SOUND_CHEF_WAITER_LEVEL_UP = "ef_ui_41";

        /// <summary> [sound] 요리사, 웨이터 선택창 </summary>
        public const string SOUND_CHEF_SELECT = "ef_ui_34";

        /// <summary> [sound] 마을 - 공방 밭갈기 시작 key </summary>
        public const string SOUND_TOWN_WORKPLACE_PAVE = "ef_ui_19";

        /// <summary> [sound] 마을 - 재료 수확 시작 key </summary>
        public const string SOUND_TOWN_MATERIAL_CROP = "ef_ui_16";

        /// <summary> [sound] 마을 - 제작 시작 key </summary>
        public const string SOUND_TOWN_WORK_START = "ef_ui_17";

        /// <summary> [sound] 마을 - 요리사 농사 채집 key </summary>
        public const string SOUND_TOWN_FARMING_SHEF = "ef_ui_20";

        /// <summary> [sound] 마을 - 요리사 몰이수집 key </summary>
        public const string SOUND_TOWN_MILKING_SHEF = "ef_ui_21";

        /// <summary> [sound] 마을 - 요리사 물고기채집 key </summary>
        public const string SOUND_TOWN_FISHING_SHEF = "ef_ui_22";

        /// <summary> [sound] 마을 - 요리사 나무 key </summary>
        public const string SOUND_TOWN_FOREST_SHEF = "ef_ui_23";

        /// <summary> [sound] 마을 - 요리사 바치 key </summary>
        public const string SOUND_TOWN_MINING_SHEF = "ef_ui_24";

        /// <summary> [sound] 마을 - 완성 완료 key </summary>
        public const string SOUND_TOWN_PRODUCTION_FINISH = "ef_ui_25";

        /// <summary> [sound] 철컥하는 소리 key </summary>
        public const string SOUND_SHUTTER = "ef_ui_32";

        /// <summary> [sound] 오프닝 key </summary>
        public const string SOUND_OPENING = "bgm_opening";

        /// <summary> [sound] 루비 소모 key </summary>
        public const string SOUND_RUBY_USE = "ef_ui_04";

        /// <summary> [sound] 스탬프 찍을때 key </summary>
        public const string SOUND_STAMP = "ef_ui_26";

        /// <summary> [sound] 마을로 나갈 때 key </summary>
        public const string SOUND_PUSH_VILLAGE = "ef_ui_27";

        /// <summary> [sound] 이벤트 종료 key </summary>
        public const string SOUND_PUSH_EVENT_FINISH = "ef_ui_28";

        /// <summary> [sound] 이벤트 만족 key </summary>
        public const string SOUND_PUSH_EVENT_SATIFY = "ef_ui_29";

        /// <summary> [sound] 우편 눌렀을 때 key </summary>
        public const string SOUND_PUSH_MAILBOX = "ef_ui_30";

        /// <summary> [sound] 요리사 / 식기 쓰다듬을 때 key </summary>
        public const string SOUND_CHEF_STROKE = "ef_ui_35";
        #endregion

        #region [cook_inventory] 최대 수용 갯수
        /// <summary>
        /// Recipe inventory holds 150 and storage 1000; the material storage upgrade price is 1.
        /// </summary>
        public const int MAX_RECIPE_INVENTORY_COUNT = 150;
        public const int MAX_RECIPE_STORAGE_COUNT = 1000;
        public const int MATERIAL_STORAGE_UPGRADE_PRICE = 1;
        #endregion

        #region [cook_fever] 피버 타임 관련 수치.
        public const int FEVER_MAX_POINT = 200;
        #endregion

        #region [cook_player] 최대 레벨
        public const int MAX_LEVEL = 300;
        #endregion

        #region Obbemex Cutscene
        public const uint OBBEMEX_ID = 10020;
        #endregion

        #region QUEST 
        public const string QUEST_PREFS = "QUEST";
        #endregion

        #region CutSceneChaser
        public const string FirstGuideSpinePath = "Effect/UI/Ef_point";
        public const uint FirstGuideQuest = 20040001;
        #endregion

        #region Customize PlayerPref Keys
        /// <summary>
        /// PlayerPrefs key names. Two constants with the same text would share one saved value, and
        /// changing a value means data saved under the old text is no longer found.
        /// </summary>
        public const string GUESTCOUNT = "GUESTCOUNT";
        public const string SERVED_FOOD_COUNT = "SERVED_FOOD_COUNT";
        public const string FOOD_UNIQUEID = "FOOD_UNIQUEID";
        public const string RECIPE_UNIQUEID = "RECIPE_UNIQUEID";
        public const string RECIPE_ID = "RECIPE_ID";
        public const string RECIPE_COUNT = "RECIPE_COUNT";
        public const string SERVING_FOOD_LIST = "SERVING_FOOD_LIST";
        public const string SAVED_DATA_TIME = "SAVED_DATA_TIME";
        #endregion

        #region Waiter Skill
        /// <summary>
        /// The waiter skill keys share the PlayerPrefs store with the keys above, so their texts
        /// must stay distinct from them.
        /// </summary>
        public const string WAITER_SKILL_COUNT = "WAITER_SKILL_COUNT";
        public const string WAITER_UNIQUE_ID = "WAITER_UNIQUE_ID";
        public const string WAITER_SKILL_ID = "WAITER_SKILL_ID";
        public const string WAITER_MIDNIGHT_PASS = "WAITER_MIDNIGHT_PASS";
        public const int WAITER_CHOBAP_COUNT = 3;
        #endregion

        #region Storage
        public const int KEEP_FOODSTATE_LEVEL = 11;
        #endregion

        /// <summary>
        /// A nested static class, so unlike Constants it needs no throwing constructor to block
        /// instances. It holds Japanese loading-screen lines: eight numbered steps and three chosen
        /// by progress past 60, 80 and 90 percent.
        /// </summary>
        public static class LoadingText
        {
            public const string Step1 = "アプリの起動中です。";
            public const string Step2 = "ゲームデータを確認中です。";
            public const string Step3 = "レストランの開店準備中です。";
            public const string Step4 = "店内の清掃中です。";
            public const string Step5 = "調理器具の準備中です。";
            public const string Step6 = "材料の下ごしらえ中です。";
            public const string Step7 = "本日のメニューを考案中です。";
            public const string Step8 = "ペコリから新しいお知らせの確認中です。";

            public const string StepOver60Percent = "ウェイターの着替え中です。";
            public const string StepOver80Percent = "店内の最終チェック中です。";
            public const string StepOver90Percent = "もうじきオープンです。";
        }

        /// <summary>
        /// Shared, writable counters starting at 0; as static fields they keep their value across
        /// scenes for the life of the process.
        /// </summary>
        public static int DragSoundIndex = 0;
        public static int TownShefSoundIndex = 0;

        /// <summary>
        /// Starts at 4 but is a writable static field, so the current town field limit is whatever
        /// was last assigned.
        /// </summary>
        public static int TownMaxField = 4;
        /// <summary>
        /// A name prefix ending in an underscore; appending a theme id forms the icon name.
        /// </summary>
        public const string ICON_THEME_NAME = "Icon_theme_";
    }
}
