using UnityEngine;
namespace Cook2.Framework.UI {
public class CKToggleGroup : MonoBehaviour {
}
}
