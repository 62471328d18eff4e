/// <summary>
/// Carries an event's type string and an optional target object through the dispatcher, and holds
/// shared type strings that callers pass when creating, listening for and dispatching events.
/// EventDispatcher keys its listener table by the string from GetEventType, so listeners registered
/// under a constant receive every event built with that constant, whatever subclass carries it.
/// Subclasses add payload fields, while this class keeps only the two values set at construction.
/// </summary>
public class BaseEvent : IEvent
{
    /// <summary>
    /// Only the string value matters for matching. Two constants in this class or a subclass with
    /// equal text would reach the same listeners. Renaming a constant keeps its listeners, but
    /// changing its text moves it to a different listener set.
    /// </summary>
    public const string DAILY_REWARD_CLOSE = "daily reward close";
    public const string VISIT_GM_THEME = "visit gm theme";
    public const string HUNTER_ANI_FINISH = "hunter ani finish";
    public const string GACHA_ANI_CONTINUE = "gacha ani continue";
    public const string STAMP_ANI_COMPLETE = "stamp ani complete";
    public const string ANIMATION_COMPLETE = "animation complete";
    public const string SEND_MAIL = "send mail";
    public const string ONE_MORE = "one more";

    public const string CREATE = "create";
    public const string INITIALIZE = "initialize";
    public const string START = "start";
    public const string CHANGE = "change";
    public const string COMPLETE = "complete";
    public const string FAILURE = "failure";
    public const string USER_DATA_LOAD_COMPLETE = "user data load complete";
    public const string COMMON_WEB_SEND = "common web send";
    public const string COMMON_WEB_COMPLETE = "common web complete";
    public const string LAYOUT_SELELECT_COMPLETE = "layout select complete";
    /// <summary>
    /// NETWORK_ERROR, LONGPRESS, SORT_DOWN and SORT_UP have no space in their text, unlike most
    /// others. Listeners match the exact text, so a hand-typed string must copy it character for
    /// character.
    /// </summary>
    public const string NETWORK_ERROR = "networkerror";
    public const string SELECTED = "selected";
    public const string LONGPRESS = "longpress";
    public const string TOGGLE = "toggle";
    public const string SORT_DOWN = "sortdown";
    public const string SORT_UP = "sortup";
    public const string WARNING = "warning";
    public const string DESTROY = "destroy";
    public const string UPDATE = "update";
    public const string LOADING = "loading";
    public const string CONFIRM = "confirm";
    public const string CANCEL = "cancel";
    public const string OPEN = "open";
    public const string OPENED = "opened";
    public const string CLOSE = "close";
    public const string OPENED_LOADING = "opened loading";
    public const string CLOSE_LOADING = "close loading";
    public const string DELETE = "delete";
    public const string CONTINUE = "continue";
    public const string QUIT = "quit";
    public const string ZOOM_IN = "zoom in";
    public const string ZOOM_OUT = "zoom out";
    public const string ZOOM_FINISH = "zoom finish";
    public const string CHANGE_ZOOM_SCALE = "change zoom scale";
    public const string RESTORE = "restore";
    public const string RESTORE_ALL = "restore all";
    public const string ERROR = "error";
    public const string BUTTON_UP = "button up";
    public const string BUTTON_DOWN = "button down";

    public const string CHALLENGE_DRINK = "challenge drink";
    public const string CHALLENGE_HELP = "challenge help";
    public const string CHALLENGE_SERVE = "challenge serve";
    public const string CHALLENGE_REWARD = "challenge reward";
    public const string CHALLENGE_REWARD_CLEAR = "challenge reward clear";
    public const string CHALLENGE_RANKING = "challenge ranking";
    public const string CHALLENGE_REGISTBOARD = "challenge registboard";
    public const string CHALLENGE_REWARD_CONFIRM = "challenge reward confirm";
    public const string CHALLENGE_REWARD_PILE_CONFIRM = "challenge reward pile confirm";
    public const string CHALLENGE_OPEN_HUNTER = "challenge open hunter";

    public const string SEARCH_FRIEND = "serach friend";
    public const string FRIEND_KICK = "friend kick";

    public const string INCREASE_COIN = "increase coin";
    public const string INCREASE_RUBY = "increase ruby";

    public const string APPLY_FRIEND = "apply friend";
    public const string APPLY_NEWLEAF = "apply newleaf";

    public const string SELECTED_MESSAGE_MAIL = "selected item mail";
    public const string SELECTED_RECIPE_MAIL = "selected recipe mail";
    public const string SELECTED_FOOD_MAIL = "selected food mail";

    public const string COMPLETE_PECORI_APPEAR = "complete pecori appear";

    public const string GACHA_BACKGROUND_EFFECT = "gacha background effect";
    public const string GACHA_TOGGLE_SELECTED = "gacha toggle selected";

    public const string SHOP_PACKAGE_GROUP_SELECTED = "shop package group seleted";

    /// <summary>
    /// Type key read by EventDispatcher.DispatchEvent to choose which listener list to call. It is
    /// fixed at construction and has no setter.
    /// </summary>
    private string m_type;
    /// <summary>
    /// Object the event refers to, such as the layer passed by BaseLayer.Initialize. It is null
    /// when the constructor's second argument is omitted and is returned as object, so receivers
    /// must cast it.
    /// </summary>
    private object m_target;

    /// <summary>
    /// _type is not checked. A null type would make the dispatcher's dictionary lookup throw
    /// ArgumentNullException when the event is dispatched.
    /// </summary>
    public BaseEvent(string _type, object _target = null)
    {
        m_type = _type;
        m_target = _target;
    }

    public string GetEventType()
    {
        return m_type;
    }

    public object GetTarget()
    {
        return m_target;
    }
}
