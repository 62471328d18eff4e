/*
 * Holds the balance window's widgets, colors and lazily created state machine, which the
 * controller's states drive. OnInitialize loads the balance skeleton and hides everything.
 * SetResource prepares the material for a MaterialModel: it shows either a looping Spine animation
 * or a static sprite, and records which one it chose in model.ResourceWeightState.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine;
using Cook2.Town;
using Cook2.Lib;
using Cook2.Framework.UI;
using UnityEngine.Events;
using System;
using Cook2.MVC;

public class MaterialView_BalanceWindow : IWindowView
{
    /// <summary>
    /// The keys for the controller's registered states, listed in the order the normal sequence
    /// runs them.
    /// </summary>
    public enum State
    {
        AppearBalance,
        AppearMaterial,
        Measurement,
        Explosion,
        DisappearMaterial,
    }

    [HideInInspector]
    public Color _startColor = new Color(0, 0, 0, 0);

    /// <summary>
    /// Alpha 200/255, about 0.78, so the background ends up mostly opaque black.
    /// </summary>
    [HideInInspector]
    public Color _endColor = new Color(0, 0, 0, 200 / 255.0f);

    public State _state;
    private CoroutineStateMachine<State> _stateMachine;
    /// <summary>
    /// The machine is created on first access, so callers never see null.
    /// </summary>
    public CoroutineStateMachine<State> StateMachine { get { return (_stateMachine ?? (_stateMachine = new CoroutineStateMachine<State>())); } }

    [HideInInspector]
    public MaterialModel Model { get; set; }

    public Image _background;

    public CKButton _SkipButton;
    public SpineUI _balance;
    public Text _sizeLabel;
    public BalanceWindow_ImageMaterialView _materialImage;
    public BalanceWindow_SpineMaterialView _materialSpine;

    protected override void OnInitialize()
    {
        _balance.SetSpineObject(Single.Resource.GetSkeleton("Ef_balance"), 0.01f);
        _balance.SetRaycastTarget(false);
        _balance.SetVisible(false);

        _sizeLabel.SetVisible(false);
        _materialImage.SetVisible(false);
        _materialSpine.SetVisible(false);

        // Hiding happens before the base initialization runs.
        base.OnInitialize();
    }

    public void SetResource(MaterialModel model)
    {
        // For example, a middle-weight model whose skeleton has a "middle" animation ends up
        // looping that animation on the Spine view.
        MaterialModel.WeightType weight = model.WeightState;

        _materialImage.SetVisible(false);
        _materialSpine.SetVisible(false);
        // Both views start hidden and parked at local position (10000, 10000). Only the one chosen
        // below is made visible.
        _materialImage.transform.localPosition = Vector2.one * 10000;
        _materialSpine.transform.localPosition = Vector2.one * 10000;

        if (weight == MaterialModel.WeightType.middle || weight == MaterialModel.WeightType.large)
        {
            // Spine is used only if a resources entry exists for the resource name with "_rank"
            // appended.
            string resourceName = model.GetResourceName() + "_rank";
            if (Single.Table.GetResourcesInfo(resourceName) != null)
            {
                _materialSpine.SetSpineObject(Single.Resource.GetSkeleton(resourceName), 0.01f);
                _materialSpine.SetRaycastTarget(false);

                Spine.Animation animation = null;
                // Large first tries an animation named "large", and falls back to "middle" below
                // if that is missing.
                if (weight == MaterialModel.WeightType.large)
                {
                    animation = _materialSpine.graphic.SkeletonData.FindAnimation(MaterialModel.WeightType.large.ToString());
                    if(null != animation)
                    {
                        model.ResourceWeightState = MaterialModel.WeightType.large;
                    }
                }

                // Runs for middle weight, or for large weight when no "large" animation was found.
                if (MaterialModel.WeightType.middle == weight || null == animation)
                {
                    animation = _materialSpine.graphic.SkeletonData.FindAnimation(MaterialModel.WeightType.middle.ToString());
                    if (null != animation)
                    {
                        model.ResourceWeightState = MaterialModel.WeightType.middle;
                    }
                }

                if (null != animation)
                {
                    _materialSpine.SetVisible(true);
                    _materialSpine.PlayAnimationLoop(animation.Name);
                    return;
                }
            }
        }

        // Reached when weight is small, the "_rank" entry is missing, or neither animation exists.
        // Any of these falls back to the static sprite at its native size.
        model.ResourceWeightState = MaterialModel.WeightType.small;
        _materialImage.SetVisible(true);
        _materialImage.sprite = model.GetSprite();
        _materialImage.SetNativeSize();
    }
}
