/*
 * Drives a loading overlay with three indicators: two Spine skeleton animations, and an Animator
 * bar whose background is scaled with LeanTween. Awake starts the curtain. StartLoadingBar and
 * StopLoadingBar route a Type value to the matching start or stop routine. Stopping the curtain
 * plays a closing animation and unloads the "LoadingBar" scene a second later, while stopping the
 * small indicator hides it and unloads at once.
 */
using Spine.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingBarManager : MonoBehaviour
{
    /// <summary>
    /// Any value outside these three matches no case in either switch, so nothing happens.
    /// </summary>
    public enum Type
    {
        Big,
        Small,
        Curtain,
    }

    public SkeletonGraphic Curtain;
    public SkeletonGraphic Small;
    public Animator Big;
    public Transform BigBarNode;
    public RectTransform BigBarBG;

    // Use this for initialization
    private void Awake()
    {
        StartLoadingBar(Type.Curtain);
    }

    /// <summary>
    /// 开始进度条
    /// </summary>
    /// <param name="barType"></param>
    private void StartLoadingBar(Type barType)
    {
        switch (barType)
        {
            case Type.Big:
                {
                    startBig();
                    break;
                }
            case Type.Small:
                {
                    startSmall();
                    break;
                }
            case Type.Curtain:
                {
                    startCurtain();
                    break;
                }
        }
    }

    /// <summary>
    /// 停止进度条
    /// </summary>
    /// <param name="barType"></param>
    private void StopLoadingBar(Type barType)
    {
        switch (barType)
        {
            case Type.Big:
                {
                    stopBig();
                    break;
                }
            case Type.Small:
                {
                    stopSmall();
                    break;
                }
            case Type.Curtain:
                {
                    stopCurtain();
                    break;
                }
        }
    }

    /// <summary>
    /// 退出场景
    /// </summary>
    private void TerminateScene()
    {
        SceneManager.UnloadScene("LoadingBar");
    }

    #region startBar

    /// <summary>
    /// 开始幕布
    /// </summary>
    private void startCurtain()
    {
        Curtain.Initialize(false);
        // Clearing track 0 before setting "fl_start" means a repeated start replays the intro
        // rather than queuing behind old entries. "fl_loop" is added with zero delay, so it
        // repeats right after the intro ends.
        Curtain.AnimationState.ClearTracks();
        Curtain.AnimationState.SetAnimation(0, "fl_start", false);
        Curtain.AnimationState.AddAnimation(0, "fl_loop", true, 0);

        Curtain.gameObject.SetActive(true);
    }

    /// <summary>
    /// 开始小进度条
    /// </summary>
    private void startSmall()
    {
        Small.Initialize(false);
        Small.AnimationState.ClearTracks();
        Small.AnimationState.SetAnimation(0, "fl_loop", true);

        Small.gameObject.SetActive(true);
    }

    /// <summary>
    /// 开始大框进度条
    /// </summary>
    private void startBig()
    {
        BigBarNode.gameObject.SetActive(true);
        Big.StopPlayback();
        // Both tweens scale toward (1,1,1): the first for 0.25 s with easeOutExpo, the second
        // after a 0.1 s delay for 0.3 s with easeOutBack.
        LeanTween.scale(BigBarBG.gameObject, new Vector3(1, 1, 1), 0.25f).setEase(LeanTweenType.easeOutExpo);
        LeanTween.scale(BigBarBG.gameObject, new Vector3(1, 1, 1), 0.3f).setEase(LeanTweenType.easeOutBack).
            setDelay(0.1f);
    }

    /// <summary>
    /// 重启动画
    /// </summary>
    private void restartBigBar()
    {
    }

    #endregion

    #region stopBar

    /// <summary>
    /// 停止幕布
    /// </summary>
    private void stopCurtain()
    {
        Curtain.Initialize(false);
        Curtain.AnimationState.ClearTracks();
        Curtain.AnimationState.SetAnimation(0, "fl_action", false);
        // Invoke finds TerminateScene by its string name, so renaming that method silently stops
        // the unload. The 1.0 s delay gives "fl_action" time to play first.
        Invoke("TerminateScene", 1.0f);
    }

    /// <summary>
    /// 停止小进度条
    /// </summary>
    private void stopSmall()
    {
        Small.gameObject.SetActive(false);
        TerminateScene();
    }

    /// <summary>
    /// 停止大进度条
    /// </summary>
    private void stopBig()
    {
    }

    #endregion
}
