/*
 * Shows a tutorial pointing cursor. Initialize must run first: it loads the point effect skeleton,
 * hides it and records the canvas size. Play positions the cursor, optionally mirrors it, brings
 * it to the front and, on the next frame, shows it with a looping animation and a sound. Stop
 * hides the cursor and pauses its animation.
 */
namespace Cook2.Tutorial {


using Cook2.Town;
using System;
using UnityEngine;

public class Tutorial_Cursor : CKMonoBehaviour
{
    public SpineUI Cursor;

    private Vector2 CanvasSize = Vector2.zero;

    public void Initialize(Canvas canvas)
    {
        Cursor.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_point"), 0.01f);
        Cursor.graphic.raycastTarget = false;

        Cursor.SetVisible(false);

        // The canvas width and height are read from its RectTransform rect.
        CanvasSize.x = (canvas.transform as RectTransform).rect.width;
        CanvasSize.y = (canvas.transform as RectTransform).rect.height;
    }

    public void Play(Vector2 position, bool flip = false)
    {
        // Play and Stop throw if no SpineUI is assigned to Cursor.
        if (Cursor == null) throw new Exception("[Tutorial_Cursor - Play] Cursor Is Null!!");

        ((RectTransform)Cursor.transform).anchoredPosition = position;

        // flip mirrors the cursor horizontally through an x scale of -1.
        if (flip)
            Cursor.transform.localScale = new Vector2(-1, 1);
        else
            Cursor.transform.localScale = new Vector2(1, 1);

        // Moving to the last sibling draws the cursor above its sibling UI elements.
        transform.SetAsLastSibling();

        // Showing, playing and the sound are all deferred one frame after positioning.
        Single.Coroutine.NextFrame(() =>
        {
            Cursor.SetVisible(true);
            Cursor.PlayAnimationLoop("fl_loop", null, null);
            Cursor.ResumeAnimation();

            Single.Audio.PlayFX("ef_ui_33", false, string.Empty);
        });
    }

    public void Stop()
    {
        if (Cursor == null) throw new Exception("[Tutorial_Cursor - Stop] Cursor Is Null!!");

        Cursor.SetVisible(false);
        // Pausing stops the hidden animation; Play resumes it.
        Cursor.PauseAnimation();
    }
}

} // namespace Cook2.Tutorial
