/*
 * Base for layers. Initialize sends an INITIALIZE event, with the layer as target, to listeners
 * registered on this layer. GetLayerType returns m_layerType, which nothing here assigns.
 */
using UnityEngine;
using Cook2;

public class BaseLayer : DispatcherObject
{

    /* --- Fields --- */
    protected LayerType m_layerType;

    public BaseLayer()
    {
    }

    public override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// 初期化処理
    /// </summary>
    public virtual void Initialize()
    {
        // イベントコイベントディスパッチャーオブジェクトにDispatchEvent。
        DispatchEvent(new BaseEvent(BaseEvent.INITIALIZE, this));
    }

    public virtual void Clear()
    {
    }

    public LayerType GetLayerType()
    {
        return m_layerType;
    }
}
