namespace UGUI { class NamespaceAnchor {} }
namespace UGUIControl { class NamespaceAnchor {} }
