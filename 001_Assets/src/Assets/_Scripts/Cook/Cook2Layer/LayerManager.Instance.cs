public partial class LayerManager : DispatcherObject {

    // Singleton: m_instance is set in Awake and cleared in OnDestroy
    public static LayerManager Instance { get { return m_instance; } }
}
